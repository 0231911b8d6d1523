/*
 * Defines a serializable exception type whose four constructors pass their message, inner
 * exception or serialization data straight to System.Exception, adding no state.
 */
using System;
using System.Runtime.Serialization;

namespace Accounts
{
    [Serializable()]
    public class AppException2 : System.Exception
    {
        public AppException2() : base() { }
        public AppException2(string message) : base(message) { }
        public AppException2(string message, System.Exception innerException) : base(message, innerException) { }
        protected AppException2(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
