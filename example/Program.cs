/*
 * Builds two license requests, turns each into an entity through the factory and prints the
 * response made from it. It then wraps the entities in one page and prints the paged responses.
 * Last, it converts the first entity and the second request to license data and makes a response
 * from the request's data.
 */
using GALREVAN.Framework.Common;
using GALREVAN.License.Core;
using GALREVAN.LicenseService.Entities;
using GALREVAN.LicenseService.Models.ModelFactories;

namespace GALREVAN.LicenseService.Models.Example
{
    /// <summary>
    /// Runs two license requests through the model factory and prints what comes back.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            ILicenseModelFactory factory = new LicenseModelFactory();
            LicenseRequestModel[] requests =
            {
                new() { Name = "Đội Hà Nội-01", LicenseKey = "KEY-001", ProductCodes = new List<string> { "CRM", "HRM" }, EndTime = DateTime.Now.AddDays(90) },
                new() { Name = "Nhóm Sài Gòn", LicenseKey = "", ProductCodes = new List<string> { "ERP" }, EndTime = DateTime.Now.AddDays(7) },
            };

            // The method group passes each request to ConvertToEntity. ToList keeps the entities,
            // so the page and entities[0] below reuse the same objects.
            List<LicenseEntity> entities = requests.Select(factory.ConvertToEntity).ToList();
            foreach (LicenseEntity entity in entities)
                Print("from entity", factory.Create(entity));

            // Total records is the entity count, so this single page 1 of size 10 holds both
            // entities.
            Pagination<LicenseResponseModel> page = factory.Create(new Pagination<LicenseEntity>(entities.Count, 1, 10) { Content = entities });
            Console.WriteLine($"page {page.CurrentPage}, size {page.PageSize}, {page.TotalRecords} records: {string.Join(", ", page.Content.Select(x => $"{x.Name} {x.Status}"))}");

            LicenseData fromEntity = factory.ConvertToLicenseData(entities[0]);
            Console.WriteLine($"license data from entity: {fromEntity.Name}, {fromEntity.ProductCodes}");
            LicenseData fromRequest = factory.ConvertToLicenseData(requests[1]);
            Console.WriteLine($"license data from request: {fromRequest.Name}, {fromRequest.ProductCodes}");
            Print("from license data", factory.Create(fromRequest));
        }

        private static void Print(string source, LicenseResponseModel response)
        {
            // A null ProductCodes prints as an empty [] rather than failing in string.Join.
            Console.WriteLine($"{source}: {response.Name}, [{string.Join(", ", response.ProductCodes ?? new List<string>())}], {response.Status}");
        }
    }
}
