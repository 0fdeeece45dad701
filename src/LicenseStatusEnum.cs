/*
 * License statuses; the factory assigns each of them to response models.
 */
namespace GALREVAN.LicenseService.Models
{
    public enum LicenseStatusEnum : int
    {
        Draft = 10,

        Active = 14,

        ExpirationSoon = 24,

        Expired = 34,
    }
}
