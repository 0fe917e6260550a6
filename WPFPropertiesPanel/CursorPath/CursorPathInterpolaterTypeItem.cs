/*
 * Wraps a CursorPathInterpolaterType so a list or combo box can show a localized name for each
 * easing choice. The constructor fixes the wrapped Type, and DisplayName derives its text from
 * that value each time it is read.
 */
using InteropDependencies.CursorPath;
using WPFElementsRes.Properties;

namespace WPFPropertiesPanel.CursorPath
{
    public class CursorPathInterpolaterTypeItem
    {
        /// <summary>
        /// This is get-only, so it can be assigned only in the constructor and the item's meaning
        /// never changes after creation.
        /// </summary>
        public CursorPathInterpolaterType Type
        {
            get;
        }

        public CursorPathInterpolaterTypeItem(CursorPathInterpolaterType type)
        {
            Type = type;
        }

        public string DisplayName
        {
            // Nothing is cached, so every read runs the switch again and re-reads the resource
            // property.
            get { return ToDisplayName(); }
        }

        private string ToDisplayName()
        {
            string converted;

            switch (Type)
            {
                case CursorPathInterpolaterType.EaseBoth:
                {
                    converted = Resources.IDS_Cursor_Path_Interpolater_Type_EaseBoth;
                    break;
                }

                case CursorPathInterpolaterType.EaseIn:
                {
                    converted = Resources.IDS_Cursor_Path_Interpolater_Type_EaseIn;
                    break;
                }

                case CursorPathInterpolaterType.EaseOut:
                {
                    converted = Resources.IDS_Cursor_Path_Interpolater_Type_EaseOut;
                    break;
                }

                case CursorPathInterpolaterType.EaseNone:
                {
                    converted = Resources.IDS_Cursor_Path_Interpolater_Type_EaseNone;
                    break;
                }

                // A value outside the four listed easing types gets an empty display name instead
                // of throwing, so the item still appears in a list but with no visible text.
                default:
                {
                    converted = string.Empty;
                    break;
                }
            }

            return converted;
        }
    }
}
