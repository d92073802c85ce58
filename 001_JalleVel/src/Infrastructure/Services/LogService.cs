/*
 * Appends timestamped lines to a daily log file under Domínio Web Plugin\JalreDex in the user's
 * Personal folder. PrepareLog must run first, because it sets the path that InsertEvent and
 * CleanOldLogs use; before that the path is empty and both throw. Every exception is rethrown to
 * the caller.
 */
using System;
using System.IO;
using System.Text;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Infrastructure.Services
{
    public class LogService : ILogService
    {
        private string logFilePath = "";
        private string logFileName = "";
        private string logFileFullName = "";

        public void PrepareLog()
        {
            try
            {
                logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                logFilePath += @"\Domínio Web Plugin\JalreDex";

                if (!Directory.Exists(logFilePath))
                {
                    logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    logFilePath += @"\Domínio Web Plugin\JalreDex\";
                    Directory.CreateDirectory(logFilePath);
                }
                else if (!logFilePath.EndsWith(@"\"))
                {
                    logFilePath += @"\";
                }

                // The file name is fixed here, so a run that passes midnight keeps writing to the
                // previous day's file while each line carries the current date.
                var fileName = $"{DateTime.Now:yyyyMMdd}";

                logFileName = fileName + ".log";
                logFileFullName = logFilePath + logFileName;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void CleanOldLogs()
        {
            try
            {
                string[] files = Directory.GetFiles(logFilePath);
                foreach (string file in files)
                {
                    DateTime fileDateTime = File.GetCreationTime(file);
                    TimeSpan elapsedTime;
                    DateTime currentDateTime = DateTime.Now;

                    // Converting both times to text and back drops fractions of a second; any file
                    // in the folder, not only .log files, whose creation time is more than 30 days
                    // ago is deleted.
                    currentDateTime = DateTime.Parse(currentDateTime.ToString());
                    elapsedTime = currentDateTime.Subtract(DateTime.Parse(fileDateTime.ToString()));

                    if (elapsedTime.TotalDays > 30)
                        File.Delete(file);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void InsertEvent(string eventDescription)
        {
            try
            {
                var date = $"{DateTime.Now:yyyy-MM-dd}";
                var time = $"{DateTime.Now:HH:mm:ss.fff}";
                var text = $"{date}|{time}|{eventDescription}";
                // The file is opened, appended and closed for each event, with lines shaped
                // yyyy-MM-dd|HH:mm:ss.fff|text.
                var file = new StreamWriter(logFileFullName, append: true, encoding: Encoding.UTF8);
                file.WriteLine(text);
                file.Dispose();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
