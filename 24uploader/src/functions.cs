/*
 * Strips accents by decomposing text to Unicode form D, dropping the non-spacing combining marks
 * and recomposing to form C. For example, "Léto.jpg" becomes "Leto.jpg".
 */
using System.Globalization;
using System.Text;

namespace _24uploader
{
    public static class functions
    {
        public static string removeDiacritics(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
