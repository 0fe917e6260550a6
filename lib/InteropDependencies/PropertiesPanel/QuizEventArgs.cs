/*
 * Carries one quiz: a long id, its name, its results and grading flags, and its questions, whose
 * list starts empty.
 */
using System;
using System.Collections.Generic;

namespace InteropDependencies.PropertiesPanel
{
    public class QuizEventArgs : EventArgs
    {
        public long ID { get; set; }
        public string QuizName { get; set; }
        public bool Results { get; set; }
        public bool Graded { get; set; }
        public List<Question> Questions { get; set; } = new List<Question>();
    }
}
