/*
 * Holds one GUID-format string constant exposed as a CLSID.
 */
using EditionConstantsCS;

namespace EditionConstantsCS
{
    public static class CamtasiaNotificationIds
    {
        public const string NOTIFICATIONS_GUID_CLSID = "58624DB6-E4CF-4ED6-A097-E489720C719B";
    }
}
