/*
 * Derives a serializable exception from AppException2, forwarding each constructor's arguments to
 * the matching base constructor, so handlers catching AppException2 also catch it.
 */
using System;
using System.Runtime.Serialization;

namespace App.Failures
{
    [Serializable()]
    public class SpecificException : Accounts.AppException2
    {
        public SpecificException() : base() { }
        public SpecificException(string message) : base(message) { }
        public SpecificException(string message, System.Exception innerException) : base(message, innerException) { }
        protected SpecificException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
