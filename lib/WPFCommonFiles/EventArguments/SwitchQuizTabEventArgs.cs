/*
 * Event data naming a quiz tab, carried by IQuizMediator.SwitchQuizTabRequested.
 */
using System;
using WPFCommonFiles.DataTypes;

namespace WPFCommonFiles.EventArguments
{
    public class SwitchQuizTabEventArgs : EventArgs
    {
        public QuizTabType QuizTabType { get; set; }
    }
}
