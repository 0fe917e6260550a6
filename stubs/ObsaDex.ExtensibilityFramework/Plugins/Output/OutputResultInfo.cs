// Stand-in for the editor's extensibility framework (the maker's, not available): the result of an output.
namespace ObsaDex.ExtensibilityFramework.Plugins.Output
{
    public class OutputResultInfo
    {
        public bool Succeeded { get; set; }

        public string Message { get; set; }
    }
}
