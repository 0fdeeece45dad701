/*
 * Converts licenses among request models, stored entities, LicenseData values and response models,
 * including whole result pages. LicenseModelFactory implements this contract.
 */
using GALREVAN.Framework.Common;
using GALREVAN.License.Core;
using GALREVAN.LicenseService.Entities;

namespace GALREVAN.LicenseService.Models.ModelFactories
{
    public interface ILicenseModelFactory
    {
        LicenseResponseModel Create(LicenseEntity license);

        LicenseResponseModel Create(LicenseData license);

        Pagination<LicenseResponseModel> Create(Pagination<LicenseEntity> licensePage);

        LicenseEntity ConvertToEntity(LicenseRequestModel model);

        LicenseData ConvertToLicenseData(LicenseEntity entity);

        LicenseData ConvertToLicenseData(LicenseRequestModel model);
    }
}
