/*
 * Application exception that refuses a null or empty message, and in its two-argument form a null
 * inner exception, by throwing from its constructor.
 */
using System;

namespace AltaNex.BL
{
    public class TechnicalException : System.ApplicationException
    {
        public TechnicalException(string exceptionMessage, Exception innerException)
            : base(exceptionMessage, innerException)
        {
            // The base constructor has already run, so this ArgumentException replaces the
            // exception being built.
            if (string.IsNullOrEmpty(exceptionMessage))
            {
                throw new ArgumentException("Invalid ExceptionMessage.", "exceptionMessage");
            }

            if (innerException == null)
            {
                throw new ArgumentNullException("innerException", "InnerException is null.");
            }
        }



        public TechnicalException(string exceptionMessage)
            : base(exceptionMessage)
        {
            if (string.IsNullOrEmpty(exceptionMessage))
            {
                throw new ArgumentException("Invalid ExceptionMessage.", "exceptionMessage");
            }
        }


    }
}
