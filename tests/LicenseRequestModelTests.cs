/*
 * Checks the length limits on the request: 500 characters of license key and 400 of reference
 * pass, and one more of each fails.
 */
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.LicenseService.Models.Tests
{
    public class LicenseRequestModelTests
    {
        [Fact]
        public void Validate_RejectsLicenseKeyAndRefOverTheirLengths()
        {
            var atLimit = new LicenseRequestModel { LicenseKey = new string('k', 500), Ref = new string('r', 400) };
            var overLimit = new LicenseRequestModel { LicenseKey = new string('k', 501), Ref = new string('r', 401) };
            var results = new List<ValidationResult>();

            Assert.True(Validator.TryValidateObject(atLimit, new ValidationContext(atLimit), results, true));
            Assert.False(Validator.TryValidateObject(overLimit, new ValidationContext(overLimit), results, true));
            // The valid call adds no results, so the shared list holds only the two failures.
            // Sorting the member names keeps the check free of the order of validation.
            Assert.Equal(new[] { "LicenseKey", "Ref" }, results.SelectMany(x => x.MemberNames).OrderBy(x => x));
        }
    }
}
