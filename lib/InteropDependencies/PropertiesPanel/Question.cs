/*
 * Holds one quiz question with separate feedback settings for correct and incorrect responses: an
 * action, a text, a URL, a jump time, and a marker with its time. IsTrue and Answers hold the
 * answer data for the two question types.
 */
using System.Collections.Generic;

namespace InteropDependencies.PropertiesPanel
{
    /// <summary>
    /// One quiz question as the editor holds it: Answers is null for a question type without answers.
    /// </summary>
    public class Question
    {
        public QuestionType Type { get; set; }
        public string QuestionText { get; set; }
        public bool Collapsed { get; set; }
        public bool DisplayFeedback { get; set; }
        public FeedbackAction CorrectAction { get; set; }
        public string CorrectFeedback { get; set; }
        public string CorrectUrl { get; set; }
        /// <summary>
        /// Times here are doubles, while PlayTimeChangedEventArgs.Time is a long, so callers must
        /// convert between them.
        /// </summary>
        public double CorrectJumpTime { get; set; }
        public string CorrectMarker { get; set; }
        public double CorrectMarkerTime { get; set; }
        public FeedbackAction IncorrectAction { get; set; }
        public string IncorrectFeedback { get; set; }
        public string IncorrectUrl { get; set; }
        public double IncorrectJumpTime { get; set; }
        public string IncorrectMarker { get; set; }
        public double IncorrectMarkerTime { get; set; }
        public bool IsTrue { get; set; }
        public List<QuestionAnswer> Answers { get; set; }
    }
}
