/*
 * Carries fault details across the service boundary as a data contract holding a message, stack
 * text and a numeric code, with each constructor filling a different subset.
 */
using System.Runtime.Serialization;

namespace r2ExternalActivationInterface.Exceptions
{
    [DataContract]
    public class ExternalActivationException
    {
        [DataMember]
        public string Stack;

        [DataMember]
        public string Message;
        /// <summary>
        /// Stays 0 when a constructor without a code argument is used, so a zero here cannot be
        /// told apart from an explicit zero.
        /// </summary>
        [DataMember]
        public int Code;

        public ExternalActivationException()
        {
        }

        public ExternalActivationException(string message)
        {
            this.Message = message;
        }

        public ExternalActivationException(string message, string stack) {
            this.Stack = stack;
            this.Message = message;
        }

        public ExternalActivationException(string message, string stack, int code)
        {
            this.Stack = stack;
            this.Message = message;
            this.Code = code;
        }

        public ExternalActivationException(string message, int code)
        {
            this.Message = message;
            this.Code = code;
        }
    }
}
