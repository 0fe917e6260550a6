namespace InteropDependencies.Model
{
    /// <summary>
    /// One named parameter of an effect, with its current value as the editor reports it.
    /// </summary>
    public class DynamicProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public bool IsRevertible { get; set; }
    }
}
