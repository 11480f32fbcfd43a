/*
 * A process-wide singleton that returns the OS version text.
 */
using System;

namespace DRAVOFEN.Utils
{
    public class Computer : SingletonClass<Computer>
    {
        public string GetOSVersion()
        {
            return Environment.OSVersion.ToString();
        }
    }
}
