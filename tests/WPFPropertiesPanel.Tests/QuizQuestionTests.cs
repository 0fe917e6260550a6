/*
 * Tests how QuizQuestion keeps the single "add answer" placeholder row at the end of
 * QuestionAnswers, using a quiz whose MaxAnswers is 3.
 */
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
        public void EnsureAddAnswerItem_KeepsOneNewAnswerRowLast_WhileThereIsRoom()
        {
            _question.QuestionAnswers.Add(new QuestionAnswers(_panel.Object, _question, 0) { IsAddAnswerItem = true });
            _question.QuestionAnswers.Add(new QuestionAnswers(_panel.Object, _question, 1));

            // The placeholder flag moves to the last row: [add, normal] becomes [normal, add].
            _question.EnsureAddAnswerItem();
            Assert.Equal(new[] { false, true }, _question.QuestionAnswers.Select(a => a.IsAddAnswerItem));

            _question.QuestionAnswers.Add(new QuestionAnswers(_panel.Object, _question, 2));
            // After a third row is added, exactly one placeholder is kept, at the end: [false,
            // false, true].
            _question.EnsureAddAnswerItem();
            Assert.Equal(new[] { false, false, true }, _question.QuestionAnswers.Select(a => a.IsAddAnswerItem));

            _question.QuestionAnswers.Last().IsAddAnswerItem = false;
            // The list already holds MaxAnswers (3) rows and none is flagged, so no placeholder is
            // added or flagged and the count stays at 3.
            _question.EnsureAddAnswerItem();
            Assert.Equal(3, _question.QuestionAnswers.Count);
            Assert.DoesNotContain(_question.QuestionAnswers, a => a.IsAddAnswerItem);
        }
    }
}
