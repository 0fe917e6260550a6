/*
 * The two question kinds; Question.Type stores one of them.
 */
namespace InteropDependencies.PropertiesPanel
{
    public enum QuestionType
    {
        Multiple_Choice,
        True_False
    }
}
