/*
 * Sets up crash reporting for both managed and native code and links the two sides.
 * InitializeCrashReporting does nothing unless the edition enables crash reporting and the
 * deployment switch allows it. When both allow it, it creates the managed reporter first and then
 * the native one from the injected factory. The two sides are coupled through events: a managed
 * crash tells the native reporter to skip its next dump, and a native request for user feedback is
 * answered by the managed reporter. Dispose unhooks both events and disposes the native reporter.
 * CrashReportingPathProvider gives each side its own cache folder under local app data.
 */
using System;
using CrashReporting;
using CrashReportingInteropDependencies;
using EditionConstantsCS;
using NeverTranslateNS;
using WPFSharedFiles.DeploymentTool;

namespace WPFSharedFiles.CrashReporting
{
    public class CrashReporter : IDisposable
    {
        private readonly IInteropCrashHandlerFactory _nativeCrashReporterFactory;
        private readonly IAppIconRetriever _appIconRetriever;
        private readonly IDeploymentSwitchProvider _deploymentSwitchProvider;
        private readonly EditionConstantsCS.IEditionConstantsWrapper _editionConstantsWrapper;
        private readonly IApplicationMainWindowWrapper _applicationMainWindowWrapper;

        /// <summary>
        /// Both stay null while reporting is disabled, which is why each use is null-checked.
        /// </summary>
        private ICrashReporter? _managedCrashReporter;
        private IInteropCrashHandler? _nativeCrashReporter;

        public CrashReporter(
            IInteropCrashHandlerFactory nativeCrashReporterFactory,
            IAppIconRetriever appIconRetriever,
            IDeploymentSwitchProvider deploymentSwitchProvider,
            EditionConstantsCS.IEditionConstantsWrapper editionConstantsWrapper,
            IApplicationMainWindowWrapper applicationMainWindowWrapper)
        {
            _nativeCrashReporterFactory = nativeCrashReporterFactory ?? throw new ArgumentNullException(nameof(nativeCrashReporterFactory));
            _appIconRetriever = appIconRetriever ?? throw new ArgumentNullException(nameof(appIconRetriever));
            _deploymentSwitchProvider = deploymentSwitchProvider ?? throw new ArgumentNullException(nameof(deploymentSwitchProvider));
            _editionConstantsWrapper = editionConstantsWrapper ?? throw new ArgumentNullException(nameof(editionConstantsWrapper));
            _applicationMainWindowWrapper = applicationMainWindowWrapper ?? throw new ArgumentNullException(nameof(applicationMainWindowWrapper));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing runs. The managed reporter is only detached from its event,
        /// while the native one is also disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_managedCrashReporter != null)
                {
                    _managedCrashReporter.CrashDetected -= ManagedCrashReporter_CrashDetected;
                }

                if (_nativeCrashReporter != null)
                {
                    _nativeCrashReporter.GetCrashFeedback -= NativeCrashReporter_GetCrashFeedback;
                    _nativeCrashReporter.Dispose();
                }
            }
        }

        private void InitializeManagedCrashReporting()
        {
            var managedCrashReporterFactory = new CrashReporterFactory();
            // RetrieveOwnerWindow is a callback, so the main window handle is read when it is
            // requested rather than during initialization.
            var managedCrashReporterParameters = new CrashReporterParameters
            {
                ProductBitmap = _appIconRetriever.AppIcon,
                CachedCrashDataFullPath = CrashReportingPathProvider.ManagedCachePath,
                SubmissionToken = "<crash-reporting-submission-token>",
                SendCrashLater = false,
                ProductName = "Selnozo",
                PrivacyPolicyUrl = QuavoVo.RedirectHelper.FormRedirectUri(QuavoVo.SelnozoURLTargets.TSC_URL_TARGET_CAMSTUDIO_OBSADEX_PRIVACY),
                SupportPageUrl = QuavoVo.RedirectHelper.FormRedirectUri(QuavoVo.SelnozoURLTargets.TSC_URL_TARGET_CAMSTUDIO_LEARNING_TECH_SUPPORT),
                ContactPageUrl = QuavoVo.RedirectHelper.FormRedirectUri(QuavoVo.SelnozoURLTargets.TSC_URL_TARGET_CAMSTUDIO_OBSADEX_CONTACT),
                RetrieveOwnerWindow = () => _applicationMainWindowWrapper.Hwnd
            };
            // Adds the edition name as an extra attribute on managed reports.
            managedCrashReporterParameters.AdditionalAttributes.Add("Edition".NeverTranslate(), EditionConstants.EditionName);
            _managedCrashReporter = managedCrashReporterFactory.Create(managedCrashReporterParameters);
            // Subscribed before Initialize, so the handler is in place from the moment the
            // reporter starts.
            _managedCrashReporter.CrashDetected += ManagedCrashReporter_CrashDetected;
            _managedCrashReporter.Initialize();
        }

        /// <summary>
        /// When the managed side catches a crash, the native side is told to skip its next dump, so
        /// one failure gives one report. A crash during managed setup comes before the native
        /// reporter exists, and there is no dump to skip.
        /// </summary>
        private void ManagedCrashReporter_CrashDetected(object sender, EventArgs e)
        {
            _nativeCrashReporter?.PreventNextDump();
        }

        private void InitializeNativeCrashReporting()
        {
            // Created after the managed reporter, so by the time the native side asks for feedback
            // a managed reporter exists to answer.
            _nativeCrashReporter = _nativeCrashReporterFactory.Create();
            _nativeCrashReporter.GetCrashFeedback += NativeCrashReporter_GetCrashFeedback;
            _nativeCrashReporter.Initialize(CrashReportingPathProvider.NativeCachePath, "<crash-reporting-submission-token>");
        }

        private void NativeCrashReporter_GetCrashFeedback(object sender, GetCrashFeedbackEventArgs e)
        {
            // The event's current values seed the locals because out arguments need variables. If
            // there is no managed reporter, the call is skipped and the same values are written
            // back.
            var sendCrash = e.SendCrash;
            var comments = e.Comments;
            var name = e.Name;
            var email = e.Email;
            // The managed reporter supplies the user's choice and details, which are then copied
            // onto the event args for the native side.
            _managedCrashReporter?.GetCrashFeedback(out sendCrash, out comments, out name, out email);
            e.SendCrash = sendCrash;
            e.Comments = comments;
            e.Name = name;
            e.Email = email;
        }

        public void InitializeCrashReporting()
        {
            // Either check failing leaves both reporters null, so the steps in Dispose are
            // skipped.
            if (_editionConstantsWrapper.EnableCrashReporting == false)
                return;

            if (_deploymentSwitchProvider.IsCrashReportingAllowed() == false)
                return;

            InitializeManagedCrashReporting();
            InitializeNativeCrashReporting();
        }
    }

    /// <summary>
    /// Keeps native and managed cached crash data in separate folders; both paths are computed
    /// once, when the class is first used.
    /// </summary>
    public static class CrashReportingPathProvider
    {
        public static string NativeCachePath { get; } = System.IO.Path.Combine(Paths.SelnozoPathProvider.LocalAppData, "CrashReportingNative");
        public static string ManagedCachePath { get; } = System.IO.Path.Combine(Paths.SelnozoPathProvider.LocalAppData, "CrashReporting");
    }
}
