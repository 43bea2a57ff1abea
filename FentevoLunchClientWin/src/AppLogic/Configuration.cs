/*
 * Holds the client's settings as static fields that start with built-in defaults and are
 * overwritten from an INI file. Configure must run first: it works out the per-instance data
 * folder and the INI path, then reads the Settings, RESTClient and Preferances sections into the
 * fields, clamping or defaulting bad values. UpdateINIConfiguration later writes only the
 * Preferances values back to the same file. CreateLogConfig uses the data folder that Configure
 * computed to write a log4net configuration file.
 */
using Nini.Ini;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Versioning;

namespace Fentevo.Lunch.Client.Win.AppLogic
{
    public class Configuration
    {
        #region private vars & enums

        /// <summary>
        /// The numeric values 0, 1 and 2 are what the INI stores for LoginMode, so reordering these
        /// members changes the meaning of existing files.
        /// </summary>
        public enum LoginModes { User, Cook, UserAndCook };
        /// <summary>
        /// Read from the INI by Enum.TryParse, so either the name or its number is accepted.
        /// </summary>
        public enum AlternativeActions { Popup, None };
        #endregion

        internal static string codeksHost = "http://localhost";
        internal static int codeksPort = 9090;
        internal static int restCallTimeout = 2000;
        internal static int restCallLongTimeout = 6000;
        /// <summary>
        /// Kept within 1 to 10 by Configure.
        /// </summary>
        internal static int restCallRepeat = 3;
        /// <summary>
        /// Configure replaces this with one and a half times restCallTimeout.
        /// </summary>
        internal static int backgroundWorkerTimeout = 3000;
        internal static string codeksUser = "admin";
        internal static string codeksPass = "admin";
        /// <summary>
        /// Configure resets this to 0 when a PlaceID is present but cannot be parsed.
        /// </summary>
        internal static int PlaceId = 0;
        internal static string PlaceName = "";
        internal static LoginModes LoginMode = LoginModes.UserAndCook;
        internal static bool AutomaticLogin = false;
        internal static String ExitCode = "0000";
        internal static bool RequireArrivalSchedule = false;
        internal static bool ForSmallerScreen = false;
        internal static bool ShowCurrentDay = false;
        internal static String language = "en";
        internal static AlternativeActions action = AlternativeActions.None;
        internal static int FontSize = 30;

        internal static string cardReaderPort = "COM5";
        internal static string cardReaderCommTransport = "Serial";
        internal static byte cardReaderAddress = 255;
        internal static string cardReaderHost = "";
        internal static ushort cardReaderTCPPort = 1001;

        internal static FentevoHardware.ControllerType cardReaderType = FentevoHardware.ControllerType.SIGNO5;
        internal static FentevoHardware.CardNumberLength cardNumberLength = FentevoHardware.CardNumberLength.CN_8BCD_Bytes;
        internal static bool isDirectNetController = true;
        internal static bool cardReaderInvertCard = true;

        internal static string screenDeviceName = "";
        internal static int UserShowingTime = 5000; ///< čakanje po prijavi v obliki
        internal static int[] updateHours = { 8, 16, 1 };
        internal static int UpdateUsersDataPeriod = 10;

        internal static List<DateTime> Holidays { get; set; }
        //nastavitve gospodarjenja menijev
        internal static string LunchInstanceFolder = "CodeksLunchClient";
        private static string iniFileName = "configuration.ini";
        internal static DateTime blockDays = DateTime.Now;
        internal static int numberOfBlockedkDays = 0;
        internal static int timeBeforeLunchBlock = 0;

        //nastavitve grafičnega dela aplikacije
        internal static int menuOptionFont = 16;
        internal static int intervalNameFontSize = 13;
        internal static int titleFontSize = 15;
        internal static int descriptionFontSize = 12;
        internal static int firstCookMenu = 50;
        internal static int firstCookMenuSmallScreen = 25;
        internal static int smallScreentitleFontSize = 7;
        internal static int panelPadding = 5;

        internal static Color SelectedMenuColor = Color.White;
        internal static Color UnSelectedMenuColor = Color.LightGray;
        internal static Color DayColor = Color.Black;
        internal static Color IntervalColor = Color.Gray;

        internal static Color StandardColor = Color.FromArgb(100, 100, 100);
        internal static Color WeekendDay = Color.FromArgb(150, 150, 150);
        internal static Color Holiday = Color.FromArgb(125, 100, 100);
        internal static Color DefaultUserMealColor = Color.FromArgb(100, 100, 100);
        internal static Color SelfPayMealColor = Color.FromArgb(149, 147, 0);

        internal static void Configure(string[] args)
        {
            // These overwrite the initializers of the same two fields each time Configure runs.
            UnSelectedMenuColor = Color.FromArgb(200, 173, 173);
            IntervalColor = Color.FromArgb(170, 170, 170);
            // Starts empty on every call; nothing in this method adds dates to it.
            Holidays = new List<DateTime>();
            foreach (var arg in args)
            {
                // Each occurrence appends again, so passing the flag twice gives
                // "CodeksLunchClient_2_2", and so does a second call to Configure, because the
                // field is static.
                if (arg == "-secondaryconfig")
                {
                    LunchInstanceFolder += "_2";
                }
            }
            // Each instance gets its own folder under the machine-wide application data folder,
            // holding its INI file and its Logs folder.
            LunchDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),"Fentevo", LunchInstanceFolder);
            LunchLogDir = Path.Combine(LunchDataDir, "Logs");

            iniFile = Path.Combine(LunchDataDir, iniFileName);
            clientIni = new IniDocument();
            clientIni.FileType = IniFileType.SambaStyle;

            // With no INI the user is told, the defaults stay in force and the method returns
            // normally; iniFile is still set, so later writes target this path.
            if (!File.Exists(iniFile))
            {
                System.Windows.Forms.MessageBox.Show("Lunch client še ni konfiguriran, \npotrebno je vpisati osnovne parametre.");
            }
            else
            {
                try
                { 
                    clientIni.Load(iniFile);

                    codeksHost = clientIni.Sections["Settings"].GetValue("host");
                    // TryParse writes 0 on failure, so the default 9090 is restored explicitly.
                    if (!Int32.TryParse(clientIni.Sections["Settings"].GetValue("port"), out codeksPort))
                        codeksPort = 9090;
                    codeksUser = clientIni.Sections["Settings"].GetValue("username");

                    cardReaderPort = clientIni.Sections["Settings"].GetValue("readerPort");
                    // Same as the port: a missing or bad value restores the default 5000.
                    if (!Int32.TryParse(clientIni.Sections["Settings"].GetValue("userShowingTime"), out UserShowingTime))
                        UserShowingTime = 5000;
                    ExitCode = clientIni.Sections["Settings"].GetValue("ExitCode");
                    cardReaderHost = clientIni.Sections["Settings"].GetValue("readerTCPHost");
                    if (!ushort.TryParse(clientIni.Sections["Settings"].GetValue("readerTCPPort"), out cardReaderTCPPort))
                        cardReaderTCPPort = 1001;
                    // A value that is missing or not a member name or number falls back to SIGNO5.
                    if (!Enum.TryParse<FentevoHardware.ControllerType>(clientIni.Sections["Settings"].GetValue("readerType"), out cardReaderType))
                        cardReaderType = FentevoHardware.ControllerType.SIGNO5;
                    if (clientIni.Sections["Settings"].Contains("directNetController"))
                        isDirectNetController = (string.Equals(clientIni.Sections["Settings"].GetValue("directNetController").ToUpper(),"TRUE"));
                    if (!byte.TryParse(clientIni.Sections["Settings"].GetValue("readerAddress"), out cardReaderAddress))
                        cardReaderAddress = 255;
                    screenDeviceName = clientIni.Sections["Settings"].GetValue("DisplayScreen");
                    if (clientIni.Sections["Settings"].Contains("Language"))
                        language = clientIni.Sections["Settings"].GetValue("Language");
                    // A missing or unknown value gives Popup, not the field's initial None.
                    if (!Enum.TryParse<AlternativeActions>(clientIni.Sections["Settings"].GetValue("AlternativeAction"), out action))
                        action = AlternativeActions.Popup;
                    // A failed parse writes 0, so the check below also turns an explicit 0 into
                    // 30.
                    Int32.TryParse(clientIni.Sections["Settings"].GetValue("FontSize"), out FontSize);
                    if (FontSize == 0)
                        FontSize = 30;
                    // When the key is absent the default of 10 stays.
                    if (clientIni.Sections["Settings"].Contains("UserDataRefreshPeriod"))
                        Int32.TryParse(clientIni.Sections["Settings"].GetValue("UserDataRefreshPeriod"), out UpdateUsersDataPeriod);
                    if (clientIni.Sections["RESTClient"] != null)
                    {
                        // When the section exists, each failed parse writes 0, and the range
                        // checks below turn that back into a default: for example 0 repeats
                        // becomes 3 and a 0 timeout becomes 2000.
                        Int32.TryParse(clientIni.Sections["RESTClient"].GetValue("timeout"), out restCallTimeout);
                        Int32.TryParse(clientIni.Sections["RESTClient"].GetValue("longTimeout"), out restCallLongTimeout);
                        Int32.TryParse(clientIni.Sections["RESTClient"].GetValue("repeat"), out restCallRepeat);
                    }
                    // The checks run even without a RESTClient section; the initial values already
                    // lie within these ranges.
                    if ((restCallRepeat < 1) || (restCallRepeat > 10))
                        restCallRepeat = 3;
                    if ((restCallTimeout < 50) || (restCallTimeout > 15000))
                        restCallTimeout = 2000;
                    // Derived after the timeout has been clamped, so 2000 gives 3000, and an
                    // out-of-range 20000 first becomes 2000 and so also gives 3000.
                    backgroundWorkerTimeout = (int)(restCallTimeout * 1.5);
                    if ((restCallLongTimeout < 50) || (restCallLongTimeout > 30000))
                        restCallLongTimeout = 6000;
                    ForSmallerScreen = clientIni.Sections["Settings"].GetValue("ForSmallerScreen")?.Equals("True", StringComparison.OrdinalIgnoreCase) ?? false;

                    if (clientIni.Sections["Preferances"] != null)
                    {
                        Int32.TryParse(clientIni.Sections["Preferances"].GetValue("PlaceID"), out PlaceId);
                        PlaceName = (clientIni.Sections["Preferances"].GetValue("PlaceName"));
                        // A missing, bad or undefined value keeps the current mode.
                        int lm = (int)LoginMode;
                        if (!Int32.TryParse(clientIni.Sections["Preferances"].GetValue("LoginMode"), out lm) || !Enum.IsDefined(typeof(LoginModes), lm))
                            lm = (int)LoginMode;
                        LoginMode = ((LoginModes)lm);
                        // As with ForSmallerScreen, a missing AutomaticLogin key means false.
                        AutomaticLogin = (clientIni.Sections["Preferances"].GetValue("AutomaticLogin")?.Equals("True", StringComparison.OrdinalIgnoreCase) ?? false);
                    }
                    // The file holds the password in encrypted form; Repository.DecryptPassword
                    // turns it into the value kept in codeksPass, and UpdateINIConfiguration never
                    // writes it back.
                    string encryptedPass = (clientIni.Sections["Settings"].GetValue("password"));
                    codeksPass = Repository.DecryptPassword(encryptedPass);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

        }

        /// <summary>
        /// Needs Configure to have set iniFile. The file is loaded again from disk, so the other
        /// sections keep what is on disk, and only the four Preferances keys are replaced with the
        /// current static values.
        /// </summary>
        internal static void UpdateINIConfiguration()
        {
            IniDocument clientIni = new IniDocument();
            clientIni.FileType = IniFileType.SambaStyle;
            clientIni.Load(iniFile);
            // Adds the section when the file has none, so the Set calls below always find it.
            if (clientIni.Sections["Preferances"] == null)
            {
                IniSection ns = new IniSection("Preferances");
                clientIni.Sections.Add(ns);
            }
            clientIni.Sections["Preferances"].Set("PlaceID", PlaceId.ToString());
            clientIni.Sections["Preferances"].Set("PlaceName",PlaceName);
            // Written as the enum's number, which Configure reads back through Int32.TryParse and
            // Enum.IsDefined.
            clientIni.Sections["Preferances"].Set("LoginMode",((int)LoginMode).ToString());
            // bool.ToString gives "True" or "False", which the case-insensitive comparison in
            // Configure reads back correctly.
            clientIni.Sections["Preferances"].Set("AutomaticLogin", AutomaticLogin.ToString());
            clientIni.Save(iniFile);
        }

        /// <summary>
        /// Needs LunchDataDir from Configure. The template's file path points at
        /// LunchDataDir\Logs\LunchClient.log whatever logFile is, and log lines roll over by date
        /// and at 100MB.
        /// </summary>
        internal static void CreateLogConfig(string logFile)
        {
            string logTemplate = "  \r\n" +
                "    <log4net>\r\n" +
                "      <root>\r\n" +
                "        <level value=\"ALL\" />\r\n" +
                "        <appender-ref ref=\"LogFileAppender\" />\r\n" +
                "      </root>\r\n" +
                "\r\n" +
                "      <appender name=\"LogFileAppender\" type=\"log4net.Appender.RollingFileAppender\">\r\n" +
                "        <param name=\"File\" value=\"{LunchDataDir}\\Logs\\LunchClient.log\" />\r\n" +
                "        <appendToFile value=\"true\" />\r\n" +
                "        <rollingStyle value=\"Composite\" />\r\n" +
                "        <datePattern value=\"'_'yyyy-MM-dd'.log'\" />\r\n" +
                "        <maximumFileSize value=\"100MB\" />\r\n" +
                "        <layout type=\"log4net.Layout.PatternLayout\">\r\n" +
                "          <param name=\"Header\" value=\"[LunchClient logger started]&#xD;&#xA;\" />\r\n" +
                "          <param name=\"Footer\" value=\"[LunchClient logger finished]&#xD;&#xA;\" />\r\n" +
                "          <param name=\"ConversionPattern\" value=\"%date [%-4thread] %-5level: %logger: %message %n\" />\r\n" +
                "        </layout>\r\n" +
                "      </appender>\r\n" +
                "    </log4net>\r\n" +
                "            ";
            // Fills in the only placeholder with the instance folder, so each instance logs into
            // its own folder.
            logTemplate = logTemplate.Replace("{LunchDataDir}", LunchDataDir);
            if (!File.Exists(LunchDataDir))
            {
                // CreateDirectory makes the folder and any missing parents before the file is
                // written.
                System.IO.Directory.CreateDirectory(LunchDataDir);
            }
            // Replaces any existing content of logFile.
            System.IO.File.WriteAllText(logFile, logTemplate);
        }

        /// <summary>
        /// Set by Configure and kept after it; UpdateINIConfiguration loads its own local document
        /// instead.
        /// </summary>
        private static IniDocument clientIni = null;
        /// <summary>
        /// These three stay null until Configure has run.
        /// </summary>
        internal static string LunchDataDir;
        internal static string LunchLogDir;
        internal static string iniFile;
    }
}
