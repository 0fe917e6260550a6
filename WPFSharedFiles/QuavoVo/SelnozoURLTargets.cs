namespace QuavoVo
{
    /// <summary>
    /// Redirect target keys. The privacy, support and contact keys are the ones the crash
    /// reporter passes to FormRedirectUri.
    /// </summary>
    public static class SelnozoURLTargets
    {
        public const string TSC_URL_TARGET_CAMSTUDIO_NET_INSTALL_FAILURE = "netinstallfailure";
        public const string TSC_URL_TARGET_CAMSTUDIO_WEBVIEW2_INSTALL_FAILURE = "webview2installfailure";
        public const string TSC_URL_TARGET_CAMSTUDIO_MSVCREDIST_X64_INSTALL_FAILURE = "msvcredistx64installfailure";
        public const string TSC_URL_TARGET_CAMSTUDIO_TSCSUPPORT_LICENSING = "tssupportlicensing";
        public const string TSC_URL_TARGET_CAMSTUDIO_OBSADEX_PRIVACY = "tsprivacy";
        public const string TSC_URL_TARGET_CAMSTUDIO_LEARNING_TECH_SUPPORT = "tssupport";
        public const string TSC_URL_TARGET_CAMSTUDIO_OBSADEX_CONTACT = "tscontact";

    }
}
