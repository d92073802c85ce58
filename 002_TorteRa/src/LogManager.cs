using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace TorteRa
{
    /// <summary>
    /// One log file per LogType and day, named after the server, the national host or Events, in
    /// the localLog folder, or by default in the plug-in's folder under Documents.
    /// </summary>
    class LogManager
    {
        private readonly string serverAddress;
        private readonly string nationalAddress;
        private string logPath;

        public LogManager(string serverAddress, string nationalAddress)
        {
            this.serverAddress = serverAddress;
            this.nationalAddress = nationalAddress;
            setUpLog();
        }

        public string getLogPath()
        {
            return logPath;
        }

        /// <summary>
        /// Reads localLog as GetApplicationOptions reads the options: from the per-user file when
        /// it exists, else from the executable's appSettings.
        /// </summary>
        public void setUpLog()
        {
            string localLog;
            string userConfig = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Domínio Web Plugin",
                "TorteRa",
                "TorteRa.exe.config");
            if (File.Exists(userConfig))
            {
                var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = userConfig }, ConfigurationUserLevel.None);
                localLog = config.AppSettings.Settings["localLog"]?.Value;
            }
            else
            {
                localLog = ConfigurationManager.AppSettings["localLog"];
            }
            logPath = string.IsNullOrWhiteSpace(localLog)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Domínio Web Plugin", "TorteRa")
                : localLog;
        }

        public void StartLog(TorteRa.LogType logType)
        {
            InsertLog(logType, string.Format("{0:HH:mm:ss} - Monitoring of {1} started.", DateTime.Now, logType == TorteRa.LogType.AWS ? serverAddress : nationalAddress));
        }

        public void InsertLog(TorteRa.LogType logType, string line)
        {
            string name = logType == TorteRa.LogType.AWS ? serverAddress : logType == TorteRa.LogType.LocalHost ? nationalAddress : "Events";
            Directory.CreateDirectory(logPath);
            File.AppendAllText(Path.Combine(logPath, string.Format("{0:yyyyMMdd}_{1}.log", DateTime.Now, name)), line + Environment.NewLine, Encoding.UTF8);
        }

        public void InsertIncidentLog(string line)
        {
            InsertLog(TorteRa.LogType.Events, line);
        }
    }
}
