/*
 * Shows a settings dialog that reads the current configuration into its controls and writes them
 * back to the Settings section of an INI file. Load fills the serial-port, screen and reader-type
 * lists and translates the captions using the language field. Shown then reloads the configuration
 * and selects the stored values, which needs those lists to exist first. Clicking OK writes the
 * controls to the file, saves it and has the configuration re-read it. Language and alternative
 * action are stored by index into two parallel lists, so their combo items must keep the same
 * order as those lists.
 */
using Fentevo.FentevoLib.Translations;
using FentevoHardware;
using Nini.Ini;
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;

namespace Fentevo.Lunch.Client.Win
{
    public partial class FrmConfiguration : Form
    {
        public FrmConfiguration()
        {
            InitializeComponent();
        }

        private void btnConfirmConfiguration_Click(object sender, EventArgs e)
        {
            IniDocument iniFile = new IniDocument();

            // Loading an existing file keeps any keys this form does not write; a new document
            // gets an empty Settings section so the Set calls below have somewhere to go.
            if (System.IO.File.Exists(AppLogic.Configuration.iniFile))
                iniFile.Load(AppLogic.Configuration.iniFile);
            else
            {
                IniSection settings = new IniSection("Settings");
                iniFile.Sections.Add(settings);
            }

            iniFile.Sections["Settings"].Set("host", this.tbxConfigurationHost.Text);
            iniFile.Sections["Settings"].Set("port", this.tbxConfigurationPort.Text);
            iniFile.Sections["Settings"].Set("username", this.tbxConfigurationUsername.Text);
            // The stored value is whatever the repository call returns for the typed password, not
            // the plain text.
            iniFile.Sections["Settings"].Set("password", AppLogic.Repository.EncryptAndSetPassword(this.tbxConfigurationPassword.Text));
            iniFile.Sections["Settings"].Set("readerPort", this.cbbReaderPort.Text);
            // The box holds seconds and the file holds milliseconds, so 5 is saved as "5000".
            iniFile.Sections["Settings"].Set("userShowingTime", (this.nudUserShowingTime.Value * 1000).ToString());
            iniFile.Sections["Settings"].Set("ExitCode", this.tbxExitCode.Text);
            iniFile.Sections["Settings"].Set("ForSmallerScreen",this.chbForSmallerScreen.Checked.ToString());
            iniFile.Sections["Settings"].Set("DisplayScreen",this.cbbScreenSelection.Text);

            // With no selection the key is left untouched, so a loaded file keeps its previous
            // language.
            if (cbbLanguage.SelectedIndex >= 0)
            {
                // The combo items English, Slovenski, Hrvatski and Srpski line up with the
                // languages list, so index 1 stores "sl".
                iniFile.Sections["Settings"].Set("Language", languages[cbbLanguage.SelectedIndex]);
            }

            if (cbAlternativeAction.SelectedIndex >= 0)
            {
                // Items are translated captions, but the index maps back to the untranslated name;
                // index 0 stores "Popup" whatever the language.
                iniFile.Sections["Settings"].Set("AlternativeAction", alternativeActions[cbAlternativeAction.SelectedIndex]);
            }
            
            iniFile.Sections["Settings"].Set("FontSize", nudFontSize.Value.ToString());
            // The same box serves as COM port and controller IP, so its text goes to both
            // readerPort and readerTCPHost.
            iniFile.Sections["Settings"].Set("readerTCPHost", this.cbbReaderPort.Text);
            iniFile.Sections["Settings"].Set("readerTCPPort", nudTCPPort.Value.ToString());
            iniFile.Sections["Settings"].Set("readerType", this.cboReaderType.Text);
            iniFile.Sections["Settings"].Set("directNetController", this.chbDirectNetCtrl.Checked.ToString());
            iniFile.Sections["Settings"].Set("readerAddress", this.nudControlerAddress.Value.ToString());

            // The Click handler runs before the OK DialogResult closes the form, so the file is
            // written first.
            iniFile.Save(AppLogic.Configuration.iniFile);

            //ping the configuration so it re-reads it from ini
            AppLogic.Configuration.Configure(Array.Empty<string>());
        }

        private void tbxConfigurationHost_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void Configuration_Shown(object sender, EventArgs e)
        {
            // Re-reads the file so the controls show what is stored now, including changes saved
            // by an earlier OK.
            AppLogic.Configuration.Configure(Array.Empty<string>());
            tbxConfigurationHost.Text = AppLogic.Configuration.codeksHost;
            tbxConfigurationPort.Text = AppLogic.Configuration.codeksPort.ToString();
            tbxConfigurationUsername.Text = AppLogic.Configuration.codeksUser;
            tbxConfigurationPassword.Text = AppLogic.Configuration.codeksPass;
            cbbReaderPort.Text = AppLogic.Configuration.cardReaderPort;
            // Milliseconds back to seconds: 5000 becomes 5; a NumericUpDown throws if given a
            // value outside its Minimum and Maximum, here 1 to 30.
            nudUserShowingTime.Value = AppLogic.Configuration.UserShowingTime / 1000;
            tbxExitCode.Text = AppLogic.Configuration.ExitCode;
            chbForSmallerScreen.Checked = AppLogic.Configuration.ForSmallerScreen;
            // Overwrites the port text set a few lines above, so the box shows the host value.
            cbbReaderPort.Text = AppLogic.Configuration.cardReaderHost;
            nudTCPPort.Value = AppLogic.Configuration.cardReaderTCPPort;
            // Setting Text on a drop-down list selects the item whose string matches; the items
            // are the enum values added in Load, and the selection change fires the handler that
            // toggles the network fields.
            cboReaderType.Text = AppLogic.Configuration.cardReaderType.ToString();
            chbDirectNetCtrl.Checked = AppLogic.Configuration.isDirectNetController;
            nudControlerAddress.Value = AppLogic.Configuration.cardReaderAddress;
            cbbScreenSelection.Text = AppLogic.Configuration.screenDeviceName;
            cbAlternativeAction.Text = AppLogic.Configuration.action.ToString();
            nudFontSize.Value = AppLogic.Configuration.FontSize;

            // An unknown code gives -1, which clears the selection; saving then skips the Language
            // key.
            var languageIndex = languages.IndexOf(AppLogic.Configuration.language);
            cbbLanguage.SelectedIndex = languageIndex;

            // Assigning the index after the Text makes the untranslated action name decide the
            // selection, since the items themselves are translated.
            var alternativeActionIndex = alternativeActions.IndexOf(AppLogic.Configuration.action.ToString());
            cbAlternativeAction.SelectedIndex = alternativeActionIndex;
        }

        private void Configuration_Load(object sender, EventArgs e)
        {
            // Names are sorted so the list order does not depend on the order the system reports
            // them; the first one is preselected and later replaced in Shown.
            string[] ports = SerialPort.GetPortNames();
            if (ports != null && ports.Length > 0)
            {
                ports = ports.OrderBy(sp => sp).ToArray();
            }

            foreach (string port in ports)
            {
                this.cbbReaderPort.Items.Add(port);
            }

            if (this.cbbReaderPort.Items.Count > 0)
                this.cbbReaderPort.SelectedIndex = 0;

            // Each display's device name is listed; the chosen text is saved as DisplayScreen.
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                this.cbbScreenSelection.Items.Add(screen.DeviceName);
            }

            if (this.cbbScreenSelection.Items.Count > 0)
            {
                this.cbbScreenSelection.SelectedIndex = 0;
            }

            // The enum values themselves are the items, which lets the type handler cast
            // SelectedItem straight back to ControllerType.
            this.cboReaderType.Items.Clear();
            this.cboReaderType.Items.Add(ControllerType.RT_NETCTRL);
            this.cboReaderType.Items.Add(ControllerType.RT_COMPORT);
            this.cboReaderType.Items.Add(ControllerType.None);

            // Runs in Load, so the alternative-action items exist before Shown selects one by
            // index.
            this.TranslateKeywords();
        }

        private void cboReaderType_SelectedValueChanged(object sender, EventArgs e)
        {
            // A COM reader limits the port box to the listed serial ports; other types allow free
            // text such as an IP address.
            bool isCom = (ControllerType)this.cboReaderType.SelectedItem == ControllerType.RT_COMPORT;
            if (isCom)
                this.cbbReaderPort.DropDownStyle = ComboBoxStyle.DropDownList;
            else
                this.cbbReaderPort.DropDownStyle = ComboBoxStyle.DropDown;

            // Address, TCP port and the own-network option are shown for reader types other than
            // COM.
            this.nudControlerAddress.Visible = !isCom;
            this.nudTCPPort.Visible = !isCom;
            this.chbDirectNetCtrl.Visible = !isCom;
        }

        /// <summary>
        /// Each call passes a translation key, an English text and the language field, which a
        /// caller can set before the form loads.
        /// </summary>
        private void TranslateKeywords()
        {
            this.Text = TranslationManager.Translate("lunch_configuration", "Configuration", language);
            this.gbxProgramSettings.Text = TranslationManager.Translate("takit_program_settings", "Program settings", language);
            this.gbxConnectionDetails.Text = TranslationManager.Translate("lunch_connection_settings", "Connection settings", language);
            this.gbxControllerSettings.Text = TranslationManager.Translate("blk_controller", "Controller", language);

            this.lblConfigurationHost.Text = TranslationManager.Translate("mm_hostname", "Hostname", language);
            this.lblConfigurationPort.Text = TranslationManager.Translate("takit_communication_comport", "Port", language);
            this.lblConfigurationUsername.Text = TranslationManager.Translate("mm_username", "Username", language);
            this.lblConfigurationPassword.Text = TranslationManager.Translate("mm_password", "Password", language);
            this.lblLanguage.Text = TranslationManager.Translate("takit_language", "Language", language);
            this.lblReaderType.Text = TranslationManager.Translate("blk_reader_type", "Reader type", language);
            this.lblUserShowingTime.Text = TranslationManager.Translate("lunch_user_shown_for", "User shown for", language);
            this.lblReaderSeconds.Text = TranslationManager.Translate("lunch_seconds", "seconds", language);
            this.lblExitCode.Text = TranslationManager.Translate("lunch_lunch_exit_code", "Program exit code", language);
            this.lblScreenSelection.Text = TranslationManager.Translate("hw_display", "Display", language);
            this.chbForSmallerScreen.Text = TranslationManager.Translate("lunch_show_on_smaller_screen", "Show on smaller screen", language);
            this.lblAlternateAction.Text = TranslationManager.Translate("ac_alternative_action", "Alternative action", language);
            this.lblFontSize.Text = TranslationManager.Translate("lunch_font_size", "Font size", language);
            // Cleared and re-added in the order of alternativeActions, so an index means the same
            // action in both.
            cbAlternativeAction.Items.Clear();
            cbAlternativeAction.Items.Add(TranslationManager.Translate("lunch_pop_up_window", "Pop-up window", language));
            cbAlternativeAction.Items.Add(TranslationManager.Translate("mm_none", "None", language));

            this.btnConfigurationExit.Text = TranslationManager.Translate("mm_cancel", "Cancel", language);
            this.chbDirectNetCtrl.Text = TranslationManager.Translate("lunch_controller_with_own_network", "Controller with own network", language);
        }
    }
}
