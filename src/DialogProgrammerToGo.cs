/*
 * Lists the programmer's programmer-to-go configuration as a hex dump, with a line saying whether
 * that mode is active. On load the form publishes itself through OpenForms.PTG, asks Program
 * whether the mode is active and queries the programmer for its configuration bytes. Closing the
 * form clears OpenForms.PTG again.
 */
#region

using System;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Norvador.PICkit3
{
    /// <summary>
    /// Shows whether the programmer holds a programmer-to-go configuration, and its bytes.
    /// </summary>
    public partial class DialogProgrammerToGo : Form
    {
        #region Constructors

        public DialogProgrammerToGo()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Events

        /// <summary>
        /// Publishes this instance through OpenForms.PTG until DialogProgrammerToGo_FormClosed.
        /// </summary>
        private void DialogProgrammerToGo_Load(object sender, EventArgs e)
        {
            OpenForms.PTG = this;
            ShowProgrammerToGo();
        }

        private void DialogProgrammerToGo_FormClosed(object sender, FormClosedEventArgs e)
        {
            OpenForms.PTG = null;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the configuration from the programmer; any failure is shown in place of it.
        /// </summary>
        private void ShowProgrammerToGo()
        {
            try
            {
                bool Active = Program.IsProgrammerToGoActive();
                byte[] Config = Program.PK3.QueryProgrammerToGo().ToByteArray();

                StringBuilder Text = new StringBuilder();
                // Each byte becomes two uppercase hex digits followed by a space, except every
                // sixteenth (i % 16 == 15), which ends its line with "\r\n". For example, 20 bytes
                // give one full line of 16 and a second line of 4 ending in a space.
                for (int i = 0; i < Config.Length; i++)
                {
                    Text.Append(Config[i].ToString("X2"));
                    Text.Append(((i % 16) == 15) ? "\r\n" : " ");
                }

                // Both controls are set only after both reads and the formatting succeed; any
                // exception instead leads to the catch, which overwrites both.
                labelState.Text = Active ? "Programmer-to-go is active." : "Programmer-to-go is not active.";
                textBoxConfig.Text = Text.ToString();
            }
            catch (Exception ex)
            {
                labelState.Text = "Could not read programmer-to-go: " + ex.Message;
                textBoxConfig.Text = "";
            }
        }

        #endregion
    }
}
