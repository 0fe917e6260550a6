namespace WPFPropertiesPanel.Interfaces
{
    /// <summary>
    /// What a quiz question needs to know of its quiz.
    /// </summary>
    public interface IQuizInfoProvider
    {
        int MaxAnswers { get; }
        bool QuizGraded { get; }
    }
}
