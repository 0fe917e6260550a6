using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using InteropDependencies.PropertiesPanel;
using WPFCommonViewModel.ViewModel;
using WPFPropertiesPanel.Interfaces;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// One question of the selected quiz. An edit is sent to the properties panel for the question
    /// at QuestionIndex.
    /// </summary>
    public class QuizQuestion : ViewModelBase
    {
        private readonly IPropertiesPanel _propertiesPanel;
        private readonly IQuizInfoProvider _quizInfoProvider;

        public QuizQuestion(IPropertiesPanel propertiesPanel, IQuizInfoProvider quizInfoProvider, int questionIndex)
        {
            _propertiesPanel = propertiesPanel;
            _quizInfoProvider = quizInfoProvider;
            QuestionIndex = questionIndex;
        }

        public ObservableCollection<QuestionAnswers> QuestionAnswers { get; } = new ObservableCollection<QuestionAnswers>();

        public int QuestionIndex { get; set; }

        public bool QuizGraded => _quizInfoProvider.QuizGraded;

        private bool _isQuestionTextFocused;
        public bool IsQuestionTextFocused
        {
            get { return _isQuestionTextFocused; }
            set { SetProperty(ref _isQuestionTextFocused, value); }
        }

        private QuestionType _selectedQuestionType;
        public QuestionType SelectedQuestionType { get => _selectedQuestionType; set => Change(ref _selectedQuestionType, value); }

        private string _questionText;
        public string QuestionText { get => _questionText; set => Change(ref _questionText, value); }

        private bool _panelIsCollapsed;
        public bool PanelIsCollapsed { get => _panelIsCollapsed; set => Change(ref _panelIsCollapsed, value); }

        private bool _isQuestionTrue;
        public bool IsQuestionTrue { get => _isQuestionTrue; set => Change(ref _isQuestionTrue, value); }

        private bool _displayFeedback;
        public bool DisplayFeedback { get => _displayFeedback; set => Change(ref _displayFeedback, value); }

        private FeedbackAction _correctFeedbackAction;
        public FeedbackAction CorrectFeedbackAction { get => _correctFeedbackAction; set => Change(ref _correctFeedbackAction, value); }

        private string _correctFeedback;
        public string CorrectFeedback { get => _correctFeedback; set => Change(ref _correctFeedback, value); }

        private string _correctUrl;
        public string CorrectUrl { get => _correctUrl; set => Change(ref _correctUrl, value); }

        private double _correctTime;
        public double CorrectTime { get => _correctTime; set => Change(ref _correctTime, value); }

        private string _correctMarker;
        public string CorrectMarker { get => _correctMarker; set => Change(ref _correctMarker, value); }

        private double _correctMarkerTime;
        public double CorrectMarkerTime { get => _correctMarkerTime; set => Change(ref _correctMarkerTime, value); }

        private FeedbackAction _incorrectFeedbackAction;
        public FeedbackAction IncorrectFeedbackAction { get => _incorrectFeedbackAction; set => Change(ref _incorrectFeedbackAction, value); }

        private string _incorrectFeedback;
        public string IncorrectFeedback { get => _incorrectFeedback; set => Change(ref _incorrectFeedback, value); }

        private string _incorrectUrl;
        public string IncorrectUrl { get => _incorrectUrl; set => Change(ref _incorrectUrl, value); }

        private double _incorrectTime;
        public double IncorrectTime { get => _incorrectTime; set => Change(ref _incorrectTime, value); }

        private string _incorrectMarker;
        public string IncorrectMarker { get => _incorrectMarker; set => Change(ref _incorrectMarker, value); }

        private double _incorrectMarkerTime;
        public double IncorrectMarkerTime { get => _incorrectMarkerTime; set => Change(ref _incorrectMarkerTime, value); }

        private void Change<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (SetProperty(ref field, value, propertyName))
            {
                _propertiesPanel.ChangeQuizQuestionProperty(QuestionIndex, propertyName, value);
            }
        }

        /// <summary>
        /// Leaves exactly one "new answer" row, last, while the question has room for another
        /// answer, and none when it is full.
        /// </summary>
        public void EnsureAddAnswerItem()
        {
            foreach (var addItem in QuestionAnswers.Where(answer => answer.IsAddAnswerItem).ToList())
            {
                QuestionAnswers.Remove(addItem);
            }

            if (QuestionAnswers.Count < _quizInfoProvider.MaxAnswers)
            {
                QuestionAnswers.Add(new QuestionAnswers(_propertiesPanel, this, QuestionAnswers.Count) { IsAddAnswerItem = true });
            }
        }

        public void NotifyAllAnswers()
        {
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
            OnPropertyChanged(string.Empty);
        }
    }
}
