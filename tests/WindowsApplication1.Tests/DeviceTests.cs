using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Stubs;
using Xunit;

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Connect, read, send, remote programming and disconnect through Form1, with the stand-in in
    /// stubs/ as the device.
    /// </summary>
    public class DeviceTests
    {
        private static readonly byte[] memory = Device.Instance.Memory;

        /// <summary>
        /// Opens the COM window from the menu and connects with its first listed port, COM1 here.
        /// It returns once the read that follows a connection has shown its success box.
        /// </summary>
        private static void connect(App app)
        {
            app.Do(f => f.polaczZUklademToolStripMenuItem.PerformClick());
            Form2 COMWindow = app.Get(f => Application.OpenForms.OfType<Form2>().Single());
            app.Do(f => COMWindow.button1.PerformClick());
            app.WaitForBox("SUCCESS", "THREAD_MESSAGE_8");
        }

        private static void put(string text, int address)
        {
            // Writes no terminating zero, so the bytes after the text must already be zero from
            // the clearing.
            Encoding.ASCII.GetBytes(text).CopyTo(memory, address);
        }

        private static string get(int address, int length)
        {
            return Encoding.ASCII.GetString(memory, address, length).TrimEnd('\0');
        }

        private static byte[] received()
        {
            // Locks the device as its Receive does, so the list is not copied while a byte is
            // being added.
            lock (Device.Instance) return Device.Instance.Received.ToArray();
        }

        [Fact]
        public void ConnectEndsConnectedAndReadsTheDevice()
        {
            Array.Clear(memory, 0, 1686);
            // Set before connecting, since the connection's own read must bring it into textBox2,
            // where the leading plus is dropped.
            put("+48111222333", 17);
            using (App app = new App())
            {
                connect(app);
                Assert.Equal(app.Message("SUCCESS") + ": " + app.Message("THREAD_MESSAGE_2"), app.Boxes().First());
                app.Do(f =>
                {
                    Assert.Equal(app.Message("CONNECTED"), f.toolStripStatusLabel2.Text);
                    Assert.Equal(Color.Green, f.toolStripStatusLabel2.ForeColor);
                    Assert.False(f.Form2Open);
                    Assert.Equal("48111222333", f.textBox2.Text);
                });
            }
        }

        [Fact]
        public void ReadPutsTheDeviceMemoryIntoTheForm()
        {
            Array.Clear(memory, 0, 1686);
            using (App app = new App())
            {
                connect(app);
                // Filled only after connecting, so the connection's read saw zeros and every value
                // below must come from button18's read.
                put("+491710760000", 0);
                put("+48111222333", 17);
                put("+48444555666", 68);
                put("*101#", 85);
                // From the asserts below: 5 and 10 at 102 and 103 tick checkBox2, 4, 5 and 7; 1 at
                // 104 ticks checkBox28 alone; 0x81 at 105 ticks checkBox9 and checkBox32.
                memory[102] = 5;
                memory[103] = 10;
                memory[104] = 1;
                memory[105] = 0x81;
                // Pairs are high byte first: 1, 44 is 1 × 256 + 44 = 300 for textBox8, and 0xff,
                // 0xff reads back as an empty textBox10 with checkBox22 off.
                memory[106] = 1; memory[107] = 44;
                memory[108] = 0xff; memory[109] = 0xff;
                memory[110] = 0; memory[111] = 5;
                memory[112] = 0; memory[113] = 2;
                memory[114] = 1;
                memory[115] = 128 | 16 | 1;
                memory[116] = 2;
                // Remote codes take 4 bytes each from 117, with slot n at 117 + 4 × (n − 1). So
                // 117 is slot 1 and 145 is slot 8, and checkBox33 and checkBox40 come out ticked
                // and green, while the empty slots, such as checkBox34's, are red.
                new byte[] { 1, 2, 3, 4 }.CopyTo(memory, 117);
                new byte[] { 0, 0, 0, 7 }.CopyTo(memory, 145);
                put("Alarm", 150);
                put("First text", 251);
                put("Last text", 1578);
                app.ClearBoxes();
                // checkBox1 is ticked before the read and expected off after it, proving the read
                // overwrites it.
                app.Do(f => { f.checkBox1.Checked = true; f.button18.PerformClick(); });
                app.WaitForBox("SUCCESS", "THREAD_MESSAGE_8");
                app.Do(f =>
                {
                    Assert.Equal("491710760000", f.textBox1.Text);
                    Assert.Equal("48111222333", f.textBox2.Text);
                    Assert.Equal("", f.textBox3.Text);
                    Assert.Equal("48444555666", f.textBox5.Text);
                    Assert.Equal("*101#", f.textBox11.Text);
                    Assert.True(f.checkBox23.Checked && f.groupBox9.Enabled);
                    Assert.Equal(new[] { false, true, false, true, true, false, true, false },
                        new[] { f.checkBox1, f.checkBox2, f.checkBox3, f.checkBox4, f.checkBox5, f.checkBox6, f.checkBox7, f.checkBox8 }.Select(c => c.Checked));
                    Assert.Equal(new[] { true, false, false, false }, new[] { f.checkBox28, f.checkBox29, f.checkBox30, f.checkBox31 }.Select(c => c.Checked));
                    Assert.Equal(new[] { true, false, false, false, false, false, false, true },
                        new[] { f.checkBox9, f.checkBox10, f.checkBox11, f.checkBox12, f.checkBox13, f.checkBox14, f.checkBox15, f.checkBox32 }.Select(c => c.Checked));
                    Assert.Equal("300", f.textBox8.Text);
                    Assert.Equal("", f.textBox10.Text);
                    Assert.False(f.checkBox22.Checked);
                    Assert.Equal("5", f.textBox9.Text);
                    Assert.True(f.checkBox21.Checked);
                    Assert.Equal("2", f.textBox23.Text);
                    Assert.True(f.checkBox27.Checked && f.checkBox26.Checked);
                    Assert.False(f.checkBox16.Checked || f.checkBox17.Checked || f.checkBox20.Checked);
                    Assert.Equal(3, f.comboBox3.SelectedIndex);
                    Assert.Equal(2, f.comboBox2.SelectedIndex);
                    Assert.Equal(new[] { true, false, false, false, false, false, false, true },
                        new[] { f.checkBox33, f.checkBox34, f.checkBox35, f.checkBox36, f.checkBox37, f.checkBox38, f.checkBox39, f.checkBox40 }.Select(c => c.Checked));
                    Assert.Equal(Color.Green, f.checkBox40.ForeColor);
                    Assert.Equal(Color.Red, f.checkBox34.ForeColor);
                    Assert.Equal("Alarm", f.textBox12.Text);
                    Assert.Equal("First text", f.textBox13.Text);
                    Assert.Equal("Last text", f.textBox28.Text);
                });
            }
        }

        [Fact]
        public void SendPutsTheFormIntoTheDeviceMemory()
        {
            Array.Clear(memory, 0, 1686);
            using (App app = new App())
            {
                connect(app);
                app.ClearBoxes();
                app.Do(f =>
                {
                    f.textBox1.Text = "48501200777";
                    f.textBox2.Text = "48111222333";
                    f.textBox11.Text = "*101#";
                    f.checkBox2.Checked = true;
                    f.checkBox5.Checked = true;
                    f.checkBox29.Checked = true;
                    f.checkBox32.Checked = true;
                    f.textBox8.Text = "300";
                    f.textBox9.Text = "5";
                    f.textBox10.Text = "";
                    f.checkBox22.Checked = false;
                    f.textBox23.Text = "2";
                    f.checkBox17.Checked = true;
                    f.comboBox3.SelectedIndex = 3;
                    f.comboBox2.SelectedIndex = 1;
                    f.textBox12.Text = "Alarm";
                    f.textBox28.Text = "Last text";
                    f.button12.PerformClick();
                });
                app.WaitForBox("SUCCESS", "THREAD_MESSAGE_6");
                // Numbers are stored with a leading plus in 17-byte fields from 0; textBox3's
                // field at 34 was never filled.
                Assert.Equal("+48501200777", get(0, 17));
                Assert.Equal("+48111222333", get(17, 17));
                Assert.Equal("", get(34, 17));
                Assert.Equal("*101#", get(85, 17));
                // 300 goes out as 1, 44, the empty textBox10 as 0xff, 0xff, and comboBox2's index
                // 1 as the byte at 116.
                Assert.Equal(new byte[] { 1, 2, 2, 128, 1, 44, 0xff, 0xff, 0, 5, 0, 2, 1, 128 | 4, 1 }, memory.Skip(102).Take(15));
                Assert.Equal("Alarm", get(150, 50));
                Assert.Equal("Last text", get(1578, 100));

                app.ClearBoxes();
                // Resetting the form before reading back shows that the values come from device
                // memory.
                app.Do(f => { f.nowaKonfiguracjaToolStripMenuItem.PerformClick(); f.button18.PerformClick(); });
                app.WaitForBox("SUCCESS", "THREAD_MESSAGE_8");
                app.Do(f =>
                {
                    Assert.Equal("48111222333", f.textBox2.Text);
                    Assert.Equal(3, f.comboBox3.SelectedIndex);
                    Assert.Equal("Last text", f.textBox28.Text);
                });

                // a checksum that the device refuses is an error, not a sent configuration
                app.ClearBoxes();
                // Under the device's own lock, Noise flips the lowest bit of the next payload byte
                // the device gets, the first byte of field 1. Its sum of fields 1 to 13 is then
                // one off the sent checksum, so it answers NAK and stores nothing, leaving the old
                // number at 17.
                lock (Device.Instance) Device.Instance.Noise = true;
                app.Do(f => { f.textBox2.Text = "48999888777"; f.button12.PerformClick(); });
                app.WaitForBox("ERROR", "THREAD_MESSAGE_5");
                Assert.DoesNotContain(app.Message("SUCCESS") + ": " + app.Message("THREAD_MESSAGE_6"), app.Boxes());
                Assert.Equal("+48111222333", get(17, 17));
                // Polled: the test waits for the status to turn to disconnected after the refusal.
                App.WaitFor(() => app.Get(f => f.toolStripStatusLabel2.Text) == app.Message("DISCONNECTED"), "Not connected");
            }
        }

        [Fact]
        public void ProgrammedRemoteReadsAsStored()
        {
            Array.Clear(memory, 0, 1686);
            using (App app = new App())
            {
                connect(app);
                app.ClearBoxes();
                // The device writes a random value of at least 1 for remote 3 at 117 + 4 × 2 =
                // 125, so at least one of those four bytes is nonzero.
                app.Do(f => { f.numericUpDown1.Value = 3; f.button1.PerformClick(); });
                App.WaitFor(() => memory.Skip(125).Take(4).Any(b => b != 0), "remote 3 in the device");
                app.Do(f => f.button18.PerformClick());
                app.WaitForBox("SUCCESS", "THREAD_MESSAGE_8");
                app.Do(f =>
                {
                    Assert.True(f.checkBox35.Checked);
                    Assert.Equal(Color.Green, f.checkBox35.ForeColor);
                    Assert.False(f.checkBox34.Checked);
                });
            }
        }

        [Fact]
        public void DisconnectSendsByte255AndShowsNotConnected()
        {
            using (App app = new App())
            {
                connect(app);
                // Cleared after connecting, so only what the disconnect writes remains.
                lock (Device.Instance) Device.Instance.Received.Clear();
                app.Do(f => f.rozlaczToolStripMenuItem.PerformClick());
                app.WaitForBox("SUCCESS", "THREAD_MESSAGE_10");
                Assert.Equal(new byte[] { 255 }, received());
                Assert.Equal(app.Message("DISCONNECTED"), app.Get(f => f.toolStripStatusLabel2.Text));
            }
        }

        [Fact]
        public void RequestsWhileNotConnectedAndAnUnknownPortAreRefused()
        {
            using (App app = new App())
            {
                // Send, read, remote programming and disconnect are each refused with their own
                // warning while nothing is connected.
                app.Do(f => f.button12.PerformClick());
                app.WaitForBox("WARNING", "THREAD_MESSAGE_14");
                app.Do(f => f.button18.PerformClick());
                app.WaitForBox("WARNING", "THREAD_MESSAGE_16");
                app.Do(f => f.button1.PerformClick());
                app.WaitForBox("WARNING", "THREAD_MESSAGE_9");
                app.Do(f => f.rozlaczToolStripMenuItem.PerformClick());
                app.WaitForBox("WARNING", "THREAD_MESSAGE_11");

                app.Do(f => f.polaczZUklademToolStripMenuItem.PerformClick());
                Form2 COMWindow = app.Get(f => Application.OpenForms.OfType<Form2>().Single());
                app.ClearBoxes();
                app.Do(f => { COMWindow.comboBox1.Text = "COM7"; COMWindow.button1.PerformClick(); });
                Assert.StartsWith(app.Message("ERROR") + ": ", app.Boxes().Single());
                Assert.True(app.Get(f => f.Form2Open));
                System.Threading.Thread.Sleep(500);
                Assert.Equal(app.Message("DISCONNECTED"), app.Get(f => f.toolStripStatusLabel2.Text));
                app.Do(f => COMWindow.Close());
            }
        }

        [Fact]
        public void WrongFormDataShowsAnErrorAndSendsNothing()
        {
            using (App app = new App())
            {
                connect(app);
                lock (Device.Instance) Device.Instance.Received.Clear();
                app.ClearBoxes();
                // A 51-character textBox12 is refused with exactly one box whose text is
                // CONF_DATA_1 alone.
                app.Do(f => { f.textBox12.Text = new string('x', 51); f.button12.PerformClick(); });
                Assert.Equal(new[] { app.Message("ERROR") + ": " + app.Message("CONF_DATA_1") }, app.Boxes());

                app.ClearBoxes();
                // A non-number in textBox8 gives the same message with more text after it, checked
                // only by its length.
                app.Do(f => { f.textBox12.Text = "Alarm"; f.textBox8.Text = "many"; f.button12.PerformClick(); });
                string box = app.Boxes().Single();
                Assert.StartsWith(app.Message("ERROR") + ": " + app.Message("CONF_DATA_1"), box);
                Assert.True(box.Length > (app.Message("ERROR") + ": " + app.Message("CONF_DATA_1")).Length);
                // Neither refused send wrote any byte to the device.
                Assert.Empty(received());
            }
        }
    }
}
