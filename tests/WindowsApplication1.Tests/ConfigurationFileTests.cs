/*
 * Checks Form1's configuration files and its SMS-centre buttons through a hosted window. A saved
 * form comes back after the form is reset. A file that is no configuration leaves both the Config
 * object and the fields as they were and gives one error box. The operator buttons fill textBox1
 * according to the culture set just before.
 */
using System.Globalization;
using System.IO;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Open and Save configuration and the SMS-centre operator buttons of Form1.
    /// </summary>
    public class ConfigurationFileTests
    {
        [Fact]
        public void SavedConfigurationComesBackAfterNewConfiguration()
        {
            string file = Path.GetTempFileName();
            using (App app = new App())
            {
                app.Do(f =>
                {
                    f.radioButton4.Checked = true;
                    f.textBox1.Text = "48600000000";
                    f.textBox2.Text = "48111222333";
                    f.textBox5.Text = "48444555666";
                    f.checkBox7.Checked = true;
                    f.textBox8.Text = "300";
                    f.textBox28.Text = "Last text";
                    f.comboBox3.SelectedIndex = 2;
                    f.saveConfiguration(file);
                    // The reset and the other operator button in between make sure the values
                    // checked below can only have come from the file.
                    f.nowaKonfiguracjaToolStripMenuItem.PerformClick();
                    f.radioButton6.Checked = true;
                    f.openConfiguration(file);
                });
                app.Do(f =>
                {
                    Assert.True(f.radioButton4.Checked);
                    Assert.Equal("48600000000", f.textBox1.Text);
                    Assert.Equal("48111222333", f.textBox2.Text);
                    Assert.Equal("48444555666", f.textBox5.Text);
                    Assert.True(f.checkBox7.Checked);
                    Assert.Equal("300", f.textBox8.Text);
                    Assert.Equal("Last text", f.textBox28.Text);
                    Assert.Equal(2, f.comboBox3.SelectedIndex);
                });
                // No box at all, so neither saving nor opening raised an error.
                Assert.Empty(app.Boxes());
            }
            File.Delete(file);
        }

        [Fact]
        public void OpeningAFileThatIsNotAConfigurationShowsAnErrorAndChangesNothing()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "not a configuration");
            using (App app = new App())
            {
                ConfDataStorage before = app.Get(f => f.Config);
                app.Do(f => { f.textBox2.Text = "48111222333"; f.openConfiguration(file); });
                // Exactly one box, captioned with the error title; its text is not checked.
                Assert.StartsWith(app.Message("ERROR") + ": ", Assert.Single(app.Boxes()));
                // Same reference: the failed open did not replace the Config object, not even with
                // an equal one.
                Assert.Same(before, app.Get(f => f.Config));
                Assert.Equal("48111222333", app.Get(f => f.textBox2.Text));
            }
            File.Delete(file);
        }

        [Fact]
        public void OperatorButtonsFillTheSmsCentreAfterTheCulture()
        {
            using (App app = new App())
            {
                app.Do(f => { f.ci = new CultureInfo("pl-PL"); f.radioButton1.Checked = true; });
                Assert.Equal("48501200777", app.Get(f => f.textBox1.Text));
                app.Do(f => { f.ci = new CultureInfo("en-GB"); f.radioButton2.Checked = true; });
                Assert.Equal("491722270000", app.Get(f => f.textBox1.Text));
                // radioButton6 leaves the number from the last button in place.
                app.Do(f => f.radioButton6.Checked = true);
                Assert.Equal("491722270000", app.Get(f => f.textBox1.Text));
            }
        }
    }
}
