/*
 * Kinds of badge a control can show: new or beta.
 */
namespace WPFSharedFiles.Badging
{
    public enum BadgeType
    {
        NewBadge,
        BetaBadge
    }
}
