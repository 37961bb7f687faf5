/*
 * Defines the serializable event arguments that carry a message object, and the exception type
 * raised for single-instancing failures.
 */
using System;
using System.Runtime.Serialization;

namespace AltaNex.SingleInstancing
{
    [Serializable]
    public class MessageEventArgs : EventArgs
    {
        private object message;

        public MessageEventArgs(object message)
        {
            // Rejecting null here guarantees that Message is never null for handlers.
            if (message == null)
            {
                throw new ArgumentNullException("message", "message cannot be null.");
            }

            this.message = message;
        }

        public object Message
        {
            get { return this.message; }
        }
    }

    [Serializable]
    public class SingleInstancingException : Exception
    {
        public SingleInstancingException()
            : base()
        { }

        public SingleInstancingException(string message)
            : base(message)
        { }

        public SingleInstancingException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// The runtime uses this serialization constructor to rebuild the exception when it is
        /// deserialized, for example after it crosses a remoting boundary.
        /// </summary>
        protected SingleInstancingException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
