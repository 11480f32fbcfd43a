/*
 * Records one homework log event by log ID, time and switch flag.
 */
using System;

namespace DRAVOFEN.Student.PC.Model.Entities.Task
{
    public class HwLog
    {
        public Guid LogId { get; set; }
        public DateTime Time { get; set; }
        public bool IsSwitch { get; set; }
    }
}
