/*
 * Drives the confirm dialog through TestFiles.Answer, which acts once the dialog is shown. The
 * tests check what ShowDialog returns and what it does to the ref mask.
 */
using System.Windows.Forms;
using Xunit;

namespace Zalnodor.Tests
{
    public class DialogTests
    {
        [Fact]
        public void YesReturnsTrueWithTheMaskRebuiltFromTheBoxes()
        {
            // 0x40 matches none of the boxes the test touches, and after yes the mask is rebuilt
            // from the checked boxes, M4a and Flac, so that bit is expected to be gone.
            int mask = ImportFileTypeMaskValue.Wma | ImportFileTypeMaskValue.M4a | 0x40;
            TestFiles.Answer(dialog =>
            {
                ((CheckBox)dialog.Controls["chkWma"]).Checked = false;
                ((CheckBox)dialog.Controls["chkFlac"]).Checked = true;
                dialog.AcceptButton.PerformClick();
            });
            Assert.True(KMELite_ConfirmCreateDatabase.ShowDialog("Create?", ref mask));
            Assert.Equal(ImportFileTypeMaskValue.M4a | ImportFileTypeMaskValue.Flac, mask);
        }

        [Fact]
        public void NoReturnsFalseAndLeavesTheMask()
        {
            int mask = ImportFileTypeMaskValue.Mp3 | ImportFileTypeMaskValue.Wav;
            TestFiles.Answer(dialog =>
            {
                // The prompt is expected in lblCaution, and each box is expected to start checked
                // exactly when its bit is in the mask.
                Assert.Equal("Create?", dialog.Controls["lblCaution"].Text);
                Assert.True(((CheckBox)dialog.Controls["chkMp3"]).Checked);
                Assert.False(((CheckBox)dialog.Controls["chkWma"]).Checked);
                ((CheckBox)dialog.Controls["chkMp3"]).Checked = false;
                dialog.CancelButton.PerformClick();
            });
            Assert.False(KMELite_ConfirmCreateDatabase.ShowDialog("Create?", ref mask));
            Assert.Equal(ImportFileTypeMaskValue.Mp3 | ImportFileTypeMaskValue.Wav, mask);
        }
    }
}
