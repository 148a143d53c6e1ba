/*
 * Path pieces that Load joins on either side of today's date to form the request URL.
 */
namespace NepalSambatToday.Constants
{
    public static class ApiConstants
    {
        public const string Today = "v2/today/2";
        public const string SpecifiedDateStart = "v2/getdate/1";
        public const string SpecifiedDateEnd = "1/2";
    }
}
