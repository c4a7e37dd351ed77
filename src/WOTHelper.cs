/*
 * Places the program's files in the folder of the running application: the settings file that
 * TankTypeDescription and Translations read, and the log that MessageQueue appends to.
 */
using System;
using System.IO;

namespace WOTStatistics.Core
{
    public static class WOTHelper
    {
        public static String GetSettingsFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml");
        }

        /// <summary>
        /// Appends the text as one line to log.txt, which is created when it is missing.
        /// </summary>
        public static void AddToLog(String value)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), value + Environment.NewLine);
        }
    }
}
