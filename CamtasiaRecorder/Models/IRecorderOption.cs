namespace CamtasiaRecorder.Models
{
    /// <summary>
    /// Defines a basic recorder option.
    ///
    /// May have a bool, int, or string for a value.
    /// </summary>
    public interface IRecorderOption
    {
        /// <summary>
        /// Id names the option; Value and DefaultValue hold a bool, int or string.
        /// </summary>
        string Id { get; set; }
        object Value { get; set; }
        object DefaultValue { get; set; }

        /// <summary>
        /// Creates a copy of the current option.
        /// </summary>
        IRecorderOption Clone();
    }
}
