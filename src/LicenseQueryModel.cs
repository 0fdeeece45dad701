/*
 * Filter criteria for paged license searches: a required partner id plus optional start and end
 * time ranges, product codes and a status.
 */
using GALREVAN.Framework.Common;

namespace GALREVAN.LicenseService.Models
{
    public class LicenseQueryModel : PaginationRequest
    {
        public Guid ResPartnerId { get; set; }

        public DateTime? StartTimeFrom { get; set; }

        public DateTime? StartTimeTo { get; set; }

        public DateTime? EndTimeFrom { get; set; }

        public DateTime? EndTimeTo { get; set; }

        public List<string>? ProductCodes { get; set; }

        public LicenseStatusEnum? Status { get; set; }
    }
}
