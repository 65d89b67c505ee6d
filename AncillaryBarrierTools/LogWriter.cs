/*
 * Appends timestamped lines to one text file per day, named yyyy_MM_dd_log.txt, in the directory
 * of the executing assembly. The single shared instance writes a session header when it is
 * created. After that, each LogWrite reopens the day's file, filters by level and writes one line
 * through Log. Open and write failures are printed to the console rather than thrown.
 */
using System;
using System.IO;
using System.Reflection;

namespace AncillaryBarrierTools
{
    public class LogWriter
    {
        /// <summary>
        /// None and Statistic share the value 0, so the filter in LogWrite treats them the same.
        /// </summary>
        public enum logLevel
        {
            None = 0,
            Statistic = 0,
            Testing = 1,
            Debug = 2,
        }

        private StreamWriter w;
        private logLevel _logLevel;
        private static LogWriter singletonPoint;
        private static readonly object singletonLocker = new object();
        public static LogWriter SingletonPoint
        {
            get
            {
                // The lock keeps two first callers from making two loggers, each with its own
                // lock on the same file.
                lock (singletonLocker)
                {
                    if (singletonPoint == null)
                    {
                        singletonPoint = new LogWriter(logLevel.Debug);           // если включили его - будут писаться логи
                    }
                    return singletonPoint;
                }
            }
        }
        private string m_exePath = string.Empty;
        private object locker = new object();

        private LogWriter(logLevel level)
        {
            try
            {
                _logLevel = level;
                m_exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                using (w = File.AppendText(m_exePath + "\\" + DateTime.Now.ToString("yyyy_MM_dd") + "_log.txt"))
                {
                    w.Write("\r\n================================================================================\n");
                    w.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        public void LogWrite(logLevel lev, string logMessage)
        {
            lock (locker)
            {
                try
                {
                    // A message is written only when its level is at or below the configured one.
                    // With the Debug level set by SingletonPoint, levels 0, 1 and 2 all pass.
                    if (_logLevel >= lev)
                    {
                        // Reopening the file on each call picks up today's date, so a message
                        // written after midnight goes to a new file. The lock guards the shared
                        // field w.
                        using (w = File.AppendText(m_exePath + "\\" + DateTime.Now.ToString("yyyy_MM_dd") + "_log.txt"))
                        {
                            Log(logMessage, w);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        public void Log(string logMessage, TextWriter txtWriter)
        {
            try
            {
                // Each line puts the local time, to the millisecond, between '|  ' and '  |: ',
                // and the message follows. Log itself takes no lock.
                txtWriter.WriteLine("{0}", "|  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  |: " + logMessage);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }
}
