namespace WindowsApplication1
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nowaKonfiguracjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otworzKonfiguracjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszKonfiguracjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zakonczToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.urzadzenieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polaczZUklademToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rozlaczToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.checkBox38 = new System.Windows.Forms.CheckBox();
            this.checkBox39 = new System.Windows.Forms.CheckBox();
            this.checkBox40 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.urzadzenieToolStripMenuItem});
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nowaKonfiguracjaToolStripMenuItem,
            this.otworzKonfiguracjeToolStripMenuItem,
            this.zapiszKonfiguracjeToolStripMenuItem,
            this.zakonczToolStripMenuItem});
            this.plikToolStripMenuItem.Text = "&File";
            // 
            // nowaKonfiguracjaToolStripMenuItem
            // 
            this.nowaKonfiguracjaToolStripMenuItem.Text = "&New configuration";
            this.nowaKonfiguracjaToolStripMenuItem.Click += new System.EventHandler(this.nowaKonfiguracjaToolStripMenuItem_Click);
            // 
            // otworzKonfiguracjeToolStripMenuItem
            // 
            this.otworzKonfiguracjeToolStripMenuItem.Text = "&Open configuration...";
            this.otworzKonfiguracjeToolStripMenuItem.Click += new System.EventHandler(this.otworzKonfiguracjeToolStripMenuItem_Click);
            // 
            // zapiszKonfiguracjeToolStripMenuItem
            // 
            this.zapiszKonfiguracjeToolStripMenuItem.Text = "&Save configuration...";
            this.zapiszKonfiguracjeToolStripMenuItem.Click += new System.EventHandler(this.zapiszKonfiguracjeToolStripMenuItem_Click);
            // 
            // zakonczToolStripMenuItem
            // 
            this.zakonczToolStripMenuItem.Text = "E&xit";
            this.zakonczToolStripMenuItem.Click += new System.EventHandler(this.zakonczToolStripMenuItem_Click);
            // 
            // urzadzenieToolStripMenuItem
            // 
            this.urzadzenieToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polaczZUklademToolStripMenuItem,
            this.rozlaczToolStripMenuItem});
            this.urzadzenieToolStripMenuItem.Text = "&Device";
            // 
            // polaczZUklademToolStripMenuItem
            // 
            this.polaczZUklademToolStripMenuItem.Text = "&Connect...";
            this.polaczZUklademToolStripMenuItem.Click += new System.EventHandler(this.polaczZUklademToolStripMenuItem_Click);
            // 
            // rozlaczToolStripMenuItem
            // 
            this.rozlaczToolStripMenuItem.Text = "&Disconnect";
            this.rozlaczToolStripMenuItem.Click += new System.EventHandler(this.rozlaczToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Text = "Connect";
            this.toolStripButton1.Click += new System.EventHandler(this.polaczZUklademToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripProgressBar1});
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Text = "Status:";
            // 
            // toolStripStatusLabel2
            // 
            // 
            // toolStripProgressBar1
            // 
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(4, 52);
            this.tabControl1.Size = new System.Drawing.Size(792, 430);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Text = "Settings";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.textBox12);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.textBox13);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.textBox14);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.textBox15);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.textBox16);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.textBox17);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.textBox18);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.textBox19);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.textBox20);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.textBox21);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.textBox24);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.textBox25);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.textBox26);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.textBox27);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.textBox28);
            this.tabPage2.Text = "Display texts";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Size = new System.Drawing.Size(370, 75);
            this.groupBox1.Text = "SMS centre";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 20);
            this.radioButton1.Size = new System.Drawing.Size(68, 20);
            this.radioButton1.Text = "Orange";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(80, 20);
            this.radioButton2.Size = new System.Drawing.Size(68, 20);
            this.radioButton2.Text = "Era";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(150, 20);
            this.radioButton4.Size = new System.Drawing.Size(68, 20);
            this.radioButton4.Text = "Plus";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(220, 20);
            this.radioButton5.Size = new System.Drawing.Size(68, 20);
            this.radioButton5.Text = "Play";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(290, 20);
            this.radioButton6.Size = new System.Drawing.Size(68, 20);
            this.radioButton6.Text = "Other";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Text = "Number: +";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(80, 45);
            this.textBox1.Size = new System.Drawing.Size(150, 20);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.checkBox5);
            this.groupBox2.Controls.Add(this.checkBox28);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox6);
            this.groupBox2.Controls.Add(this.checkBox29);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox4);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.checkBox7);
            this.groupBox2.Controls.Add(this.checkBox30);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBox5);
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.checkBox8);
            this.groupBox2.Controls.Add(this.checkBox31);
            this.groupBox2.Location = new System.Drawing.Point(8, 86);
            this.groupBox2.Size = new System.Drawing.Size(370, 130);
            this.groupBox2.Text = "Phone numbers";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Text = "1: +";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(40, 20);
            this.textBox2.Size = new System.Drawing.Size(150, 20);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(200, 22);
            this.checkBox1.Text = "Call";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(255, 22);
            this.checkBox5.Text = "SMS";
            // 
            // checkBox28
            // 
            this.checkBox28.AutoSize = true;
            this.checkBox28.Location = new System.Drawing.Point(305, 22);
            this.checkBox28.Text = "Remote";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 49);
            this.label3.Text = "2: +";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(40, 46);
            this.textBox3.Size = new System.Drawing.Size(150, 20);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(200, 48);
            this.checkBox2.Text = "Call";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(255, 48);
            this.checkBox6.Text = "SMS";
            // 
            // checkBox29
            // 
            this.checkBox29.AutoSize = true;
            this.checkBox29.Location = new System.Drawing.Point(305, 48);
            this.checkBox29.Text = "Remote";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 75);
            this.label4.Text = "3: +";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(40, 72);
            this.textBox4.Size = new System.Drawing.Size(150, 20);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(200, 74);
            this.checkBox3.Text = "Call";
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(255, 74);
            this.checkBox7.Text = "SMS";
            // 
            // checkBox30
            // 
            this.checkBox30.AutoSize = true;
            this.checkBox30.Location = new System.Drawing.Point(305, 74);
            this.checkBox30.Text = "Remote";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 101);
            this.label5.Text = "4: +";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(40, 98);
            this.textBox5.Size = new System.Drawing.Size(150, 20);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(200, 100);
            this.checkBox4.Text = "Call";
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(255, 100);
            this.checkBox8.Text = "SMS";
            // 
            // checkBox31
            // 
            this.checkBox31.AutoSize = true;
            this.checkBox31.Location = new System.Drawing.Point(305, 100);
            this.checkBox31.Text = "Remote";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox9);
            this.groupBox3.Controls.Add(this.checkBox10);
            this.groupBox3.Controls.Add(this.checkBox11);
            this.groupBox3.Controls.Add(this.checkBox12);
            this.groupBox3.Controls.Add(this.checkBox13);
            this.groupBox3.Controls.Add(this.checkBox14);
            this.groupBox3.Controls.Add(this.checkBox15);
            this.groupBox3.Controls.Add(this.checkBox32);
            this.groupBox3.Location = new System.Drawing.Point(8, 222);
            this.groupBox3.Size = new System.Drawing.Size(370, 70);
            this.groupBox3.Text = "Alarm inputs";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(10, 20);
            this.checkBox9.Text = "Input 1";
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(100, 20);
            this.checkBox10.Text = "Input 2";
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(190, 20);
            this.checkBox11.Text = "Input 3";
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(280, 20);
            this.checkBox12.Text = "Input 4";
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(10, 44);
            this.checkBox13.Text = "Input 5";
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(100, 44);
            this.checkBox14.Text = "Input 6";
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(190, 44);
            this.checkBox15.Text = "Input 7";
            // 
            // checkBox32
            // 
            this.checkBox32.AutoSize = true;
            this.checkBox32.Location = new System.Drawing.Point(280, 44);
            this.checkBox32.Text = "Input 8";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox16);
            this.groupBox4.Controls.Add(this.checkBox17);
            this.groupBox4.Controls.Add(this.checkBox18);
            this.groupBox4.Controls.Add(this.textBox6);
            this.groupBox4.Controls.Add(this.checkBox19);
            this.groupBox4.Controls.Add(this.textBox7);
            this.groupBox4.Location = new System.Drawing.Point(8, 298);
            this.groupBox4.Size = new System.Drawing.Size(370, 95);
            this.groupBox4.Text = "Outputs";
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(10, 20);
            this.checkBox16.Text = "Output 1 always on";
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(190, 20);
            this.checkBox17.Text = "Output 2 always on";
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(10, 45);
            this.checkBox18.Text = "Output 1 automatic, time:";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(190, 43);
            this.textBox6.Size = new System.Drawing.Size(60, 20);
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.Location = new System.Drawing.Point(10, 70);
            this.checkBox19.Text = "Output 2 automatic, time:";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(190, 68);
            this.textBox7.Size = new System.Drawing.Size(60, 20);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox20);
            this.groupBox5.Controls.Add(this.checkBox26);
            this.groupBox5.Controls.Add(this.checkBox27);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.textBox8);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.textBox23);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.comboBox2);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.comboBox3);
            this.groupBox5.Location = new System.Drawing.Point(390, 6);
            this.groupBox5.Size = new System.Drawing.Size(390, 135);
            this.groupBox5.Text = "Options";
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(10, 20);
            this.checkBox20.Text = "SMS echo";
            // 
            // checkBox26
            // 
            this.checkBox26.AutoSize = true;
            this.checkBox26.Location = new System.Drawing.Point(130, 20);
            this.checkBox26.Text = "Echo to remote";
            // 
            // checkBox27
            // 
            this.checkBox27.AutoSize = true;
            this.checkBox27.Location = new System.Drawing.Point(260, 20);
            this.checkBox27.Text = "Remote switch-on";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 50);
            this.label6.Text = "SMS limit:";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(130, 47);
            this.textBox8.Size = new System.Drawing.Size(60, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(200, 50);
            this.label7.Text = "Limit 4:";
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(260, 47);
            this.textBox23.Size = new System.Drawing.Size(60, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 78);
            this.label8.Text = "Device language:";
            // 
            // comboBox2
            // 
            this.comboBox2.Items.AddRange(new object[] {
            "Polski",
            "English",
            "Deutsch"});
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(130, 75);
            this.comboBox2.Size = new System.Drawing.Size(150, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 106);
            this.label10.Text = "Immobiliser:";
            // 
            // comboBox3
            // 
            this.comboBox3.Items.AddRange(new object[] {
            "None",
            "GSM remote",
            "Smart card",
            "TEXA"});
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(130, 103);
            this.comboBox3.Size = new System.Drawing.Size(150, 21);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox23);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.textBox11);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Location = new System.Drawing.Point(390, 146);
            this.groupBox6.Size = new System.Drawing.Size(390, 130);
            this.groupBox6.Text = "Account balance";
            // 
            // checkBox23
            // 
            this.checkBox23.AutoSize = true;
            this.checkBox23.Location = new System.Drawing.Point(10, 20);
            this.checkBox23.Text = "Account balance info";
            this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox23_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Enabled = false;
            this.label9.Location = new System.Drawing.Point(10, 46);
            this.label9.Text = "Balance check number:";
            // 
            // textBox11
            // 
            this.textBox11.Enabled = false;
            this.textBox11.Location = new System.Drawing.Point(150, 43);
            this.textBox11.Size = new System.Drawing.Size(150, 20);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBox21);
            this.groupBox9.Controls.Add(this.textBox9);
            this.groupBox9.Controls.Add(this.checkBox22);
            this.groupBox9.Controls.Add(this.textBox10);
            this.groupBox9.Enabled = false;
            this.groupBox9.Location = new System.Drawing.Point(10, 68);
            this.groupBox9.Size = new System.Drawing.Size(370, 55);
            this.groupBox9.Text = "Send balance info";
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.Enabled = false;
            this.checkBox21.Location = new System.Drawing.Point(10, 22);
            this.checkBox21.Text = "After SMS count:";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(125, 20);
            this.textBox9.Size = new System.Drawing.Size(50, 20);
            // 
            // checkBox22
            // 
            this.checkBox22.AutoSize = true;
            this.checkBox22.Enabled = false;
            this.checkBox22.Location = new System.Drawing.Point(190, 22);
            this.checkBox22.Text = "Every days:";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(290, 20);
            this.textBox10.Size = new System.Drawing.Size(50, 20);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBox33);
            this.groupBox7.Controls.Add(this.checkBox34);
            this.groupBox7.Controls.Add(this.checkBox35);
            this.groupBox7.Controls.Add(this.checkBox36);
            this.groupBox7.Controls.Add(this.checkBox37);
            this.groupBox7.Controls.Add(this.checkBox38);
            this.groupBox7.Controls.Add(this.checkBox39);
            this.groupBox7.Controls.Add(this.checkBox40);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.numericUpDown1);
            this.groupBox7.Controls.Add(this.button1);
            this.groupBox7.Location = new System.Drawing.Point(390, 281);
            this.groupBox7.Size = new System.Drawing.Size(390, 112);
            this.groupBox7.Text = "Remotes";
            // 
            // checkBox33
            // 
            this.checkBox33.AutoSize = true;
            this.checkBox33.Location = new System.Drawing.Point(10, 20);
            this.checkBox33.Text = "Remote 1";
            // 
            // checkBox34
            // 
            this.checkBox34.AutoSize = true;
            this.checkBox34.Location = new System.Drawing.Point(100, 20);
            this.checkBox34.Text = "Remote 2";
            // 
            // checkBox35
            // 
            this.checkBox35.AutoSize = true;
            this.checkBox35.Location = new System.Drawing.Point(190, 20);
            this.checkBox35.Text = "Remote 3";
            // 
            // checkBox36
            // 
            this.checkBox36.AutoSize = true;
            this.checkBox36.Location = new System.Drawing.Point(280, 20);
            this.checkBox36.Text = "Remote 4";
            // 
            // checkBox37
            // 
            this.checkBox37.AutoSize = true;
            this.checkBox37.Location = new System.Drawing.Point(10, 44);
            this.checkBox37.Text = "Remote 5";
            // 
            // checkBox38
            // 
            this.checkBox38.AutoSize = true;
            this.checkBox38.Location = new System.Drawing.Point(100, 44);
            this.checkBox38.Text = "Remote 6";
            // 
            // checkBox39
            // 
            this.checkBox39.AutoSize = true;
            this.checkBox39.Location = new System.Drawing.Point(190, 44);
            this.checkBox39.Text = "Remote 7";
            // 
            // checkBox40
            // 
            this.checkBox40.AutoSize = true;
            this.checkBox40.Location = new System.Drawing.Point(280, 44);
            this.checkBox40.Text = "Remote 8";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 77);
            this.label11.Text = "Remote (9 = erase all):";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(150, 75);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Size = new System.Drawing.Size(50, 20);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(215, 73);
            this.button1.Size = new System.Drawing.Size(110, 23);
            this.button1.Text = "Program remote";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 12);
            this.label12.Text = "Header (max. 50 characters):";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(180, 9);
            this.textBox12.Size = new System.Drawing.Size(590, 20);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 41);
            this.label13.Text = "Text 1:";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(180, 38);
            this.textBox13.Size = new System.Drawing.Size(590, 20);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 67);
            this.label14.Text = "Text 2:";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(180, 64);
            this.textBox14.Size = new System.Drawing.Size(590, 20);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 93);
            this.label15.Text = "Text 3:";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(180, 90);
            this.textBox15.Size = new System.Drawing.Size(590, 20);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 119);
            this.label16.Text = "Text 4:";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(180, 116);
            this.textBox16.Size = new System.Drawing.Size(590, 20);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 145);
            this.label17.Text = "Text 5:";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(180, 142);
            this.textBox17.Size = new System.Drawing.Size(590, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 171);
            this.label18.Text = "Text 6:";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(180, 168);
            this.textBox18.Size = new System.Drawing.Size(590, 20);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 197);
            this.label19.Text = "Text 7:";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(180, 194);
            this.textBox19.Size = new System.Drawing.Size(590, 20);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 223);
            this.label20.Text = "Text 8:";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(180, 220);
            this.textBox20.Size = new System.Drawing.Size(590, 20);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 249);
            this.label21.Text = "Text 9:";
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(180, 246);
            this.textBox21.Size = new System.Drawing.Size(590, 20);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 275);
            this.label22.Text = "Text 10:";
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(180, 272);
            this.textBox24.Size = new System.Drawing.Size(590, 20);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 301);
            this.label23.Text = "Text 11:";
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(180, 298);
            this.textBox25.Size = new System.Drawing.Size(590, 20);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 327);
            this.label24.Text = "Text 12:";
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(180, 324);
            this.textBox26.Size = new System.Drawing.Size(590, 20);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 353);
            this.label25.Text = "Text 13:";
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(180, 350);
            this.textBox27.Size = new System.Drawing.Size(590, 20);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 379);
            this.label26.Text = "Text 14:";
            // 
            // textBox28
            // 
            this.textBox28.Location = new System.Drawing.Point(180, 376);
            this.textBox28.Size = new System.Drawing.Size(590, 20);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(8, 488);
            this.button18.Size = new System.Drawing.Size(150, 25);
            this.button18.Text = "Read from device";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(165, 488);
            this.button12.Size = new System.Drawing.Size(150, 25);
            this.button12.Text = "Send to device";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(800, 542);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "GSM alarm configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem plikToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem nowaKonfiguracjaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem otworzKonfiguracjeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zapiszKonfiguracjeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zakonczToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem urzadzenieToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem polaczZUklademToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem rozlaczToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.RadioButton radioButton6;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox5;
        public System.Windows.Forms.CheckBox checkBox28;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckBox checkBox6;
        public System.Windows.Forms.CheckBox checkBox29;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox7;
        public System.Windows.Forms.CheckBox checkBox30;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBox5;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.CheckBox checkBox8;
        public System.Windows.Forms.CheckBox checkBox31;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.CheckBox checkBox9;
        public System.Windows.Forms.CheckBox checkBox10;
        public System.Windows.Forms.CheckBox checkBox11;
        public System.Windows.Forms.CheckBox checkBox12;
        public System.Windows.Forms.CheckBox checkBox13;
        public System.Windows.Forms.CheckBox checkBox14;
        public System.Windows.Forms.CheckBox checkBox15;
        public System.Windows.Forms.CheckBox checkBox32;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox checkBox16;
        public System.Windows.Forms.CheckBox checkBox17;
        public System.Windows.Forms.CheckBox checkBox18;
        public System.Windows.Forms.TextBox textBox6;
        public System.Windows.Forms.CheckBox checkBox19;
        public System.Windows.Forms.TextBox textBox7;
        public System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.CheckBox checkBox20;
        public System.Windows.Forms.CheckBox checkBox26;
        public System.Windows.Forms.CheckBox checkBox27;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox8;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textBox23;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox comboBox2;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox comboBox3;
        public System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.CheckBox checkBox23;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox textBox11;
        public System.Windows.Forms.GroupBox groupBox9;
        public System.Windows.Forms.CheckBox checkBox21;
        public System.Windows.Forms.TextBox textBox9;
        public System.Windows.Forms.CheckBox checkBox22;
        public System.Windows.Forms.TextBox textBox10;
        public System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.CheckBox checkBox33;
        public System.Windows.Forms.CheckBox checkBox34;
        public System.Windows.Forms.CheckBox checkBox35;
        public System.Windows.Forms.CheckBox checkBox36;
        public System.Windows.Forms.CheckBox checkBox37;
        public System.Windows.Forms.CheckBox checkBox38;
        public System.Windows.Forms.CheckBox checkBox39;
        public System.Windows.Forms.CheckBox checkBox40;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBox12;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox textBox13;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox textBox14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox textBox15;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox textBox16;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox textBox17;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox textBox18;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox textBox19;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox textBox20;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox textBox21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox textBox24;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox textBox25;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox textBox26;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox textBox27;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox textBox28;
        public System.Windows.Forms.Button button18;
        public System.Windows.Forms.Button button12;
    }
}
