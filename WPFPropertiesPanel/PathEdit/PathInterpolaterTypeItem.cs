/*
 * Pairs a path interpolater type with a display name taken from resource strings, so the type can
 * be shown as an item in a list.
 */
using System;

namespace WPFPropertiesPanel.PathEdit
{
    public class PathInterpolaterTypeItem
    {
        public InteropDependencies.PathEdit.PathInterpolaterType Type { get; }
        public PathInterpolaterTypeItem(InteropDependencies.PathEdit.PathInterpolaterType type)
        {
            Type = type;
        }

        /// <summary>
        /// Looked up from the resources on each read rather than stored.
        /// </summary>
        public String DisplayName => ToDisplayName();

        string ToDisplayName()
        {
            switch (Type)
            {
                case InteropDependencies.PathEdit.PathInterpolaterType.EaseBoth:
                    return WPFElementsRes.Properties.Resources.IDS_Path_Interpolater_Type_EaseBoth;

                case InteropDependencies.PathEdit.PathInterpolaterType.EaseIn:
                    return WPFElementsRes.Properties.Resources.IDS_Path_Interpolater_Type_EaseIn;

                case InteropDependencies.PathEdit.PathInterpolaterType.EaseOut:
                    return WPFElementsRes.Properties.Resources.IDS_Path_Interpolater_Type_EaseOut;

                case InteropDependencies.PathEdit.PathInterpolaterType.EaseNone:
                    return WPFElementsRes.Properties.Resources.IDS_Path_Interpolater_Type_EaseNone;

                // Any other value, such as None, gets an empty name instead of an exception.
                default:
                    return String.Empty;
            }
        }
    }
}
