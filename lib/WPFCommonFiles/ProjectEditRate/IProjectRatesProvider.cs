/*
 * A contract with no members; implementing it adds no obligations.
 */
namespace WPFCommonFiles.ProjectEditRate
{
    public interface IProjectRatesProvider
    {
    }
}
