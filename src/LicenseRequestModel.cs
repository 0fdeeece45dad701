/*
 * Inbound license payload; it adds nothing to the shared base model.
 */
namespace GALREVAN.LicenseService.Models
{
    public class LicenseRequestModel : LicenseBaseModel
	{
        
	}
}
