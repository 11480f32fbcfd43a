/*
 * Holds one exam attempt's outcome: its log Guid, its decimal score, its StudentTaskState and its
 * per-question answer items.
 */
using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Model.DataContract
{
    public class ExamResult
    {
        public Guid LogId { get; set; }
        public decimal Score { get; set; }
        /// <summary>
        /// Takes the StudentTaskState values Doing (0), Marking (1) and Finished (2).
        /// </summary>
        public StudentTaskState Status { get; set; }
        public IEnumerable<AnswerItem> Items { get; set; } 
    }
}
