/*
 * Exception with no extra state. The protected constructor lets the base Exception rebuild it from
 * serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    [Serializable]
    class OpenMPWithMultipleAppdomainsException : Exception
    {
        // This constructor is needed for serialization.
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public OpenMPWithMultipleAppdomainsException() { }
    }
}
