/*
 * A static relay that passes log text to the handlers subscribed to Write, and drops it when there
 * are none.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using System;

    public class Logger
    {
        public static event Action<string> Write;

        public static void Log(string str)
        {
            if (Write != null)
            {
                Write(str);
            }

        }
    }
}
