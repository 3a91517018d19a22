using System;

namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// Exception thrown by the SoldeMex controls and overlays; the message is one of the
    /// ErrorInformation texts, and the cause, where there is one, is kept as the inner exception.
    /// </summary>
    [Serializable]
    public class JalderiaException : Exception
    {
        public JalderiaException()
        {
        }

        public JalderiaException(string message)
            : base(message)
        {
        }

        public JalderiaException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
