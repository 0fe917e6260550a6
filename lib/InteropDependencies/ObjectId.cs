namespace InteropDependencies
{
    /// <summary>
    /// Identifier of an object in the editor's project.
    /// </summary>
    public enum ObjectId : long
    {
    }
}
