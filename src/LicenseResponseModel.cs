/*
 * Outbound license model that adds the status computed by the factory.
 */
namespace GALREVAN.LicenseService.Models
{
    public class LicenseResponseModel : LicenseBaseModel
    {
        public LicenseStatusEnum Status { get; set; }
    }
}
