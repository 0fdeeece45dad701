/*
 * Plain data shape shared by license request and response models: identity, owner partner, product
 * codes, validity window, limits and a reference text. Only LicenseKey and Ref carry length
 * limits, as annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.LicenseService.Models
{
    public class LicenseBaseModel
	{
        public Guid? Id { get; set; }

        public string? Code { get; set; }

        public string? Name { get; set; }

        public virtual string? Email { get; set; }

        public virtual DateTime? CreatedOnDate { get; set; }

        [StringLength(500)]
        public string? LicenseKey { get; set; }

        public List<string>? ProductCodes { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public Guid? ResPartnerId { get; set; }

        public string? ResPartnerName { get; set; }

        /// <summary>
        /// IPLimit and MaxUserLimit default to "*" unless a caller or mapper sets another value.
        /// </summary>
        public virtual string IPLimit { get; set; } = "*";

        public virtual string MaxUserLimit { get; set; } = "*";

        [StringLength(400)]
        public string? Ref { get; set; }
	}
}
