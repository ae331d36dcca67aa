/*
 * Appends error and run-schedule lines to daily text files under the Error and Info folders of the
 * application's base directory. Each method creates the day's file on first use and appends to it
 * afterwards, writing the same text either way. Both folders must exist, since File.CreateText and
 * the StreamWriter constructor throw DirectoryNotFoundException otherwise.
 */
using System;
using System.IO;
using Models.Base;


namespace DALTATO.Utilities
{
    public class WriteUtilitiesFiles
    {
        /// <summary>
        /// Writes a line break, then the exception text, asyncError and the current time run
        /// together, then a line break; a null ex adds nothing for the exception.
        /// </summary>
        public static void CreateErrorFileAndWritErrors(Exception ex, string asyncError)
        {

            string strFileName;
            StreamWriter sw;
            // The file name ends with the current day as yyyy-MM-dd, so all entries of one day
            // share a file.
            strFileName = "\\Error\\Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            if ((!File.Exists(AppDomain.CurrentDomain.BaseDirectory + strFileName)))
            {
                sw = File.CreateText(AppDomain.CurrentDomain.BaseDirectory + strFileName);
                sw.Write("\r\n" + ex?.ToString() + asyncError + DateTime.Now + "\r\n");
                sw.Close();
            }
            else
            {
                sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + strFileName, true);
                sw.Write("\r\n" + ex?.ToString() + asyncError + DateTime.Now + "\r\n");
                sw.Close();
            }
        }

        /// <summary>
        /// Writes asyncPlay followed by the time the next run is due: now plus transferInterval in
        /// the unit intervalType names, so Minutes with 15 gives now plus 15 minutes. An
        /// intervalType outside these five still creates or opens the file but writes nothing.
        /// </summary>
        public static void CreateInfoFileAndWritePlay(int intervalType, string asyncPlay, int transferInterval)
        {
            string strFileName;
            StreamWriter sw;
            strFileName = "\\Info\\Info" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            if ((!File.Exists(AppDomain.CurrentDomain.BaseDirectory + strFileName)))
            {
                sw = File.CreateText(AppDomain.CurrentDomain.BaseDirectory + strFileName);
                switch (intervalType)
                {
                    case (int)eIntervalType.Seconds:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddSeconds(transferInterval) + "\r\n");
                        break;
                    case (int)eIntervalType.Minutes:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddMinutes(transferInterval) + "\r\n");
                        break;
                    case (int)eIntervalType.Hours:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddHours(transferInterval) + "\r\n");
                        break;
                    case (int)eIntervalType.Days:
                        // .Date drops the time, so Days with 1 writes the next day at midnight;
                        // Months works the same way.
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddDays(transferInterval).Date + "\r\n");
                        break;
                    case (int)eIntervalType.Months:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddMonths(transferInterval).Date + "\r\n");
                        break;
                }

                sw.Close();
            }
            else
            {
                sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + strFileName, true);
                switch (intervalType)
                {
                    case (int)eIntervalType.Seconds:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddSeconds(transferInterval) + "\r\n");
                        break;
                    case (int)eIntervalType.Minutes:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddMinutes(transferInterval) + "\r\n");
                        break;
                    case (int)eIntervalType.Hours:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddHours(transferInterval) + "\r\n");
                        break;
                    case (int)eIntervalType.Days:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddDays(transferInterval).Date + "\r\n");
                        break;
                    case (int)eIntervalType.Months:
                        sw.Write("\r\n" + asyncPlay + DateTime.Now.AddMonths(transferInterval).Date + "\r\n");
                        break;
                }
                sw.Close();
            }
        }
    }
}
