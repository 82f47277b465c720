/*
 * Holds the settings of a device configuration form and moves them between the form, byte buffers
 * for the device and saved fields. getDataFromForm reads Form1's controls into public fields,
 * packing bit masks, 16-bit limits, config bytes, a language byte and three 512-byte text pages
 * for sending. putDataToForm writes stored fields back into the same controls. parseDataToForm
 * switches to the form's UI thread and decodes receive_buffer straight into the controls. The
 * class is Serializable, but the form reference is excluded, so restoreFormContext must re-attach
 * a Form1 after deserialization before any other method that touches the form runs.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace WindowsApplication1
{
    [Serializable()]
    public class ConfDataStorage
    {
        public String CENTRUM_ORANGE = "491710760000";
        public String CENTRUM_ERA = "491722270000";
        public String CENTRUM_PLUS = "491770610000";
        public String CENTRUM_PLAY = "491760000443";

        public String PL_CENTRUM_ORANGE = "48501200777";
        public String PL_CENTRUM_ERA = "48602951111";
        public String PL_CENTRUM_PLUS = "48601000310";
        public String PL_CENTRUM_PLAY = "48790998250";

        /// <summary>
        /// Excluded from serialization, so after deserialization this is null until
        /// restoreFormContext sets it; every other method dereferences it without a check and would
        /// throw NullReferenceException.
        /// </summary>
        [NonSerialized]
        private Form1 GUI;

        //zakladka ustawienia
        public String nr_centrum;
        /// <summary>
        /// 0 means no station selected; getDataFromForm stores 1, 2, 4, 5 or 6 to match
        /// radioButton1, 2, 4, 5 and 6, and putDataToForm maps the same numbers back, so there is
        /// no value 3.
        /// </summary>
        public int nr_centrum_zaznacz = 0;

        /// <summary>
        /// Each number is either empty or "+" followed by the text box contents; putDataToForm
        /// strips the first character unconditionally, so any value stored here must keep that
        /// prefix (textBox2 "48123" becomes "+48123" and goes back as "48123").
        /// </summary>
        public String nr_1;
        public String nr_2;
        public String nr_3;
        public String nr_4;

        /// <summary>
        /// Elements are 0 or 1 from Convert.ToInt32(bool); putDataToForm only checks a box when its
        /// element is 1 and never unchecks one, so the form should start cleared.
        /// </summary>
        public Int32[] m_RING = new Int32[4];
        public Int32[] m_SMS = new Int32[4];
        public Int32[] m_INPUTS = new Int32[8];

        /// <summary>
        /// Mirrors checkBox16 and checkBox17, which are also stored as bits 2 and 4 of
        /// bajty_configu_do_wyslania[0].
        /// </summary>
        public Int32[] WyjściaNaStałe = new Int32[2];

        public Int32[] WyjściaAutomatyczne = new Int32[2];
        public String WyjściaAutomatyczne_0;
        public String WyjściaAutomatyczne_1;

        /// <summary>
        /// Index 0, 1 and 2 hold the states of checkBox23, checkBox21 and checkBox22 in that order.
        /// </summary>
        public Int32[] InfoStanKontaUstaw = new Int32[3];
        public Int32[] StanKontaIl = new Int32[2];

        public String nr_BadanieStanuKonta;

        /// <summary>
        /// Same state as bit 8 of bajty_configu_do_wyslania[0]; both come from checkBox20.
        /// </summary>
        public Int32 echo;

        public Int32 limitSMS;

        /// <summary>
        /// 0xffff (65535) marks a disabled counter; putDataToForm shows any value of 65000 or more
        /// as an empty text box.
        /// </summary>
        public Int32 infoAfterSMSCount;
        public Int32 inforAfterDayCount;

        //zakladka display texts
        public string naglowek ;
        public string s0 ;
        public string s1 ;
        public string s2 ;
        public string s3 ;
        public string s4  ;
        public string s5;
        public string s6 ;
        public string s7 ;
        public string s8 ;
        public string s9;
        public string s10 ;
        public string s11 ;
        public string s12 ;
        public string s13 ;

        //dane do wyslania na urzadzenie

        public Byte[] maski_do_wyslania = new Byte[4];
        /// <summary>
        /// Index 0 comes from textBox10, 1 from textBox8 (20 when empty), 2 from textBox9 and 3
        /// from textBox23 (1 when empty); empty 0 and 2 become 0xffff, and Convert.ToUInt16 throws
        /// on text that is not a number from 0 to 65535.
        /// </summary>
        public UInt16[] limits_do_wyslania = new UInt16[4];
        /// <summary>
        /// Byte 0 bits: 1 checkBox27, 2 checkBox16, 4 checkBox17, 8 checkBox20, 16 checkBox26, 32
        /// immobiliser type 1, 128 types 2 and 3; byte 1 bit 1 marks type 3.
        /// </summary>
        public Byte[] bajty_configu_do_wyslania = new Byte[2];
        /// <summary>
        /// Single byte holding comboBox2's selected index, or 0 when nothing is selected.
        /// </summary>
        public Byte[] jezyk_do_wyslania = new Byte[1];
        /// <summary>
        /// Each page has five text slots starting at offsets 0, 101, 202, 303 and 404; the pages
        /// are zeroed before filling, so bytes after a shorter text stay 0.
        /// </summary>
        public Byte[] page0 = new Byte[512];
        public Byte[] page1 = new Byte[512];
        public Byte[] page2 = new Byte[512];

        /// <summary>
        /// Only read in this class, by changeFormFromOtherThread, which uses offsets 0 to 1677.
        /// </summary>
        public Byte[] receive_buffer = new Byte[6000];

        /// <summary>
        /// comboBox3 index from 0 to 3, with no selection (-1) stored as 0; it picks which
        /// immobiliser bits are set in the config bytes.
        /// </summary>
        public int immobiliserType;



        public ConfDataStorage(Form1 mainWindow)
        {
            this.GUI = mainWindow;
        }

        /// <summary>
        /// The only check is that the header text in textBox12 is at most 50 characters, the same
        /// 50 bytes that changeFormFromOtherThread reads back for it; a failure shows a localized
        /// warning and returns false.
        /// </summary>
        public Boolean checkDataOnForm()
        {
            if (GUI.textBox12.Text.Length > 50)
            {
                MessageBox.Show(GUI.rm.GetString("CONF_DATA_1", GUI.ci), GUI.rm.GetString("ERROR", GUI.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs checkDataOnForm first, then copies every control into the fields inside one try
        /// block. Any exception (bad number, oversized text) shows a warning and returns false, and
        /// fields assigned before the failing step keep their new values.
        /// </summary>
        public Boolean getDataFromForm()
        {
            if (checkDataOnForm() == false)
            {
                return false;
            }
            try
            {
                // If several buttons are checked, the last test wins; if none is checked, the
                // previous value is kept rather than reset.
                if (GUI.radioButton1.Checked == true)
                {
                    nr_centrum_zaznacz = 1;
                }
                if (GUI.radioButton2.Checked == true)
                {
                    nr_centrum_zaznacz = 2;
                }
                if (GUI.radioButton4.Checked == true)
                {
                    nr_centrum_zaznacz = 4;
                }
                if (GUI.radioButton5.Checked == true)
                {
                    nr_centrum_zaznacz = 5;
                }
                if (GUI.radioButton6.Checked == true)
                {
                    nr_centrum_zaznacz = 6;
                }

                // Non-empty numbers get a leading "+" so putDataToForm can strip exactly one
                // character when restoring.
                if (GUI.textBox1.Text != "")
                {
                    nr_centrum = "+" + GUI.textBox1.Text;
                }
                else
                {
                    nr_centrum = "";
                }

                if (GUI.textBox2.Text != "")
                {
                    nr_1 = "+" + GUI.textBox2.Text;
                }
                else
                {
                    nr_1 = "";
                }

                if (GUI.textBox3.Text != "")
                {
                    nr_2 = "+" + GUI.textBox3.Text;
                }
                else
                {
                    nr_2 = "";
                }

                if (GUI.textBox4.Text != "")
                {
                    nr_3 = "+" + GUI.textBox4.Text;
                }
                else
                {
                    nr_3 = "";
                }

                if (GUI.textBox5.Text != "")
                {
                    nr_4 = "+" + GUI.textBox5.Text;
                }
                else
                {
                    nr_4 = "";
                }

                m_RING[0] = System.Convert.ToInt32(GUI.checkBox1.Checked);
                m_RING[1] = System.Convert.ToInt32(GUI.checkBox2.Checked);
                m_RING[2] = System.Convert.ToInt32(GUI.checkBox3.Checked);
                m_RING[3] = System.Convert.ToInt32(GUI.checkBox4.Checked);

                // Reset to 0 before OR-ing, so bits from an earlier call do not survive; checkBox1
                // to 4 map to bits 1, 2, 4, 8, e.g. boxes 1 and 3 checked give 1|4 = 5.
                maski_do_wyslania[1] = 0;
                if (GUI.checkBox1.Checked == true) maski_do_wyslania[1] |= 1;
                if (GUI.checkBox2.Checked == true) maski_do_wyslania[1] |= 2;
                if (GUI.checkBox3.Checked == true) maski_do_wyslania[1] |= 4;
                if (GUI.checkBox4.Checked == true) maski_do_wyslania[1] |= 8;

                m_SMS[0] = System.Convert.ToInt32(GUI.checkBox5.Checked);
                m_SMS[1] = System.Convert.ToInt32(GUI.checkBox6.Checked);
                m_SMS[2] = System.Convert.ToInt32(GUI.checkBox7.Checked);
                m_SMS[3] = System.Convert.ToInt32(GUI.checkBox8.Checked);

                // SMS mask in byte 0 uses the same bit layout with checkBox5 to 8.
                maski_do_wyslania[0] = 0;
                if (GUI.checkBox5.Checked == true) maski_do_wyslania[0] |= 1;
                if (GUI.checkBox6.Checked == true) maski_do_wyslania[0] |= 2;
                if (GUI.checkBox7.Checked == true) maski_do_wyslania[0] |= 4;
                if (GUI.checkBox8.Checked == true) maski_do_wyslania[0] |= 8;

                m_INPUTS[0] = System.Convert.ToInt32(GUI.checkBox9.Checked);
                m_INPUTS[1] = System.Convert.ToInt32(GUI.checkBox10.Checked);
                m_INPUTS[2] = System.Convert.ToInt32(GUI.checkBox11.Checked);
                m_INPUTS[3] = System.Convert.ToInt32(GUI.checkBox12.Checked);
                m_INPUTS[4] = System.Convert.ToInt32(GUI.checkBox13.Checked);
                m_INPUTS[5] = System.Convert.ToInt32(GUI.checkBox14.Checked);
                m_INPUTS[6] = System.Convert.ToInt32(GUI.checkBox15.Checked);
                m_INPUTS[7] = System.Convert.ToInt32(GUI.checkBox32.Checked);

                // Eight input boxes fill all bits of byte 2, checkBox9 as 1 through checkBox32 as
                // 128, so all checked gives 255.
                maski_do_wyslania[2] = 0;
                if (GUI.checkBox9.Checked == true) maski_do_wyslania[2] |= 1;
                if (GUI.checkBox10.Checked == true) maski_do_wyslania[2] |= 2;
                if (GUI.checkBox11.Checked == true) maski_do_wyslania[2] |= 4;
                if (GUI.checkBox12.Checked == true) maski_do_wyslania[2] |= 8;
                if (GUI.checkBox13.Checked == true) maski_do_wyslania[2] |= 16;
                if (GUI.checkBox14.Checked == true) maski_do_wyslania[2] |= 32;
                if (GUI.checkBox15.Checked == true) maski_do_wyslania[2] |= 64;
                if (GUI.checkBox32.Checked == true) maski_do_wyslania[2] |= 128;

                // These four boxes have no separate int array; putDataToForm restores them from
                // this byte.
                maski_do_wyslania[3] = 0;
                if (GUI.checkBox28.Checked == true) maski_do_wyslania[3] |= 1;
                if (GUI.checkBox29.Checked == true) maski_do_wyslania[3] |= 2;
                if (GUI.checkBox30.Checked == true) maski_do_wyslania[3] |= 4;
                if (GUI.checkBox31.Checked == true) maski_do_wyslania[3] |= 8;

                // An empty box becomes 0xffff, the same "disabled" value used for
                // inforAfterDayCount, which reads textBox10 again below.
                if (GUI.textBox10.Text == "")
                {
                    limits_do_wyslania[0] = 0xffff;
                }
                else
                {
                    limits_do_wyslania[0] = System.Convert.ToUInt16(GUI.textBox10.Text);
                }

                // textBox8 is parsed here as UInt16 and again below as Int32 for limitSMS, both
                // with a default of 20 when empty.
                if (GUI.textBox8.Text == "")
                {
                    limits_do_wyslania[1] = 20;
                }
                else
                {
                    limits_do_wyslania[1] = System.Convert.ToUInt16(GUI.textBox8.Text);
                }

                if (GUI.textBox9.Text == "")
                {
                    limits_do_wyslania[2] = 0xffff;
                }
                else
                {
                    limits_do_wyslania[2] = System.Convert.ToUInt16(GUI.textBox9.Text);
                }

                // textBox23 defaults to 1 when empty; putDataToForm restores this box straight
                // from limits_do_wyslania[3].
                if (GUI.textBox23.Text == "")
                {
                    limits_do_wyslania[3] = 1;
                }
                else
                {
                    limits_do_wyslania[3] = System.Convert.ToUInt16(GUI.textBox23.Text);
                }

                // Both config bytes are cleared so only the boxes checked now set bits.
                bajty_configu_do_wyslania[0] = 0;
                bajty_configu_do_wyslania[1] = 0;

                // SelectedIndex is -1 when nothing is chosen, mapped to type 0, which sets no
                // immobiliser bits.
                if (GUI.comboBox3.SelectedIndex == -1)
                {
                    immobiliserType = 0;
                }
                else
                {
                    immobiliserType = GUI.comboBox3.SelectedIndex;
                }
                
                if (GUI.checkBox27.Checked == true) bajty_configu_do_wyslania[0] |= 1;
                if (GUI.checkBox20.Checked == true) bajty_configu_do_wyslania[0] |= 8;
                if (GUI.checkBox26.Checked == true) bajty_configu_do_wyslania[0] |= 16;
                if (GUI.checkBox16.Checked == true) bajty_configu_do_wyslania[0] |= 2;
                if (GUI.checkBox17.Checked == true) bajty_configu_do_wyslania[0] |= 4;

                // Type 1 sets bit 32, type 2 sets bit 128, and type 3 sets bit 128 plus bit 1 of
                // byte 1; e.g. type 3 with only checkBox27 checked gives byte 0 = 129 and byte 1 =
                // 1.
                if (immobiliserType == 1)
                {
                    bajty_configu_do_wyslania[0] |= 32;
                }
                if (immobiliserType == 2)
                {
                    bajty_configu_do_wyslania[0] |= 128;
                }
                if (immobiliserType == 3)
                {
                    bajty_configu_do_wyslania[0] |= 128;
                    bajty_configu_do_wyslania[1] |= 1;
                }

                // The cast to byte keeps only the low 8 bits of the index.
                if (GUI.comboBox2.SelectedIndex != -1)
                {
                    jezyk_do_wyslania[0] = (byte) GUI.comboBox2.SelectedIndex;
                }
                else
                {
                    jezyk_do_wyslania[0] = 0;
                }

                nr_BadanieStanuKonta = GUI.textBox11.Text;

                // Reads the same boxes as bits 2 and 4 of config byte 0 above, kept again as 0/1
                // ints.
                WyjściaNaStałe[0] = System.Convert.ToInt32(GUI.checkBox16.Checked);
                WyjściaNaStałe[1] = System.Convert.ToInt32(GUI.checkBox17.Checked);

                WyjściaAutomatyczne[0] = System.Convert.ToInt32(GUI.checkBox18.Checked);
                WyjściaAutomatyczne_0 = GUI.textBox6.Text;
                WyjściaAutomatyczne[1] = System.Convert.ToInt32(GUI.checkBox19.Checked);
                WyjściaAutomatyczne_1 = GUI.textBox7.Text;

                InfoStanKontaUstaw[0] = System.Convert.ToInt32(GUI.checkBox23.Checked);
                InfoStanKontaUstaw[1] = System.Convert.ToInt32(GUI.checkBox21.Checked);
                InfoStanKontaUstaw[2] = System.Convert.ToInt32(GUI.checkBox22.Checked);

                // Duplicates bit 8 of config byte 0 as a 0/1 int.
                echo = System.Convert.ToInt32(GUI.checkBox20.Checked);

                // Parsed as Int32, so unlike limits_do_wyslania[1] a value above 65535 is accepted
                // here; the UInt16 parse above has already thrown first in that case.
                if (GUI.textBox8.Text != "")
                {
                    limitSMS = System.Convert.ToInt32(GUI.textBox8.Text);
                }
                else
                {
                    limitSMS = 20;
                }

                // The count is parsed only while checkBox21 is checked; checked with an empty
                // textBox9 makes Convert.ToInt32("") throw FormatException, which the catch turns
                // into a false result.
                if (GUI.checkBox21.Checked == true)
                {
                    infoAfterSMSCount = System.Convert.ToInt32(GUI.textBox9.Text);
                }
                else
                {
                    infoAfterSMSCount = 0xffff;
                }

                // Same rule for checkBox22 and textBox10; unchecked stores 0xffff.
                if (GUI.checkBox22.Checked == true)
                {
                    inforAfterDayCount = System.Convert.ToInt32(GUI.textBox10.Text);
                }
                else
                {
                    inforAfterDayCount = 0xffff;
                }

                //zakladka display texts
                naglowek = GUI.textBox12.Text;
                s0 = GUI.textBox13.Text;
                s1 = GUI.textBox14.Text;
                s2 = GUI.textBox15.Text;
                s3 = GUI.textBox16.Text;
                s4 = GUI.textBox17.Text;
                s5 = GUI.textBox18.Text;
                s6 = GUI.textBox19.Text;
                s7 = GUI.textBox20.Text;
                s8 = GUI.textBox21.Text;
                s9 = GUI.textBox24.Text;
                s10 = GUI.textBox25.Text;
                s11 = GUI.textBox26.Text;
                s12 = GUI.textBox27.Text;
                s13 = GUI.textBox28.Text;

                

                // Zeroing all three pages before copying means shorter texts than before leave no
                // old bytes behind.
                for (int i = 0; i < 512; ++i)
                {
                    page0[i] = 0;
                    page1[i] = 0;
                    page2[i] = 0;
                }

                // ASCIIEncoding turns non-ASCII characters into '?'. Array.Copy throws
                // ArgumentException when a text would run past byte 511, e.g. more than 108 bytes
                // at offset 404, and that is caught below.
                ASCIIEncoding ascii = new ASCIIEncoding();
                System.Array.Copy(ascii.GetBytes(naglowek), 0, page0, 0, ascii.GetBytes(naglowek).Length);
                System.Array.Copy(ascii.GetBytes(s0), 0, page0, 101, ascii.GetBytes(s0).Length);
                System.Array.Copy(ascii.GetBytes(s1), 0, page0, 202, ascii.GetBytes(s1).Length);
                System.Array.Copy(ascii.GetBytes(s2), 0, page0, 303, ascii.GetBytes(s2).Length);
                System.Array.Copy(ascii.GetBytes(s3), 0, page0, 404, ascii.GetBytes(s3).Length);

                System.Array.Copy(ascii.GetBytes(s4), 0, page1, 0, ascii.GetBytes(s4).Length);
                System.Array.Copy(ascii.GetBytes(s5), 0, page1, 101, ascii.GetBytes(s5).Length);
                System.Array.Copy(ascii.GetBytes(s6), 0, page1, 202, ascii.GetBytes(s6).Length);
                System.Array.Copy(ascii.GetBytes(s7), 0, page1, 303, ascii.GetBytes(s7).Length);
                System.Array.Copy(ascii.GetBytes(s8), 0, page1, 404, ascii.GetBytes(s8).Length);

                System.Array.Copy(ascii.GetBytes(s9), 0, page2, 0, ascii.GetBytes(s9).Length);
                System.Array.Copy(ascii.GetBytes(s10), 0, page2, 101, ascii.GetBytes(s10).Length);
                System.Array.Copy(ascii.GetBytes(s11), 0, page2, 202, ascii.GetBytes(s11).Length);
                System.Array.Copy(ascii.GetBytes(s12), 0, page2, 303, ascii.GetBytes(s12).Length);
                System.Array.Copy(ascii.GetBytes(s13), 0, page2, 404, ascii.GetBytes(s13).Length);

            }
            catch (System.Exception err)
            {
                // The same CONF_DATA_1 string as the length check is shown, followed by the
                // exception message.
                MessageBox.Show(GUI.rm.GetString("CONF_DATA_1", GUI.ci) + err.Message, GUI.rm.GetString("ERROR", GUI.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes stored fields back into the controls. Checkboxes are only ever set to true, never
        /// false, so the form should be cleared beforehand. The number strings must be non-null,
        /// since Length and Substring are called on them. Nothing here is in a try block, so
        /// exceptions reach the caller.
        /// </summary>
        public void putDataToForm()
        {
            if (nr_centrum_zaznacz == 1)
            {
                GUI.radioButton1.Checked = true;
            }
            if (nr_centrum_zaznacz == 2)
            {
                GUI.radioButton2.Checked = true;
            }
            if (nr_centrum_zaznacz == 4)
            {
                GUI.radioButton4.Checked = true;
            }
            if (nr_centrum_zaznacz == 5)
            {
                GUI.radioButton5.Checked = true;
            }
            if (nr_centrum_zaznacz == 6)
            {
                GUI.radioButton6.Checked = true;
            }
            // Substring(1, Length - 1) drops the "+" that getDataFromForm added, e.g. "+48123"
            // shows as "48123".
            if (nr_centrum.Length != 0)
            {
                GUI.textBox1.Text = nr_centrum.Substring(1, nr_centrum.Length - 1);
            }
            else
            {
                GUI.textBox1.Text = "";
            }
            if (nr_1.Length != 0)
            {
                GUI.textBox2.Text = nr_1.Substring(1, nr_1.Length - 1);
            }
            else
            {
                GUI.textBox2.Text = "";
            }
            if (nr_2.Length != 0)
            {
                GUI.textBox3.Text = nr_2.Substring(1, nr_2.Length - 1);
            }
            else
            {
                GUI.textBox3.Text = "";
            }
            if (nr_3.Length != 0)
            {
                GUI.textBox4.Text = nr_3.Substring(1, nr_3.Length - 1);
            }
            else
            {
                GUI.textBox4.Text = "";
            }

            if (nr_4.Length != 0)
            {
                GUI.textBox5.Text = nr_4.Substring(1, nr_4.Length - 1);
            }
            else
            {
                GUI.textBox5.Text = "";
            }

            if (m_RING[0] == 1)
            {
                GUI.checkBox1.Checked = true;
            }
            if (m_RING[1] == 1)
            {
                GUI.checkBox2.Checked = true;
            }
            if (m_RING[2] == 1)
            {
                GUI.checkBox3.Checked = true;
            }
            if (m_RING[3] == 1)
            {
                GUI.checkBox4.Checked = true;
            }
            if (m_SMS[0] == 1)
            {
                GUI.checkBox5.Checked = true;
            }
            if (m_SMS[1] == 1)
            {
                GUI.checkBox6.Checked = true;
            }
            if (m_SMS[2] == 1)
            {
                GUI.checkBox7.Checked = true;
            }
            if (m_SMS[3] == 1)
            {
                GUI.checkBox8.Checked = true;
            }
            if (m_INPUTS[0] == 1)
            {
                GUI.checkBox9.Checked = true;
            }
            if (m_INPUTS[1] == 1)
            {
                GUI.checkBox10.Checked = true;
            }
            if (m_INPUTS[2] == 1)
            {
                GUI.checkBox11.Checked = true;
            }
            if (m_INPUTS[3] == 1)
            {
                GUI.checkBox12.Checked = true;
            }
            if (m_INPUTS[4] == 1)
            {
                GUI.checkBox13.Checked = true;
            }
            if (m_INPUTS[5] == 1)
            {
                GUI.checkBox14.Checked = true;
            }
            if (m_INPUTS[6] == 1)
            {
                GUI.checkBox15.Checked = true;
            }

            if (m_INPUTS[7] == 1)
            {
                GUI.checkBox32.Checked = true;
            }

            GUI.textBox11.Text = nr_BadanieStanuKonta;

            if (WyjściaNaStałe[0] == 1)
            {
                GUI.checkBox16.Checked = true;
            }
            if (WyjściaNaStałe[1] == 1)
            {
                GUI.checkBox17.Checked = true;
            }
        
            if (WyjściaAutomatyczne[0] == 1)
            {
                GUI.checkBox18.Checked = true;
            }
            GUI.textBox6.Text = WyjściaAutomatyczne_0;

            if (WyjściaAutomatyczne[1] == 1)
            {
                GUI.checkBox19.Checked = true;
            }
            GUI.textBox7.Text = WyjściaAutomatyczne_1;


            if (InfoStanKontaUstaw[0] == 1)
            {
                GUI.checkBox23.Checked = true;
            }
            if (InfoStanKontaUstaw[1] == 1)
            {
                GUI.checkBox21.Checked = true;
            }
            if (InfoStanKontaUstaw[2] == 1)
            {
                GUI.checkBox22.Checked = true;
            }

            if (echo == 1)
            {
                GUI.checkBox20.Checked = true;
            }

            // limitSMS is written even when it was defaulted to 20, so the box is never left
            // empty.
            GUI.textBox8.Text = System.Convert.ToString(limitSMS);

            // Values of 65000 or more, including the 0xffff "disabled" marker, are shown as an
            // empty box.
            if (infoAfterSMSCount < 65000)
            {
                GUI.textBox9.Text = System.Convert.ToString(infoAfterSMSCount);
            }
            else
            {
                GUI.textBox9.Text = "";
            }

            if (inforAfterDayCount < 65000)
            {
                GUI.textBox10.Text = System.Convert.ToString(inforAfterDayCount);
            }
            else
            {
                GUI.textBox10.Text = "";
            }

            // Taken from the send buffer rather than a separate field, since no other field stores
            // textBox23.
            GUI.textBox23.Text = System.Convert.ToString(limits_do_wyslania[3]);

            // The stored byte is used directly as the index; a value outside comboBox2's items
            // throws ArgumentOutOfRangeException.
            GUI.comboBox2.SelectedIndex = jezyk_do_wyslania[0];

            //zakladka display texts
            GUI.textBox12.Text = naglowek;
            GUI.textBox13.Text = s0;
            GUI.textBox14.Text = s1;
            GUI.textBox15.Text = s2;
            GUI.textBox16.Text = s3;
            GUI.textBox17.Text = s4;
            GUI.textBox18.Text = s5;
            GUI.textBox19.Text = s6;
            GUI.textBox20.Text = s7;
            GUI.textBox21.Text = s8;
            GUI.textBox24.Text = s9;
            GUI.textBox25.Text = s10;
            GUI.textBox26.Text = s11;
            GUI.textBox27.Text = s12;
            GUI.textBox28.Text = s13;

            // Restores checkBox27 and checkBox20 from config byte 0 using the bit layout of
            // getDataFromForm.
            if ((bajty_configu_do_wyslania[0] & 1) != 0) GUI.checkBox27.Checked = true;
            if ((bajty_configu_do_wyslania[0] & 8) != 0) GUI.checkBox20.Checked = true;

            // Index is 0 to 3, as stored by getDataFromForm.
            GUI.comboBox3.SelectedIndex = immobiliserType;

            // maski_do_wyslania[3] and config byte 0 are the only stored copies of these boxes, so
            // they are read back bit by bit.
            if ((maski_do_wyslania[3] & 1) != 0) GUI.checkBox28.Checked = true;
            if ((maski_do_wyslania[3] & 2) != 0) GUI.checkBox29.Checked = true;
            if ((maski_do_wyslania[3] & 4) != 0) GUI.checkBox30.Checked = true;
            if ((maski_do_wyslania[3] & 8) != 0) GUI.checkBox31.Checked = true;
            if ((bajty_configu_do_wyslania[0] & 16) != 0) GUI.checkBox26.Checked = true;
            if ((bajty_configu_do_wyslania[0] & 2) != 0) GUI.checkBox16.Checked = true;
            if ((bajty_configu_do_wyslania[0] & 4) != 0) GUI.checkBox17.Checked = true;
        }

        /// <summary>
        /// Must be called after deserialization, because GUI is not serialized.
        /// </summary>
        public void restoreFormContext(Form1 mainWindow)
        {
            GUI = mainWindow;
        }

        /// <summary>
        /// Control.Invoke runs changeFormFromOtherThread synchronously on the thread that owns GUI
        /// and blocks the caller until it finishes; the decoding reads receive_buffer, not the
        /// string argument.
        /// </summary>
        public void parseDataToForm(String data)
        {
            GUI.Invoke(new MethodInvoker(changeFormFromOtherThread));
        }

        /// <summary>
        /// Calls the form's nowaKonfiguracjaToolStripMenuItem_Click handler first, then decodes
        /// receive_buffer. Layout: bytes 0 to 101 are six 17-byte number fields; 102 to 105 are
        /// masks; 106 to 115 are five big-endian 16-bit words; 116 is language; 117 to 148 are
        /// eight 4-byte output fields; texts start at 150. On any exception it warns and calls the
        /// same handler again.
        /// </summary>
        private void changeFormFromOtherThread()
        {
            GUI.nowaKonfiguracjaToolStripMenuItem_Click(this, EventArgs.Empty);

            try
            {
                ASCIIEncoding ascii = new ASCIIEncoding();

                //nr_centrum
                //XX_xxxxxxxx
                if (receive_buffer[0] != 0)
                {
                    // A non-zero first byte marks the field as set. Substring(1, 16) skips that
                    // first byte of the 17 and keeps the rest; zero padding decodes to '\0'
                    // characters, which are not trimmed.
                    GUI.textBox1.Text = ascii.GetString(receive_buffer, 0, 17).Substring(1, 16);
                }
                else
                {
                    GUI.textBox1.Text = "";
                }

                //nr_1
                //XX_xxxxxxxx
                if (receive_buffer[17] != 0)
                {
                    GUI.textBox2.Text = ascii.GetString(receive_buffer, 17, 17).Substring(1, 16);
                }
                else
                {
                    GUI.textBox2.Text = "";
                }

                //nr_2
                //XX_xxxxxxxx
                if (receive_buffer[34] != 0)
                {
                    GUI.textBox3.Text = ascii.GetString(receive_buffer, 34, 17).Substring(1, 16);
                }
                else
                {
                    GUI.textBox3.Text = "";
                }

                //nr_3
                //XX_xxxxxxxx
                if (receive_buffer[51] != 0)
                {
                    GUI.textBox4.Text = ascii.GetString(receive_buffer, 51, 17).Substring(1, 16);
                }
                else
                {
                    GUI.textBox4.Text = "";
                }

                //nr_4
                //XX_xxxxxxxx
                if (receive_buffer[68] != 0)
                {
                    GUI.textBox5.Text = ascii.GetString(receive_buffer, 68, 17).Substring(1, 16);
                }
                else
                {
                    GUI.textBox5.Text = "";
                }

                //nr_BadanieStanuKonta
                if (receive_buffer[85] != 0)
                {
                    // Unlike the five fields above, this one keeps the first byte, Substring(0,
                    // 16), and drops the last.
                    GUI.textBox11.Text = ascii.GetString(receive_buffer, 85, 17).Substring(0, 16);
                }
                else
                {
                    GUI.textBox11.Text = "";
                }

                // A non-empty balance-check number enables its related controls and checks
                // checkBox23, matching the form state needed to edit those settings.
                if (GUI.textBox11.Text != "")
                {
                    GUI.label9.Enabled = true;
                    GUI.checkBox21.Enabled = true;
                    GUI.checkBox22.Enabled = true;
                    GUI.checkBox23.Checked = true;
                    GUI.textBox11.Enabled = true;

                    GUI.groupBox9.Enabled = true;
                }

                byte buffer;
                //m_SMS
                buffer = receive_buffer[102];
                if ((buffer & 1) != 0)
                {
                    GUI.checkBox5.Checked = true;
                }
                if ((buffer & 2) != 0)
                {
                    GUI.checkBox6.Checked = true;
                }
                if ((buffer & 4) != 0)
                {
                    GUI.checkBox7.Checked = true;
                }
                if ((buffer & 8) != 0)
                {
                    GUI.checkBox8.Checked = true;
                }

                //m_RING
                buffer = receive_buffer[103];
                if ((buffer & 1) != 0)
                {
                    GUI.checkBox1.Checked = true;
                }             
                if ((buffer & 2) != 0)
                {
                    GUI.checkBox2.Checked = true;
                }
                if ((buffer & 4) != 0)
                {
                    GUI.checkBox3.Checked = true;
                }
                if ((buffer & 8) != 0)
                {
                    GUI.checkBox4.Checked = true;
                }

                //maski_PIL
                buffer = receive_buffer[104];
                // Unlike the other masks, these four boxes are cleared first, so the received byte
                // fully decides their state.
                GUI.checkBox28.Checked = false;
                GUI.checkBox29.Checked = false;
                GUI.checkBox30.Checked = false;
                GUI.checkBox31.Checked = false;

                if ((buffer & 1) != 0)
                {
                    GUI.checkBox28.Checked = true;
                }
                if ((buffer & 2) != 0)
                {
                    GUI.checkBox29.Checked = true;
                }
                if ((buffer & 4) != 0)
                {
                    GUI.checkBox30.Checked = true;
                }
                if ((buffer & 8) != 0)
                {
                    GUI.checkBox31.Checked = true;
                }

                //m_input
                buffer = receive_buffer[105];
                // Byte 105 maps all eight bits to the input boxes, as maski_do_wyslania[2] does.
                if ((buffer & 1) != 0)
                {
                    GUI.checkBox9.Checked = true;
                }
                if ((buffer & 2) != 0)
                {
                    GUI.checkBox10.Checked = true;
                }
                if ((buffer & 4) != 0)
                {
                    GUI.checkBox11.Checked = true;
                }
                if ((buffer & 8) != 0)
                {
                    GUI.checkBox12.Checked = true;
                }
                if ((buffer & 16) != 0)
                {
                    GUI.checkBox13.Checked = true;
                }
                if ((buffer & 32) != 0)
                {
                    GUI.checkBox14.Checked = true;
                }
                if ((buffer & 64) != 0)
                {
                    GUI.checkBox15.Checked = true;
                }
                if ((buffer & 128) != 0)
                {
                    GUI.checkBox32.Checked = true;
                }

                // Each 16-bit value is big-endian: high byte first, e.g. bytes 106 = 0x00 and 107
                // = 0x14 give 20 in textBox8.
                int bigint;
                //Limit_SMS

                bigint = (receive_buffer[106] << 8) | receive_buffer[107];
                GUI.textBox8.Text = System.Convert.ToString(bigint);

                //Limit_Info_Call_1_2

                bigint = (receive_buffer[108] << 8) | receive_buffer[109];
                GUI.textBox10.Text = System.Convert.ToString(bigint);
                // 65535 marks a disabled limit: the box is emptied and its checkbox unchecked,
                // matching the 0xffff written by getDataFromForm.
                if (bigint == 65535)
                {
                    GUI.checkBox22.Checked = false;
                    GUI.textBox10.Text = "";
                }
                else
                {
                    GUI.checkBox22.Checked = true;
                }

                //Limit_Info_Call_3_4

                bigint = (receive_buffer[110] << 8) | receive_buffer[111];
                GUI.textBox9.Text = System.Convert.ToString(bigint);
                if (bigint == 65535)
                {
                    GUI.checkBox21.Checked = false;
                    GUI.textBox9.Text = "";
                }
                else
                {
                    GUI.checkBox21.Checked = true;
                }

                // Bytes 112 to 113 go to textBox23, the same box as limits_do_wyslania[3].
                bigint = (receive_buffer[112] << 8) | receive_buffer[113];
                GUI.textBox23.Text = System.Convert.ToString(bigint);

                //bajty_configu
                bigint = (receive_buffer[114] << 8) | receive_buffer[115];
                //zdalne włączenie
                if ((bigint & 1) != 0)
                {
                    // Bits 1, 2, 4, 8 and 16 of the config word use the same layout as
                    // bajty_configu_do_wyslania[0].
                    GUI.checkBox27.Checked = true;
                }
                //wyjście 1 na stałe
                if ((bigint & 2) != 0)
                {
                    GUI.checkBox16.Checked = true;
                }
                //wyjście 2 na stałe
                if ((bigint & 4) != 0)
                {
                    GUI.checkBox17.Checked = true;
                }
                //echo sms
                if ((bigint & 8) != 0)
                {
                    GUI.checkBox20.Checked = true;
                }
                //echo do zdalnego
                if ((bigint & 16) != 0)
                {
                    GUI.checkBox26.Checked = true;
                }

                //immobiliserType /0 - bez pilota/ 1 - pilot gsm/ 2 - smartcard/ 3 - texa 
                if (((bigint & 32) == 0) && ((bigint & 128) == 0) && ((bigint & 256) == 0))
                {
                    // Only four bit combinations are recognized, e.g. 0x0180 (128 and 256 set, 32
                    // clear) selects index 3; any other combination, such as 32 and 128 together,
                    // leaves comboBox3 unchanged.
                    GUI.comboBox3.SelectedIndex = 0;
                }
                if (((bigint & 32) != 0) && ((bigint & 128) == 0) && ((bigint & 256) == 0))
                {
                    GUI.comboBox3.SelectedIndex = 1;
                }
                if (((bigint & 32) == 0) && ((bigint & 128) != 0) && ((bigint & 256) == 0))
                {
                    GUI.comboBox3.SelectedIndex = 2;
                }
                if (((bigint & 32) == 0) && ((bigint & 128) != 0) && ((bigint & 256) != 0))
                {
                    GUI.comboBox3.SelectedIndex = 3;
                }

                //język
                GUI.comboBox2.SelectedIndex = GUI.myAppOptions.reverseLanguageMapping(receive_buffer[116]);

                //odczyt wyjsc
                if ((receive_buffer[117] != 0) || (receive_buffer[118] != 0) || (receive_buffer[119] != 0) || (receive_buffer[120] != 0))
                {
                    // Each of checkBox33 to 40 is checked when any byte of its 4-byte group is
                    // non-zero; the eight groups run from 117 to 148.
                    GUI.checkBox33.Checked = true;
                }
                else
                {
                    GUI.checkBox33.Checked = false;
                }

                if ((receive_buffer[121] != 0) || (receive_buffer[122] != 0) || (receive_buffer[123] != 0) || (receive_buffer[124] != 0))
                {
                    GUI.checkBox34.Checked = true;
                }
                else
                {
                    GUI.checkBox34.Checked = false;
                }

                if ((receive_buffer[125] != 0) || (receive_buffer[126] != 0) || (receive_buffer[127] != 0) || (receive_buffer[128] != 0))
                {
                    GUI.checkBox35.Checked = true;
                }
                else
                {
                    GUI.checkBox35.Checked = false;
                }

                if ((receive_buffer[129] != 0) || (receive_buffer[130] != 0) || (receive_buffer[131] != 0) || (receive_buffer[132] != 0))
                {
                    GUI.checkBox36.Checked = true;
                }
                else
                {
                    GUI.checkBox36.Checked = false;
                }

                if ((receive_buffer[133] != 0) || (receive_buffer[134] != 0) || (receive_buffer[135] != 0) || (receive_buffer[136] != 0))
                {
                    GUI.checkBox37.Checked = true;
                }
                else
                {
                    GUI.checkBox37.Checked = false;
                }

                if ((receive_buffer[137] != 0) || (receive_buffer[138] != 0) || (receive_buffer[139] != 0) || (receive_buffer[140] != 0))
                {
                    GUI.checkBox38.Checked = true;
                }
                else
                {
                    GUI.checkBox38.Checked = false;
                }

                if ((receive_buffer[141] != 0) || (receive_buffer[142] != 0) || (receive_buffer[143] != 0) || (receive_buffer[144] != 0))
                {
                    GUI.checkBox39.Checked = true;
                }
                else
                {
                    GUI.checkBox39.Checked = false;
                }

                if ((receive_buffer[145] != 0) || (receive_buffer[146] != 0) || (receive_buffer[147] != 0) || (receive_buffer[148] != 0))
                {
                    GUI.checkBox40.Checked = true;
                }
                else
                {
                    GUI.checkBox40.Checked = false;
                }

                // Called after all mask and output boxes are set, so it works from the decoded
                // state.
                GUI.updatePilotsStatus();

                //text

                GUI.textBox12.Text = ascii.GetString(receive_buffer, 150, 50);
                // Texts are read as three 512-byte pages starting at 150, 662 and 1174 (each 512
                // after the last), with slots at the same 0, 101, 202, 303, 404 offsets as page0
                // to page2; the header gets 50 bytes and each text 100.
                GUI.textBox13.Text = ascii.GetString(receive_buffer, 251, 100);
                GUI.textBox14.Text = ascii.GetString(receive_buffer, 352, 100);
                GUI.textBox15.Text = ascii.GetString(receive_buffer, 453, 100);
                GUI.textBox16.Text = ascii.GetString(receive_buffer, 554, 100);
                GUI.textBox17.Text = ascii.GetString(receive_buffer, 662, 100);
                GUI.textBox18.Text = ascii.GetString(receive_buffer, 763, 100);
                GUI.textBox19.Text = ascii.GetString(receive_buffer, 864, 100);
                GUI.textBox20.Text = ascii.GetString(receive_buffer, 965, 100);
                GUI.textBox21.Text = ascii.GetString(receive_buffer, 1066, 100);
                GUI.textBox24.Text = ascii.GetString(receive_buffer, 1174, 100);
                GUI.textBox25.Text = ascii.GetString(receive_buffer, 1275, 100);
                GUI.textBox26.Text = ascii.GetString(receive_buffer, 1376, 100);
                GUI.textBox27.Text = ascii.GetString(receive_buffer, 1477, 100);
                GUI.textBox28.Text = ascii.GetString(receive_buffer, 1578, 100);
            }
            catch (Exception e)
            {
                // After the warning the handler is called again, so the form does not keep a
                // partly decoded configuration.
                MessageBox.Show(GUI.rm.GetString("CONF_DATA_2", GUI.ci) + e.Message + " " + e, GUI.rm.GetString("ERROR", GUI.ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                GUI.nowaKonfiguracjaToolStripMenuItem_Click(this, EventArgs.Empty);
            }
        }
    }
}
