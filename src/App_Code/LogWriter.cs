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
                string strFolder = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["LogFolder"]);
                Directory.CreateDirectory(strFolder);
                File.AppendAllText(Path.Combine(strFolder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " | " + strPage + " | " + strMethod + " | " + strMessage + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
