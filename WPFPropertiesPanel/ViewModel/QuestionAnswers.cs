/*
 * One answer row of a quiz question, holding its index, text and correctness, with NotifyAll to
 * refresh every binding at once.
 */
using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// One answer row of a quiz question; IsAddAnswerItem marks the "new answer" row.
    /// </summary>
    public class QuestionAnswers : ViewModelBase
    {
        public QuestionAnswers(InteropDependencies.PropertiesPanel.IPropertiesPanel propertiesPanel, QuizQuestion question, int answerIndex)
        {
            AnswerIndex = answerIndex;
        }

        /// <summary>
        /// For the add row, QuizQuestion.EnsureAddAnswerItem sets this to the row count at
        /// creation, so its index equals the number of rows before it.
        /// </summary>
        public int AnswerIndex { get; set; }

        public bool IsAddAnswerItem { get; set; }

        private string _answerText;
        public string AnswerText
        {
            get { return _answerText; }
            set { SetProperty(ref _answerText, value); }
        }

        private bool _isCorrect;
        public bool IsCorrect
        {
            get { return _isCorrect; }
            set { SetProperty(ref _isCorrect, value); }
        }

        public void NotifyAll()
        {
            // An empty property name tells WPF bindings that every property changed.
            OnPropertyChanged(string.Empty);
        }
    }
}
