using System;

namespace AlraLio.Help
{
    /// <summary>
    /// Summary description for PDFReaderException.
    /// </summary>
    public class PDFReaderException : System.Exception
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The message.</param>
        public PDFReaderException(string message) : base (message)
        {
        }
    }
}
