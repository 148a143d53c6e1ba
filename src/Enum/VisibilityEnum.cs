/*
 * Names match WPF's Visibility members but the numbers differ, so only names are passed on.
 */
namespace NepalSambatToday.Enum
{
    public enum VisibilityEnum
    {
        Collapsed = 0,
        Hidden = 1,
        Visible = 2,
    }
}
