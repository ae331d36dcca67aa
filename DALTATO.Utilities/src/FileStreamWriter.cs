/*
 * Appends log entries to daily text files in a folder taken from the LogFilePath app setting. Each
 * entry opens a StreamWriter on "<folder>/<fileName> <yyyy-MM-dd>.txt" in append mode, writes a
 * separator line, a timestamp and the text or exception details, then closes it. All writes run
 * under one lock, so entries from different threads in the process do not interleave.
 * CreateDeleteFolder must create the folder first, since the StreamWriter constructor throws
 * DirectoryNotFoundException when it is missing.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using DALTATOArchitectureBase.ExtensionMethods;


namespace DALTATO.Utilities
{
    public static class FileStreamWriter
    {
        #region Properties

        /// <summary>
        /// This is shared by all callers. Each write replaces it while holding _swFileLock, so only
        /// one call uses it at a time.
        /// </summary>
        private static StreamWriter _swFile { get; set; }

        private static readonly object _swFileLock = new object();

        public static string LogFilePath
        {
            get
            {
                string path = ConfigurationManager.AppSettings["LogFilePath"];
                // An empty or missing setting falls back to C:\_LogFiles.
                return string.IsNullOrEmpty(path) ? @"C:\_LogFiles" : path;
            }
        }

        private static string LogDirectory
        {
            get { return LogFilePath ?? ""; }
        }

        #endregion Properties

        #region Create and delete

        /// <summary>
        /// Only creates the log folder when it is missing; nothing is deleted.
        /// </summary>
        public static void CreateDeleteFolder()
        {
            // Determine whether the directory exists.
            var di = new DirectoryInfo(LogDirectory);
            if (!di.Exists)
            {
                // Create the directory if it does not exist.
                Directory.CreateDirectory(LogDirectory);
            }
        }

        #endregion Create and delete

        #region WriteLine

        public static void WriteLineToStreamWriter(string line, string fileName)
        {
            lock (_swFileLock)
            {
                // Opening in append mode gathers all of one day's entries for a fileName into one
                // file.
                _swFile = new StreamWriter(string.Format("{0}/{1} {2:yyyy-MM-dd}.txt", LogDirectory, fileName, DateTime.Now), true, Encoding.UTF8);
                _swFile.WriteLine("-- =================================================================================================================================");
                _swFile.WriteLine(string.Format("-- {0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                _swFile.WriteLine(line);
                _swFile.Close();
            }
        }

        public static void WriteLineExceptionToStreamWriter(Exception ex, string fileName)
        {
            lock (_swFileLock)
            {
                _swFile = new StreamWriter(string.Format("{0}/{1} {2:yyyy-MM-dd}.txt", LogDirectory, fileName, DateTime.Now), true, Encoding.UTF8);
                _swFile.WriteLine("-- =================================================================================================================================");
                _swFile.WriteLine(string.Format("-- {0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                _swFile.WriteLine(ex.GetAllMessages());
                _swFile.WriteLine(ex.Source);
                // Written as 0 when the throw frame has no file information.
                _swFile.WriteLine(ExceptionLineNumber(ex));
                _swFile.Close();
            }
        }
        #endregion

        #region Exception Line Number

        /// <summary>
        /// Frame 0 of the exception's stack trace is the method where it was thrown.
        /// GetFileLineNumber needs symbol files and returns 0 without them, and a never-thrown
        /// exception has no frame, which also gives 0.
        /// </summary>
        private static int ExceptionLineNumber(Exception ex)
        {
            var st = new StackTrace(ex, true);
            StackFrame frame = st.GetFrame(0);
            return frame == null ? 0 : frame.GetFileLineNumber();
        }
        #endregion
    }
}
