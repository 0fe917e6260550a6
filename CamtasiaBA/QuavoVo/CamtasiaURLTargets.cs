/*
 * Defines seven compile-time string keys used as URL targets: three for prerequisite install
 * failures and four for support, licensing, privacy and contact.
 */
namespace QuavoVo
{
    /// <summary>
    /// Values are const, so other assemblies copy them in when compiled; changing one means
    /// rebuilding those callers.
    /// </summary>
    public static class CamtasiaURLTargets
    {
        public const string TSC_URL_TARGET_CAMSTUDIO_NET_INSTALL_FAILURE =
            "netinstallfailure";
        public const string TSC_URL_TARGET_CAMSTUDIO_WEBVIEW2_INSTALL_FAILURE =
            "webview2installfailure";
        public const string TSC_URL_TARGET_CAMSTUDIO_MSVCREDIST_X64_INSTALL_FAILURE =
            "msvcredistx64installfailure";
        public const string TSC_URL_TARGET_CAMSTUDIO_TSCSUPPORT_LICENSING =
            "tssupportlicensing";
        public const string TSC_URL_TARGET_CAMSTUDIO_OBSADEX_PRIVACY = "tsprivacy";
        public const string TSC_URL_TARGET_CAMSTUDIO_LEARNING_TECH_SUPPORT = "tssupport";
        public const string TSC_URL_TARGET_CAMSTUDIO_OBSADEX_CONTACT = "tscontact";
    }
}
