/*
 * A transition described only by a settable name, which starts as null.
 */
namespace WPFCommonFiles.Transitions.Data
{
    public class Transition
    {
        public string Name { get; set; }
    }
}
