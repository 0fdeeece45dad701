// Stand-in for the license data of the maker's license-core library, which no registry serves:
// only the fields that the model factory maps to and from it.
namespace GALREVAN.License.Core
{
    /// <summary>
    /// License data as the license core holds it.
    /// </summary>
    public class LicenseData
    {
        public Guid? Id { get; set; }

        public string? Code { get; set; }

        public string? Name { get; set; }

        public string? Email { get; set; }

        public DateTime? CreatedOnDate { get; set; }

        public string? LicenseKey { get; set; }

        /// <summary>
        /// One string of codes separated by ';' or ','.
        /// </summary>
        public string? ProductCodes { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public Guid? ResPartnerId { get; set; }

        public string? ResPartnerName { get; set; }

        public string IPLimit { get; set; } = "*";

        public string MaxUserLimit { get; set; } = "*";

        public string? Ref { get; set; }
    }
}
