// Stand-in for the page type of the maker's framework library, which no registry serves.
namespace GALREVAN.Framework.Common
{
    /// <summary>
    /// One page of items with its paging numbers.
    /// </summary>
    public class Pagination<T>
    {
        public Pagination(int totalRecords, int currentPage, int pageSize)
        {
            TotalRecords = totalRecords;
            CurrentPage = currentPage;
            PageSize = pageSize;
        }

        public int TotalRecords { get; set; }

        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        public List<T> Content { get; set; } = new();
    }
}
