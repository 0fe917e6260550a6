/*
 * Relays quiz requests as events: switch to a given tab, or add a question.
 */
using System;
using WPFCommonFiles.EventArguments;

namespace WPFCommonFiles.Mediators
{
    public interface IQuizMediator
    {
        event EventHandler<SwitchQuizTabEventArgs> SwitchQuizTabRequested;
        event EventHandler AddNewQuestionRequested;
    }
}
