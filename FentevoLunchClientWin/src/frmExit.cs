/*
 * A numeric keypad builds a masked code in tbxExitCode, and the whole application exits as soon as
 * the typed text equals the configured exit code. Each key press resets an idle clock. A
 * one-second timer closes the form once five seconds pass without input.
 */
using Fentevo.FentevoLib.Translations;
using Fentevo.Lunch.Client.Win.AppLogic;

namespace Fentevo.Lunch.Client.Win
{
    public partial class frmExit : Form
    {
        string ExitCode = "";
        public string language = "en";

        private DateTime ExitFormClose = DateTime.MinValue;

        public frmExit()
        {
            InitializeComponent();
            // The code is read once, here. If it is empty, no input can trigger the exit.
            this.ExitCode = Configuration.ExitCode;
        }

        private void btnNumber_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;

            _ = int.TryParse(button.Text, out int value);

            // value is the parsed digit 0 to 9, appended as its text.
            tbxExitCode.Text += value;

            ExitFormClose = DateTime.Now;
        }

        private void btnRemoveCode_Click(object sender, EventArgs e)
        {
            string code = tbxExitCode.Text;

            // On an empty box backspace changes nothing, but it still counts as activity below.
            if (code.Length > 0)
            {
                code = code.Remove(code.Length - 1, 1);
                tbxExitCode.Text = code;
            }
            ExitFormClose = DateTime.Now;
        }

        private void frmExit_Load(object sender, EventArgs e)
        {
            TranslateKeyword();

            ExitFormClose = DateTime.Now;
            tmrExitFromClosing.Start();
        }

        private void tmrExitFromClosing_Tick(object sender, EventArgs e)
        {
            TimeSpan timeFromLastKeyboardClick = DateTime.Now - ExitFormClose;

            // Seconds is the seconds component of the span, so val drops below zero when it
            // reaches 5.
            int val = 4 - timeFromLastKeyboardClick.Seconds;

            if (val < 0)
            {
                Close();
            }
        }

        private void tbxExitCode_TextChanged(object sender, EventArgs e)
        {
            if (!ExitCode.Equals(""))
            {
                if (!tbxExitCode.Text.Equals(""))
                {
                    // This is checked after every keystroke as an exact match, so a code of 1234
                    // fires on its fourth digit. Extra digits must be backspaced before the code
                    // can match.
                    if (ExitCode.Equals(tbxExitCode.Text))
                    {
                      Application.Exit();
                    }
                }
            }
        }

        private void TranslateKeyword()
        {
            Text = TranslationManager.Translate("mm_exit", "Exit", language);
        }
    }
}
