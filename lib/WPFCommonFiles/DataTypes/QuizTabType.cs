/*
 * Quiz tabs that SwitchQuizTabEventArgs carries: GENERAL is zero, QUESTIONS one.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum QuizTabType
    {
        GENERAL,
        QUESTIONS
    }
}
