/*
 * Event data holding one status message string, set once in the constructor and read back
 * unchanged through Message.
 */
using System;

namespace Melvatia.Descrambler
{
    internal sealed class StatusEventArgs : EventArgs
    {
        #region Private Fields
        private string message;
        #endregion

        #region Public Constructors
        public StatusEventArgs(string message)
        {
            this.message = message;
        }
        #endregion

        #region Public Instance Properties
        public string Message
        {
            get
            {
                return message;
            }
        }
        #endregion
    }
}
