/*
 * Defines an exception that keeps a severity level and a custom message next to the wrapped
 * exception, plus a static class of settings and expiry checks. Each expiry property compares the
 * current local time with a static date field every time it is read, so its result can change
 * while the process runs. The date fields are mutable public statics, so any code in the assembly
 * can move them.
 */
using System;

namespace DrameTec.Splitter2
{
    public class CustomException : Exception
    {
        private SeverityLevel m_severityLevelOfException;
        private Exception m_innerException;
        private string m_customMessage;

        /// <summary> 
        /// The custom message of the exception.
        /// </summary>
        public string CustomMessage
        {
            get
            {
                return m_customMessage;
            }
            set
            {
                m_customMessage = value;
            }
        }

        /// <summary>
        /// Constructor for the customException class.
        /// </summary>
        /// <param name="severityLevel">the log level requested for the error message.</param>
        /// <param name="exception">the underlying exception</param>
        /// <param name="customMessage">the custom message.</param>
        public CustomException(SeverityLevel severityLevel, Exception exception, string customMessage)
            : base(customMessage)
        {
            this.m_severityLevelOfException = severityLevel;
            this.m_innerException = exception;
            // Setting CustomMessage later changes only this field; the base Message keeps the text
            // passed to the constructor.
            this.m_customMessage = customMessage;
        }
    }

    internal class Constants
    {

        public static bool FirstExpirationDate
        {
            get
            {
                int resultOfCompare = DateTime.Compare(DateTime.Now, firstExpirationDate);

                // DateTime.Compare returns zero or more when now is at or after the date, so the
                // property turns true at the stored instant and stays true after it.
                if (resultOfCompare >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool SecondExpirationDate
        {
            get
            {
                // Same rule as FirstExpirationDate, checked against the second date field.
                int resultOfCompare = DateTime.Compare(DateTime.Now, secondExpirationDate);

                if (resultOfCompare >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        public static string myVersion = "2.3.14";
        public static DateTime firstExpirationDate = new DateTime(2012, 1, 31);     // year, month, day
        public static DateTime secondExpirationDate = new DateTime(2012, 2, 21);
        public static bool isTrial = false;

    }
}
