/*
 * Theme and hover colors, stored as strings a BrushConverter can parse.
 */
namespace NepalSambatToday.Constants
{
    public static class ColorConstants
    {
        public const string ThemeColor = "#BD1D1D";
        public const string ButtonHoverColor = "Red";
    }
}
