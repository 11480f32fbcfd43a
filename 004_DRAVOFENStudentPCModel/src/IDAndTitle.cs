/*
 * Pairs a Guid with a display title, and the static Create fills both in one expression.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    public class IDAndTitle
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public static IDAndTitle Create(Guid id, string title)
        {
            return new IDAndTitle()
            {
                ID = id,
                Title = title
            };
        }
    }
}
