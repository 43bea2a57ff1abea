using Fentevo.FentevoLib.Logger;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Lunch.Client.Win.AppLogic;
using log4net.Config;
using System;
using System.IO;
using System.Windows.Forms;

namespace Fentevo.Lunch.Client.Win
{
    /// <summary>
    /// Startup order matters. Configuration must load before its data directory is read, and
    /// logging must be set up before the cache and the form start.
    /// </summary>
    internal static class Program
    {
        private static IMessageLog log = MessageLogFactory.GetMessageLogger();

        [STAThread]
        private static void Main(string[] args)
        {
            // First pass takes the logging setup from the application config, so that
            // Configuration.Configure can log.
            XmlConfigurator.Configure();
            Configuration.Configure(args);
            string logConfigPath = Path.Combine(Configuration.LunchDataDir, "LunchClientLogger.config");
            // On first run there is no logger config in the data directory, so a default one is
            // written there before it is loaded.
            if (!File.Exists(logConfigPath))
            {
                Configuration.CreateLogConfig(logConfigPath);
            }
            FileInfo configFile = new FileInfo(logConfigPath);
            // Second pass replaces the earlier setup with the per-installation file.
            XmlConfigurator.Configure(configFile);
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.logINFO, "Program started", "");
            // The local cache has to be ready before MainForm is built, because the form reads
            // cached data.
            DomainCacheManager.Init(Configuration.LunchDataDir);
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.logINFO, "Local data cache started", "");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm(args);
            // Under Mono, Application.Exit called from a modal dialog (the exit pad, the login
            // dialog's Cancel) closes every form, but the quit message goes to the disposed dialog
            // and is lost, so Application.Run would wait for ever: the process ends instead once
            // the main window is gone.
            Application.Idle += (sender, e) =>
            {
                if (mainForm.IsDisposed)
                    Environment.Exit(0);
            };
            Application.Run(mainForm);
        }
    }
}
