// Stand-in for the paging request of the maker's framework library, which no registry serves.
namespace GALREVAN.Framework.Common
{
    /// <summary>
    /// The page that a query asks for.
    /// </summary>
    public class PaginationRequest
    {
        public int CurrentPage { get; set; }

        public int PageSize { get; set; }
    }
}
