// Stand-in for the editor's extensibility framework (the maker's, not available): the output (export) module base class.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ObsaDex.ExtensibilityFramework.Plugins.Output
{
    public abstract class ObsaDexOutput : IFeatureModule
    {
        protected ObsaDexOutput(ObsaDexPlugin plugin, IAppContextProvider appContextProvider, string moduleId)
        {
        }

        public abstract bool CanCancel { get; }

        public abstract bool CanReportProgress { get; }

        public abstract bool CanShowOptions { get; }

        public abstract bool CanOutputMultiple { get; }

        public abstract bool HasMenu { get; }

        public abstract IEnumerable<FileFormat> SupportedFileFormats { get; }

        protected abstract Task<bool> PrepareOutputAsync(string suggestedFileName, IEnumerable<FileMetadata> files, bool promptlessOutput);

        protected abstract Task<OutputResultInfo> OutputAsync(IEnumerable<FileMetadata> files, IOutputListener listener, CancellationToken cancelToken);

        public abstract void ShowOptions();

        protected OutputResultInfo FailedResult(string message) => new OutputResultInfo { Succeeded = false, Message = message };
    }
}
