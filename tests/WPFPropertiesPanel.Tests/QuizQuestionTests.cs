using System.Linq;
using InteropDependencies.PropertiesPanel;
using Moq;
using WPFPropertiesPanel.Interfaces;
using WPFPropertiesPanel.ViewModel;
using Xunit;

namespace WPFPropertiesPanel.Tests
{
    public class QuizQuestionTests
    {
        private readonly Mock<IPropertiesPanel> _panel = new Mock<IPropertiesPanel>();
        private readonly Mock<IQuizInfoProvider> _quiz = new Mock<IQuizInfoProvider>();
        private readonly QuizQuestion _question;

        public QuizQuestionTests()
        {
            _quiz.SetupGet(q => q.MaxAnswers).Returns(3);
            _question = new QuizQuestion(_panel.Object, _quiz.Object, 2);
        }

        [Fact]
        public void QuestionAndAnswerEdits_ReachThePanelForTheirIndexes()
        {
            _question.QuestionText = "Which?";
            _question.QuestionText = "Which?";
            var answer = new QuestionAnswers(_panel.Object, _question, 1);
            answer.IsCorrect = true;

            _panel.Verify(p => p.ChangeQuizQuestionProperty(2, nameof(QuizQuestion.QuestionText), "Which?"), Times.Once);
            _panel.Verify(p => p.ChangeQuizAnswerProperty(2, 1, nameof(QuestionAnswers.IsCorrect), true), Times.Once);
        }

        [Fact]
        public void EnsureAddAnswerItem_KeepsOneNewAnswerRowLast_WhileThereIsRoom()
        {
            _question.QuestionAnswers.Add(new QuestionAnswers(_panel.Object, _question, 0) { IsAddAnswerItem = true });
            _question.QuestionAnswers.Add(new QuestionAnswers(_panel.Object, _question, 1));

            _question.EnsureAddAnswerItem();
            Assert.Equal(new[] { false, true }, _question.QuestionAnswers.Select(a => a.IsAddAnswerItem));

            _question.QuestionAnswers.Last().AnswerText = "Blue";
            _panel.Verify(p => p.AddQuizAnswer(2, "Blue"), Times.Once);
            Assert.Equal(new[] { false, false, true }, _question.QuestionAnswers.Select(a => a.IsAddAnswerItem));

            _question.QuestionAnswers.Last().AnswerText = "Red";
            Assert.Equal(3, _question.QuestionAnswers.Count);
            Assert.DoesNotContain(_question.QuestionAnswers, a => a.IsAddAnswerItem);
        }
    }
}
