/*
 * Main window of a device configurator. It holds the configuration object, the language resources
 * and a MainThread worker, and passes menu and button clicks on to them. Both sending and saving
 * first gather the form's data with Config.getDataFromForm, and a false result stops either one.
 * Configurations are written and read as binary-serialized ConfDataStorage objects. A loaded
 * object is first reattached to this form, then the form is cleared and filled again from it.
 * Closing is refused while closeBlock is set; otherwise the worker is stopped and the port closed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        public ConfDataStorage Config;
        public AppOptions myAppOptions;
        public CultureInfo ci;
        public ResourceManager rm;
        /// <summary>
        /// While true, Form1_FormClosing cancels every close request, including the one made by the
        /// Exit menu item.
        /// </summary>
        public bool closeBlock = false;
        /// <summary>
        /// Set when the COM window is opened; while it stays true, the connect menu item returns
        /// without opening another window.
        /// </summary>
        public bool Form2Open = false;
        public MainThread mainThread;

        public Form1()
        {
            InitializeComponent();
            // The storage object is tied to this form; openConfiguration ties a loaded copy to it
            // again through restoreFormContext.
            Config = new ConfDataStorage(this);
            myAppOptions = new AppOptions();
            ci = CultureInfo.CurrentUICulture;
            rm = new ResourceManager("WindowsApplication1.Language", Assembly.GetExecutingAssembly());
            // The status label starts as the localized DISCONNECTED text in red.
            toolStripStatusLabel2.Text = rm.GetString("DISCONNECTED", ci);
            toolStripStatusLabel2.ForeColor = Color.Red;
            mainThread = new MainThread(this);
        }

        public void nowaKonfiguracjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing starts from the form's top-level controls and reaches every nested control.
            // openConfiguration also runs this before filling the form.
            clearControls(Controls);
            // After clearing, both combo boxes go back to their first entry.
            comboBox2.SelectedIndex = 0;
            comboBox3.SelectedIndex = 0;
        }

        /// <summary>
        /// Walks the control tree depth first. It empties plain TextBoxes and unchecks any
        /// CheckBox, then recurses into each control's children, so boxes inside group boxes and
        /// panels are reached too.
        /// </summary>
        private void clearControls(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // the exact type: a NumericUpDown holds a TextBox of its own
                if (c.GetType() == typeof(TextBox))
                {
                    c.Text = "";
                }
                if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = false;
                }
                clearControls(c.Controls);
            }
        }

        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            // The five dependent controls follow checkBox23's state, enabled together or disabled
            // together.
            label9.Enabled = checkBox23.Checked;
            textBox11.Enabled = checkBox23.Checked;
            checkBox21.Enabled = checkBox23.Checked;
            checkBox22.Enabled = checkBox23.Checked;
            groupBox9.Enabled = checkBox23.Checked;
        }

        /// <summary>
        /// Remote slots 1-8 (checkBox33-40): green when a remote is stored, red when empty.
        /// </summary>
        public void updatePilotsStatus()
        {
            // Array order matches remote slots 1 to 8.
            CheckBox[] pilots = { checkBox33, checkBox34, checkBox35, checkBox36, checkBox37, checkBox38, checkBox39, checkBox40 };
            foreach (CheckBox pilot in pilots)
            {
                pilot.ForeColor = pilot.Checked ? Color.Green : Color.Red;
            }
        }

        private void polaczZUklademToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one COM window is opened at a time.
            if (Form2Open == true)
            {
                return;
            }
            Form2 COMWindow = new Form2(this);
            // The worker is given the window before it is shown.
            mainThread.setCOMWindowHandler(COMWindow);
            Form2Open = true;
            COMWindow.Show();
        }

        private void rozlaczToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainThread.breakConnectionWithSystem();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Sending starts only when getDataFromForm returns true.
            if (Config.getDataFromForm() == true)
            {
                mainThread.startSendingDataToSystem();
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            mainThread.startReceivingData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The decimal Value is cast to int, which drops any fractional part.
            mainThread.startPilotProg((int)numericUpDown1.Value);
        }

        private void zapiszKonfiguracjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    saveConfiguration(dialog.FileName);
                }
            }
        }

        public void saveConfiguration(string fileName)
        {
            // If getDataFromForm returns false, no file is created or overwritten. File.Create
            // replaces an existing file of the same name.
            if (Config.getDataFromForm() == true)
            {
                using (FileStream file = File.Create(fileName))
                {
                    new BinaryFormatter().Serialize(file, Config);
                }
            }
        }

        private void otworzKonfiguracjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    openConfiguration(dialog.FileName);
                }
            }
        }

        public void openConfiguration(string fileName)
        {
            ConfDataStorage opened;
            // Any failure while opening or deserializing shows the message under the localized
            // ERROR title. The current Config then stays in place.
            try
            {
                using (FileStream file = File.OpenRead(fileName))
                {
                    opened = (ConfDataStorage)new BinaryFormatter().Deserialize(file);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, rm.GetString("ERROR", ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The loaded object is reattached to this form before it replaces Config.
            opened.restoreFormContext(this);
            Config = opened;
            // putDataToForm only ever checks boxes, so the form is emptied first
            nowaKonfiguracjaToolStripMenuItem_Click(this, EventArgs.Empty);
            Config.putDataToForm();
        }

        /// <summary>
        /// The operator buttons put the operator's SMS centre number into textBox1: the Polish
        /// number under a Polish culture. radioButton6 (Other) leaves it for typing.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton chosen = (RadioButton)sender;
            // Switching operators also raises this handler for the button being unchecked.
            // Returning early means textBox1 is written once, by the newly checked button.
            if (chosen.Checked == false)
            {
                return;
            }
            // The check uses only the UI culture's language code; for example, pl-PL gives "pl"
            // and selects the PL_ numbers.
            bool polish = (ci.TwoLetterISOLanguageName == "pl");
            if (chosen == radioButton1)
            {
                textBox1.Text = polish ? Config.PL_CENTRUM_ORANGE : Config.CENTRUM_ORANGE;
            }
            if (chosen == radioButton2)
            {
                textBox1.Text = polish ? Config.PL_CENTRUM_ERA : Config.CENTRUM_ERA;
            }
            if (chosen == radioButton4)
            {
                textBox1.Text = polish ? Config.PL_CENTRUM_PLUS : Config.CENTRUM_PLUS;
            }
            if (chosen == radioButton5)
            {
                textBox1.Text = polish ? Config.PL_CENTRUM_PLAY : Config.CENTRUM_PLAY;
            }
        }

        private void zakonczToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A blocked close leaves the worker and port untouched.
            if (closeBlock == true)
            {
                e.Cancel = true;
                return;
            }
            // The worker is stopped first, then the port is closed.
            mainThread.stopThread();
            mainThread.closePort();
        }
    }
}
