/*
 * Lists the serial ports found on the machine and hands the chosen name to the main window's
 * worker to open. Only when that call returns without an exception does it tell the worker to wait
 * for the device's connection; an exception is shown in a warning box and the window stays open.
 * Closing is cancelled while COMcloseBlock is set, and a finished close clears the main window's
 * Form2Open flag.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// The COM port window: opens the chosen port and starts the handshake with the device.
    /// </summary>
    public partial class Form2 : Form
    {
        public bool COMcloseBlock = false;
        private Form1 MainWindow;

        public Form2(Form1 mainWindow)
        {
            InitializeComponent();
            MainWindow = mainWindow;
            toolStripStatusLabel2.Text = MainWindow.rm.GetString("DISCONNECTED", MainWindow.ci);
            toolStripStatusLabel2.ForeColor = Color.Red;
            comboBox1.Items.AddRange(SerialPort.GetPortNames());
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                MainWindow.mainThread.openPort(comboBox1.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, MainWindow.rm.GetString("ERROR", MainWindow.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Leaving here keeps waitNowForConnection from running for a port that never
                // opened.
                return;
            }
            MainWindow.mainThread.waitNowForConnection();
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = COMcloseBlock;
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainWindow.Form2Open = false;
        }
    }
}
