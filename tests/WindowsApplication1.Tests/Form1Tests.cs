/*
 * Three xUnit tests drive Form1 through the App helper. Each test creates an App in a using block,
 * changes controls or fields inside app.Do, and reads results through app.Get or app.Form. They
 * check the start-up status text and connect-button colour, that the menu item resets a filled
 * form to its defaults, and that Close succeeds only once closeBlock is cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartShowsNotConnectedAndBlinksTheConnectButton()
        {
            using (App app = new App())
            {
                Assert.Equal(app.Message("DISCONNECTED"), app.Get(f => f.toolStripStatusLabel2.Text));
                // The button is expected to blink, so the test waits for red with WaitFor instead
                // of reading the colour once, which could catch the other phase.
                App.WaitFor(() => app.Get(f => f.toolStripButton1.BackColor) == Color.Red, "the red connect button");
            }
        }

        [Fact]
        public void NewConfigurationEmptiesAndUnchecksAFilledForm()
        {
            using (App app = new App())
            {
                app.Do(f =>
                {
                    f.textBox2.Text = "48111222333";
                    f.textBox28.Text = "last text";
                    f.checkBox5.Checked = true;
                    f.checkBox40.Checked = true;
                    f.checkBox23.Checked = true;
                    f.comboBox2.SelectedIndex = 2;
                    f.comboBox3.SelectedIndex = 3;
                    // The click runs in the same Do call as the edits, so the reset acts on the
                    // values just set.
                    f.nowaKonfiguracjaToolStripMenuItem.PerformClick();
                });
                app.Do(f =>
                {
                    Assert.Equal("", f.textBox2.Text);
                    Assert.Equal("", f.textBox28.Text);
                    // After the reset the numeric field reads "1" rather than empty, and both
                    // combo boxes return to index 0.
                    Assert.Equal("1", f.numericUpDown1.Text);
                    Assert.False(f.checkBox5.Checked);
                    Assert.False(f.checkBox40.Checked);
                    Assert.False(f.checkBox23.Checked);
                    Assert.Equal(0, f.comboBox2.SelectedIndex);
                    Assert.Equal(0, f.comboBox3.SelectedIndex);
                    Assert.False(f.textBox11.Enabled);
                    Assert.False(f.groupBox9.Enabled);
                });
            }
        }

        [Fact]
        public void ClosingIsRefusedWhileCloseBlockIsSet()
        {
            using (App app = new App())
            {
                app.Do(f => { f.closeBlock = true; f.Close(); });
                // With closeBlock set, Close leaves the form undisposed. Clearing the flag in the
                // next step lets Close dispose it.
                Assert.False(app.Get(f => f.IsDisposed));
                app.Do(f => { f.closeBlock = false; f.Close(); });
                Assert.True(app.Form.IsDisposed);
            }
        }
    }
}
