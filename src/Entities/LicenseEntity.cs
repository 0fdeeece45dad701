namespace GALREVAN.LicenseService.Entities
{
    /// <summary>
    /// A license as the service stores it.
    /// </summary>
    public class LicenseEntity
    {
        public Guid? Id { get; set; }

        public string? Code { get; set; }

        public string? Name { get; set; }

        public string? Email { get; set; }

        public DateTime? CreatedOnDate { get; set; }

        public string? LicenseKey { get; set; }

        /// <summary>
        /// The product codes as JSON array text.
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
