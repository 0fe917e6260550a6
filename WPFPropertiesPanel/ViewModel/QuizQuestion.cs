/*
 * Holds one quiz question's editable state for the properties panel: its text and type, the
 * true/false answer, separate feedback settings for correct and incorrect answers, and the list of
 * answer rows. Each property only stores its value and notifies bindings; no setter sends anything
 * back to the model. EnsureAddAnswerItem uses the quiz info provider's answer limit to decide
 * whether an add row belongs at the end. NotifyAllAnswers and UpdateQuestion refresh the bindings
 * after values are changed from outside.
 */
using System.Collections.ObjectModel;
using System.Linq;
using InteropDependencies.PropertiesPanel;
using WPFCommonViewModel.ViewModel;
using WPFPropertiesPanel.Interfaces;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// One question of the selected quiz, kept in step with the model by the properties panel.
    /// </summary>
    public class QuizQuestion : ViewModelBase
    {
        private readonly IPropertiesPanel _propertiesPanel;
        /// <summary>
        /// Supplies MaxAnswers, which is read again on each EnsureAddAnswerItem call, so a changed
        /// limit takes effect on the next call.
        /// </summary>
        private readonly IQuizInfoProvider _quizInfoProvider;

        public QuizQuestion(IPropertiesPanel propertiesPanel, IQuizInfoProvider quizInfoProvider, int questionIndex)
        {
            _propertiesPanel = propertiesPanel;
            _quizInfoProvider = quizInfoProvider;
            QuestionIndex = questionIndex;
        }

        /// <summary>
        /// Answer rows in display order; after EnsureAddAnswerItem, any add row is last.
        /// </summary>
        public ObservableCollection<QuestionAnswers> QuestionAnswers { get; } = new ObservableCollection<QuestionAnswers>();

        public int QuestionIndex { get; set; }

        private bool _isQuestionTextFocused;
        public bool IsQuestionTextFocused
        {
            get { return _isQuestionTextFocused; }
            set { SetProperty(ref _isQuestionTextFocused, value); }
        }

        private QuestionType _selectedQuestionType;
        public QuestionType SelectedQuestionType { get => _selectedQuestionType; set => SetProperty(ref _selectedQuestionType, value); }

        private string _questionText;
        public string QuestionText { get => _questionText; set => SetProperty(ref _questionText, value); }

        private bool _panelIsCollapsed;
        public bool PanelIsCollapsed { get => _panelIsCollapsed; set => SetProperty(ref _panelIsCollapsed, value); }

        private bool _isQuestionTrue;
        public bool IsQuestionTrue { get => _isQuestionTrue; set => SetProperty(ref _isQuestionTrue, value); }

        private bool _displayFeedback;
        public bool DisplayFeedback { get => _displayFeedback; set => SetProperty(ref _displayFeedback, value); }

        /// <summary>
        /// The correct-answer and incorrect-answer groups below mirror each other field for field:
        /// action, text, URL, time, marker and marker time.
        /// </summary>
        private FeedbackAction _correctFeedbackAction;
        public FeedbackAction CorrectFeedbackAction { get => _correctFeedbackAction; set => SetProperty(ref _correctFeedbackAction, value); }

        private string _correctFeedback;
        public string CorrectFeedback { get => _correctFeedback; set => SetProperty(ref _correctFeedback, value); }

        private string _correctUrl;
        public string CorrectUrl { get => _correctUrl; set => SetProperty(ref _correctUrl, value); }

        private double _correctTime;
        public double CorrectTime { get => _correctTime; set => SetProperty(ref _correctTime, value); }

        private string _correctMarker;
        public string CorrectMarker { get => _correctMarker; set => SetProperty(ref _correctMarker, value); }

        private double _correctMarkerTime;
        public double CorrectMarkerTime { get => _correctMarkerTime; set => SetProperty(ref _correctMarkerTime, value); }

        private FeedbackAction _incorrectFeedbackAction;
        public FeedbackAction IncorrectFeedbackAction { get => _incorrectFeedbackAction; set => SetProperty(ref _incorrectFeedbackAction, value); }

        private string _incorrectFeedback;
        public string IncorrectFeedback { get => _incorrectFeedback; set => SetProperty(ref _incorrectFeedback, value); }

        private string _incorrectUrl;
        public string IncorrectUrl { get => _incorrectUrl; set => SetProperty(ref _incorrectUrl, value); }

        private double _incorrectTime;
        public double IncorrectTime { get => _incorrectTime; set => SetProperty(ref _incorrectTime, value); }

        private string _incorrectMarker;
        public string IncorrectMarker { get => _incorrectMarker; set => SetProperty(ref _incorrectMarker, value); }

        private double _incorrectMarkerTime;
        public double IncorrectMarkerTime { get => _incorrectMarkerTime; set => SetProperty(ref _incorrectMarkerTime, value); }

        /// <summary>
        /// Leaves exactly one "new answer" row, last, while the question has room for another
        /// answer, and none when it is full.
        /// </summary>
        public void EnsureAddAnswerItem()
        {
            // ToList copies the matches first, because removing items from the collection while
            // enumerating it directly would throw.
            foreach (var addItem in QuestionAnswers.Where(answer => answer.IsAddAnswerItem).ToList())
            {
                QuestionAnswers.Remove(addItem);
            }

            // At this point the count excludes add rows. Example: with MaxAnswers 4 and 3 real
            // answers, an add row is added at index 3; with 4 answers, none is added. A limit of 0
            // or less never adds one.
            if (QuestionAnswers.Count < _quizInfoProvider.MaxAnswers)
            {
                // The answer index is the current count, so the add row takes the position right
                // after the last real answer.
                QuestionAnswers.Add(new QuestionAnswers(_propertiesPanel, this, QuestionAnswers.Count) { IsAddAnswerItem = true });
            }
        }

        public void NotifyAllAnswers()
        {
            // Refreshes every row, the add row included.
            foreach (var answer in QuestionAnswers)
            {
                answer.NotifyAll();
            }
        }

        /// <summary>
        /// Makes the bindings read every value of the question again.
        /// </summary>
        public void UpdateQuestion()
        {
            // This does not reach the answer rows; call NotifyAllAnswers for those.
            OnPropertyChanged(string.Empty);
        }
    }
}
