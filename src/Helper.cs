/*
 * Static helpers for a fixed date text used as a database key, error entries in the Windows event
 * log, and opening the default mail client.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace BingDesktopChanger
{
    class Helper
    {
        public const string LOG_SOURCE = "Bing Image Retriever";

        internal static string DateToDbFormat(DateTime target)
        {
            // Month and day are written as two digits and joined to the year by hyphens.
            return target.ToString("yyyy-MM-dd");
        }

        internal static void LogException(Exception ex)
        {
            LogException(string.Empty, ex);
        }

        internal static void LogException(string message, Exception ex)
        {
            EventLog eventLog = new EventLog();
            eventLog.Source = LOG_SOURCE;
            // An empty message adds no extra entry; otherwise two entries are written, message
            // first.
            if (!string.IsNullOrEmpty(message))
            {
                eventLog.WriteEntry(message, EventLogEntryType.Error);
            }
            eventLog.WriteEntry(ex.Message, EventLogEntryType.Error);
        }

        internal static void OpenSendMailWindow()
        {
            String mailTo = "mailto:contact@example.com?subject=Bing On Desktop User Contact";
            Process.Start(mailTo);
        }
    }
}
