/*
 * Maps each DocumentKind to its Chinese form title for display.
 */
using SelnoDex.Data.Document;

namespace SelnoDex.Extensions
{
    public static class DocumentKindExtension
    {
        public static string GetString(this DocumentKind documentKind)
        {
            // Any kind other than Bill, Invoice or Borrower yields an empty string.
            if (documentKind == DocumentKind.Bill)
                return "报销单";
            else if (documentKind == DocumentKind.Invoice)
                return "请款单";
            else if (documentKind == DocumentKind.Borrower)
                return "借款单";
            else
                return string.Empty;
        }
    }
}
