using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// One answer row of a quiz question. The "new answer" row turns into an answer when text is
    /// typed into it.
    /// </summary>
    public class QuestionAnswers : ViewModelBase
    {
        private readonly InteropDependencies.PropertiesPanel.IPropertiesPanel _propertiesPanel;
        private readonly QuizQuestion _question;

        public QuestionAnswers(InteropDependencies.PropertiesPanel.IPropertiesPanel propertiesPanel, QuizQuestion question, int answerIndex)
        {
            _propertiesPanel = propertiesPanel;
            _question = question;
            AnswerIndex = answerIndex;
        }

        public int AnswerIndex { get; set; }

        public bool IsAddAnswerItem { get; set; }

        public bool QuizGraded => _question.QuizGraded;

        private string _answerText;
        public string AnswerText
        {
            get { return _answerText; }
            set
            {
                if (!SetProperty(ref _answerText, value))
                {
                    return;
                }

                if (!IsAddAnswerItem)
                {
                    _propertiesPanel.ChangeQuizAnswerProperty(_question.QuestionIndex, AnswerIndex, nameof(AnswerText), value);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    IsAddAnswerItem = false;
                    _propertiesPanel.AddQuizAnswer(_question.QuestionIndex, value);
                    _question.EnsureAddAnswerItem();
                }
            }
        }

        private bool _isCorrect;
        public bool IsCorrect
        {
            get { return _isCorrect; }
            set
            {
                if (SetProperty(ref _isCorrect, value) && !IsAddAnswerItem)
                {
                    _propertiesPanel.ChangeQuizAnswerProperty(_question.QuestionIndex, AnswerIndex, nameof(IsCorrect), value);
                }
            }
        }

        public void NotifyAll()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
