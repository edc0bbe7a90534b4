/*
 * Writes one timestamped, pipe-separated line per call to a daily log file. Any exception,
 * including a missing LogFolder setting or a denied write, is swallowed, so logging cannot break
 * the caller.
 */
using System;
using System.IO;
using System.Web.Hosting;
using System.Configuration;

namespace FT
{
    public class LogWriter
    {
        //Appends one line to LogFolder (web.config appSettings)\yyyyMMdd.log
        public static void WriteLog(string strPage, string strMethod, string strMessage)
        {
            try
            {
                DateTime dtNow = DateTime.Now;
                string strFolder = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["LogFolder"]);
                // Does nothing if the folder already exists.
                Directory.CreateDirectory(strFolder);
                // The line uses a 12-hour clock with AM/PM, then page, method and message.
                File.AppendAllText(Path.Combine(strFolder, dtNow.ToString("yyyyMMdd") + ".log"),
                    dtNow.ToString("dd-MMM-yyyy hh:mm:ss tt") + " | " + strPage + " | " + strMethod + " | " + strMessage + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
