using System;
using System.Text;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Turns an exception, with its inner exceptions, into text for message boxes and error reports.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// The messages of the exception and of each inner exception, one per line.
        /// </summary>
        public static string GetMessage(Exception ex)
        {
            var sb = new StringBuilder();
            for (var e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.Message);
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Type, message and stack trace of the exception and of each inner exception.
        /// </summary>
        public static string GetMessageAndStackTrace(Exception ex)
        {
            var sb = new StringBuilder();
            for (var e = ex; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                sb.AppendLine(e.StackTrace);
            }
            return sb.ToString().TrimEnd();
        }
    }
}
