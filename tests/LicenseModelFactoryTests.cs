/*
 * Checks the license model factory with xUnit: each test builds an entity, request, license data
 * or page, calls one factory method and compares the result. Status is expected to follow the
 * license key and how far EndTime lies from DateTime.Now, so every end time is set relative to the
 * current time. Product codes take three shapes: JSON array text on the entity, a list on the
 * request and response, and separated text on license data.
 */
using GALREVAN.Framework.Common;
using GALREVAN.License.Core;
using GALREVAN.LicenseService.Entities;
using GALREVAN.LicenseService.Models.ModelFactories;

namespace GALREVAN.LicenseService.Models.Tests
{
    public class LicenseModelFactoryTests
    {
        private readonly ILicenseModelFactory _factory = new LicenseModelFactory();

        [Fact]
        public void Create_FromEntity_ReadsJsonProductCodesAndDerivesStatus()
        {
            var entity = new LicenseEntity { Name = "Team", LicenseKey = "KEY", ProductCodes = "[\"A\",\"B\"]", EndTime = DateTime.Now.AddDays(60) };

            LicenseResponseModel result = _factory.Create(entity);

            Assert.Equal("Team", result.Name);
            Assert.Equal(new[] { "A", "B" }, result.ProductCodes);
            Assert.Equal(LicenseStatusEnum.Active, result.Status);
        }

        /// <summary>
        /// An empty key gives Draft even after the end has passed. With a key, an end three days
        /// back gives Expired and seven days ahead gives ExpirationSoon, while the sixty days of
        /// the first test give Active.
        /// </summary>
        [Theory]
        [InlineData("", -3, LicenseStatusEnum.Draft)]
        [InlineData("KEY", -3, LicenseStatusEnum.Expired)]
        [InlineData("KEY", 7, LicenseStatusEnum.ExpirationSoon)]
        public void Create_FromEntity_StatusFollowsKeyAndEndTime(string key, int endInDays, LicenseStatusEnum expected)
        {
            var entity = new LicenseEntity { LicenseKey = key, ProductCodes = "[]", EndTime = DateTime.Now.AddDays(endInDays) };

            Assert.Equal(expected, _factory.Create(entity).Status);
        }

        [Fact]
        public void Create_FromLicenseData_SplitsCodesOnBothSeparatorsAndIsNeverDraft()
        {
            // No key is set, yet the expected status is Expired rather than Draft, and "A;B,C"
            // must split on both ';' and ',' into three codes.
            var data = new LicenseData { Name = "Team", ProductCodes = "A;B,C", EndTime = DateTime.Now.AddDays(-3) };

            LicenseResponseModel result = _factory.Create(data);

            Assert.Equal("Team", result.Name);
            Assert.Equal(new[] { "A", "B", "C" }, result.ProductCodes);
            Assert.Equal(LicenseStatusEnum.Expired, result.Status);
        }

        [Fact]
        public void Create_FromPage_CopiesPagingAndGivesEachItemItsStatus()
        {
            // Twelve records, page 2 of size 10: the paging numbers must pass through unchanged,
            // and the two items keep their order while only the keyed one is Active.
            var page = new Pagination<LicenseEntity>(12, 2, 10);
            page.Content.Add(new LicenseEntity { Name = "Drafted", ProductCodes = "[\"A\"]", EndTime = DateTime.Now.AddDays(60) });
            page.Content.Add(new LicenseEntity { Name = "Issued", LicenseKey = "KEY", ProductCodes = "[\"B\"]", EndTime = DateTime.Now.AddDays(60) });

            Pagination<LicenseResponseModel> result = _factory.Create(page);

            Assert.Equal((12, 2, 10), (result.TotalRecords, result.CurrentPage, result.PageSize));
            Assert.Equal(new[] { "Drafted", "Issued" }, result.Content.Select(x => x.Name));
            Assert.Equal(new[] { LicenseStatusEnum.Draft, LicenseStatusEnum.Active }, result.Content.Select(x => x.Status));
        }

        [Fact]
        public void ConvertToEntity_WritesProductCodesAsJsonArray()
        {
            var request = new LicenseRequestModel { Name = "Team", LicenseKey = "KEY", ProductCodes = new List<string> { "A", "B" } };

            LicenseEntity entity = _factory.ConvertToEntity(request);

            Assert.Equal("Team", entity.Name);
            Assert.Equal("KEY", entity.LicenseKey);
            // Compact JSON, with no space after the comma.
            Assert.Equal("[\"A\",\"B\"]", entity.ProductCodes);
        }

        [Fact]
        public void ConvertToLicenseData_FromEntity_CleansTheName()
        {
            // The spaces round the name are trimmed, the diacritics go and the "-42" suffix is
            // dropped, leaving "Doi Ha Noi".
            var entity = new LicenseEntity { Name = "  Đội Hà Nội-42 ", LicenseKey = "KEY", ProductCodes = "[\"A\"]" };

            LicenseData data = _factory.ConvertToLicenseData(entity);

            Assert.Equal("Doi Ha Noi", data.Name);
            Assert.Equal("KEY", data.LicenseKey);
        }

        [Fact]
        public void ConvertToLicenseData_FromRequest_JoinsProductCodes()
        {
            DateTime end = DateTime.Now.AddDays(60);
            var request = new LicenseRequestModel { Name = "Team", ProductCodes = new List<string> { "A", "B" }, EndTime = end };

            LicenseData data = _factory.ConvertToLicenseData(request);

            Assert.Equal("Team", data.Name);
            // Joined with a bare comma and no space.
            Assert.Equal("A,B", data.ProductCodes);
            Assert.Equal(end, data.EndTime);
        }
    }
}
