/*
 * Shows a login dialog where the user picks a startup mode, a location and whether to log in
 * automatically. The constructor takes the location list and a language code, translates the
 * visible texts, preselects the mode stored in Configuration and binds the location list to its
 * combo box. On OK the choices are written back into Configuration and saved through
 * UpdateINIConfiguration. Cancel ends the whole application instead of only closing the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Fentevo.FentevoLib.Translations;
using Fentevo.Domain;
using Fentevo.Lunch.Client.Win.AppLogic;

namespace Fentevo.Lunch.Client.Win
{
    public partial class Login : Form
    {
        #region fields
        public int locationId = 0;
        public string locationName = "";
        public bool automaticLogin = false;
        public string language = "en";
        public List<Place> locations = new List<Place>();

        public delegate void CloseEvent();
        /// <summary>
        /// Callers can assign a handler here, but nothing in this class invokes it.
        /// </summary>
        public CloseEvent WindowClosed;
        #endregion fields

        #region constructor / destructor

        public Login(List<Place> places,string language)
        {
            InitializeComponent();
            this.locations = places;
            this.language = language;
            // Must run before SelectedIndex is set, because TranslateKeywords clears the
            // designer's mode items and adds three translated ones. Setting the index on an empty
            // list would throw.
            TranslateKeywords();
            // The stored LoginMode enum value is used directly as the item index, so the User,
            // Cook, Cook and user order in TranslateKeywords must match the enum's numeric values.
            cbbStartupType.SelectedIndex = (int)Configuration.LoginMode;
            cbbLocation.DataSource = this.locations;
            cbbLocation.DisplayMember = "Name";
            // With ValueMember set to Id, SelectedValue returns the chosen place's Id, which
            // btnLogin_Click casts to int.
            cbbLocation.ValueMember = "Id";
        }
        #endregion constructor / destructor

        #region event received methods

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void btnLogin_Click(object sender, System.EventArgs e)
        {
            Configuration.LoginMode = (Configuration.LoginModes)cbbStartupType.SelectedIndex;
            // With no places bound there is no SelectedValue to cast, so PlaceId keeps its
            // previous value. PlaceName is still taken from the combo's text.
            if (cbbLocation.Items.Count > 0)
                Configuration.PlaceId = (int)cbbLocation.SelectedValue;
            Configuration.PlaceName = cbbLocation.Text;
            Configuration.AutomaticLogin = chbAutomaticLogin.Checked;
            // Persists the values just assigned. The form then closes because the designer gives
            // btnLogin DialogResult.OK.
            Configuration.UpdateINIConfiguration();
        }

        private void Login_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion event received methods

        #region private methods
        private void TranslateKeywords()
        {
            this.Text = TranslationManager.Translate("mm_login", "Login", language);
            lblApplicationType.Text = TranslationManager.Translate("lunch_startup_type", "Startup type", language);
            lblLocation.Text = TranslationManager.Translate("mm_place", "Location", language);
            chbAutomaticLogin.Text = TranslationManager.Translate("lunch_automatic_start", "Automatic start", language);
            cbbStartupType.Items.Clear();
            cbbStartupType.Items.Add(TranslationManager.Translate("mm_user", "User", language));
            cbbStartupType.Items.Add(TranslationManager.Translate("lunch_cook", "Cook", language));
            cbbStartupType.Items.Add(TranslationManager.Translate("lunch_cook_and_user", "Cook and user", language));
            btnCancel.Text = TranslationManager.Translate("mm_cancel", "Cancel", language);
        }
        #endregion private methods
    }
}
