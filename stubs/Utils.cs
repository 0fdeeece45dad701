// Stand-in for the text helpers of the maker's framework library, which no registry serves.
using System.Globalization;
using System.Text;

namespace GALREVAN.Framework.Common
{
    public static class Utils
    {
        /// <summary>
        /// Takes the Vietnamese diacritics off a text: "Đội Hà Nội" gives "Doi Ha Noi".
        /// </summary>
        public static string RemoveVietnameseSign(string text)
        {
            StringBuilder result = new();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    result.Append(c);
            }
            return result.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }
    }
}
