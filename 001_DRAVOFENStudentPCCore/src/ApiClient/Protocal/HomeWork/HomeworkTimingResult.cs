/*
 * Pairs a timing type code with an opening time held as a 64-bit number.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class HomeworkTimingResult
    {
        public int TimingType { get; set; }

        public Int64 OpenTime { get; set; }
    }
}
