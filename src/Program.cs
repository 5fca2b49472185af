/*
 * Starts the reports program. StartSession runs before the history report form is made, so the
 * culture and GlobalVars are already set when any report code runs, and only then are the visual
 * styles turned on and the form run.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Liabrary;

namespace Reports
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            StartSession();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RepHistoryData());
        }

        /// <summary>
        /// Sets a culture whose short date is dd/MM/yyyy, as the reports' date masks expect, and
        /// fills GlobalVars with the company and financial year that App.config names.
        /// </summary>
        internal static void StartSession()
        {
            CultureInfo culture = new CultureInfo("en-GB");
            // New threads take this default culture, and the next line sets the thread already
            // running, which goes on to run the forms.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;

            NameValueCollection settings = ConfigurationManager.AppSettings;
            GlobalVars.gcCompName = settings["CompName"];
            GlobalVars.gcCompAdd1 = settings["CompAdd1"];
            GlobalVars.gCurDatabase = settings["CurDatabase"];
            GlobalVars.gComDatabase = settings["ComDatabase"];
            // Both dates must be written as four-digit year, month and day joined by hyphens,
            // whatever the culture. A key that is missing or written another way throws here,
            // before any form opens.
            GlobalVars.FyStartDate = DateTime.ParseExact(settings["FyStartDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            GlobalVars.FyEndDate = DateTime.ParseExact(settings["FyEndDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
