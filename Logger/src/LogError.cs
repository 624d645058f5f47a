using System;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Single shared instance that appends errors to App_Data/error.log under the application
    /// folder. Logging must never break the caller, so every failure here is swallowed.
    /// </summary>
    public class LogError
    {
        private static LogError instance = null;
        private static readonly object lockPad = new object();
        private LogError() { }
        public static LogError Get
        {
            get
            {
                lock (lockPad)
                {
                    if (instance == null)
                        instance = new LogError();
                    return instance;
                }
            }
        }

        public void Log(Exception exception, string message)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                Directory.CreateDirectory(folder);
                lock (lockPad)
                    File.AppendAllText(Path.Combine(folder, "error.log"), DateTime.Now.ToString("s") + " " + message + Environment.NewLine + exception + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
