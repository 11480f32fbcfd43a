/*
 * Event data holding the ConnectionState before and after a change.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {

        public ConnectionState OldState { get; set; }

        public ConnectionState State { get; set; }
    }
}
