using System;
using System.Text;

namespace DALTATOArchitectureBase.ExtensionMethods
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The message of the exception and of each inner exception, one a line.
        /// </summary>
        public static string GetAllMessages(this Exception exception)
        {
            var messages = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
            {
                messages.AppendLine(current.Message);
            }
            return messages.ToString().TrimEnd();
        }
    }
}
