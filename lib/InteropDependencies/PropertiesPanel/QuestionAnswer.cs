/*
 * The text of one answer and whether it counts as correct.
 */
namespace InteropDependencies.PropertiesPanel
{
    public class QuestionAnswer
    {
        public string AnswerText { get; set; }
        public bool IsCorrect { get; set; }
    }
}
