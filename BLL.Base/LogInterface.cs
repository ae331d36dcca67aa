using System;
using DALTATO.Utilities;

namespace BLL.Base
{
    /// <summary>
    /// Writes an error to the day's log file of its category (see FileStreamWriter).
    /// </summary>
    public static class LogInterface
    {
        public enum LogCategory
        {
            Error,
            Exception,
            EmailAlert
        }

        public static void WriteLog(string message, LogCategory category, string title, bool sendMail = true)
        {
            FileStreamWriter.CreateDeleteFolder();
            FileStreamWriter.WriteLineToStreamWriter(title + Environment.NewLine + message, category.ToString());
        }
    }
}
