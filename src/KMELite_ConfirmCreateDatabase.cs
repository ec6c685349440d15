/*
 * Confirms creating a database and lets the user pick which audio file types to import, through
 * the static ShowDialog. An int bitmask presets five check boxes, and only a Yes answer writes the
 * boxes back into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalnodor
{
    public partial class KMELite_ConfirmCreateDatabase : Form
    {
        public KMELite_ConfirmCreateDatabase()
        {
            InitializeComponent();

            Text = Application.ProductName;

            this.pictIcon.Image = SystemIcons.Question.ToBitmap();
        }

        /// <summary>
        /// The mask is in-out; a declined dialog leaves it untouched and returns false.
        /// </summary>
        public static bool ShowDialog(string message, ref int mask) {
            using (KMELite_ConfirmCreateDatabase dlg = new KMELite_ConfirmCreateDatabase()) {
                dlg.lblCaution.Text = message;

                dlg.chkMp3.Checked = ((mask & ImportFileTypeMaskValue.Mp3) != 0);
                dlg.chkWma.Checked = ((mask & ImportFileTypeMaskValue.Wma) != 0);
                dlg.chkWav.Checked = ((mask & ImportFileTypeMaskValue.Wav) != 0);
                dlg.chkM4a.Checked = ((mask & ImportFileTypeMaskValue.M4a) != 0);
                dlg.chkFlac.Checked = ((mask & ImportFileTypeMaskValue.Flac) != 0);

                if (dlg.ShowDialog() == DialogResult.Yes) {
                    // The mask is rebuilt from scratch, so on Yes any bit outside these five types
                    // is cleared.
                    mask = (dlg.chkMp3.Checked ? ImportFileTypeMaskValue.Mp3 : 0)
                         | (dlg.chkWma.Checked ? ImportFileTypeMaskValue.Wma : 0)
                         | (dlg.chkWav.Checked ? ImportFileTypeMaskValue.Wav : 0)
                         | (dlg.chkM4a.Checked ? ImportFileTypeMaskValue.M4a : 0)
                         | (dlg.chkFlac.Checked ? ImportFileTypeMaskValue.Flac : 0);

                    return true;
                }

                return false;
            }
        }

        private void btnYes_Click(object sender, EventArgs e) {
            // Setting DialogResult closes the modal form; No, Escape or the close box yield Cancel
            // instead.
            this.DialogResult = DialogResult.Yes;
        }
    }
}
