namespace Sunny.UI.Demo
{
    partial class Index
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiLabel60 = new Sunny.UI.UILabel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel61 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel62 = new Sunny.UI.UILabel();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiLabel63 = new Sunny.UI.UILabel();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiLabel64 = new Sunny.UI.UILabel();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel65 = new Sunny.UI.UILabel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiLabel66 = new Sunny.UI.UILabel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiDatetimePicker1 = new Sunny.UI.UIDatetimePicker();
            this.uiBattery1 = new Sunny.UI.UIBattery();
            this.uiLabel86 = new Sunny.UI.UILabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.uiTextBox11 = new Sunny.UI.UITextBox();
            this.uiComboBox11 = new Sunny.UI.UIComboBox();
            this.uiComboBox15 = new Sunny.UI.UIComboBox();
            this.uiComboBox16 = new Sunny.UI.UIComboBox();
            this.uiComboBox17 = new Sunny.UI.UIComboBox();
            this.uiComboBox18 = new Sunny.UI.UIComboBox();
            this.uiComboBox10 = new Sunny.UI.UIComboBox();
            this.uiDatetimePicker2 = new Sunny.UI.UIDatetimePicker();
            this.uiComboBox2 = new Sunny.UI.UIComboBox();
            this.uiComboBox1 = new Sunny.UI.UIComboBox();
            this.uiComboBox3 = new Sunny.UI.UIComboBox();
            this.uiComboBox14 = new Sunny.UI.UIComboBox();
            this.uiCheckBox7 = new Sunny.UI.UICheckBox();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uiRadioButton7 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton8 = new Sunny.UI.UIRadioButton();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiRadioButton9 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton10 = new Sunny.UI.UIRadioButton();
            this.uiLabel23 = new Sunny.UI.UILabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uiRadioButton5 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton6 = new Sunny.UI.UIRadioButton();
            this.uiLabel24 = new Sunny.UI.UILabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uiRadioButton1 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton2 = new Sunny.UI.UIRadioButton();
            this.uiLabel25 = new Sunny.UI.UILabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.uiRadioButton3 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton4 = new Sunny.UI.UIRadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.uiLabel26 = new Sunny.UI.UILabel();
            this.uiTextBox7 = new Sunny.UI.UITextBox();
            this.uiLabel27 = new Sunny.UI.UILabel();
            this.uiTextBox3 = new Sunny.UI.UITextBox();
            this.uiLabel28 = new Sunny.UI.UILabel();
            this.uiRichTextBox1 = new Sunny.UI.UIRichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.uiLabel29 = new Sunny.UI.UILabel();
            this.uiLabel30 = new Sunny.UI.UILabel();
            this.uiLabel31 = new Sunny.UI.UILabel();
            this.uiLabel32 = new Sunny.UI.UILabel();
            this.uiLabel33 = new Sunny.UI.UILabel();
            this.uiLabel34 = new Sunny.UI.UILabel();
            this.uiLabel35 = new Sunny.UI.UILabel();
            this.uiLabel36 = new Sunny.UI.UILabel();
            this.uiLabel37 = new Sunny.UI.UILabel();
            this.uiCheckBox1 = new Sunny.UI.UICheckBox();
            this.uiComboBox4 = new Sunny.UI.UIComboBox();
            this.uiTextBox14 = new Sunny.UI.UITextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.uiRadioButton11 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton12 = new Sunny.UI.UIRadioButton();
            this.uiTextBox15 = new Sunny.UI.UITextBox();
            this.uiTextBox16 = new Sunny.UI.UITextBox();
            this.uiLabel68 = new Sunny.UI.UILabel();
            this.uiLabel69 = new Sunny.UI.UILabel();
            this.uiLabel70 = new Sunny.UI.UILabel();
            this.uiCheckBox2 = new Sunny.UI.UICheckBox();
            this.uiComboBox5 = new Sunny.UI.UIComboBox();
            this.uiTextBox8 = new Sunny.UI.UITextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.uiRadioButton14 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton13 = new Sunny.UI.UIRadioButton();
            this.uiTextBox22 = new Sunny.UI.UITextBox();
            this.uiTextBox21 = new Sunny.UI.UITextBox();
            this.uiLabel71 = new Sunny.UI.UILabel();
            this.uiLabel72 = new Sunny.UI.UILabel();
            this.uiLabel73 = new Sunny.UI.UILabel();
            this.uiCheckBox3 = new Sunny.UI.UICheckBox();
            this.uiComboBox6 = new Sunny.UI.UIComboBox();
            this.uiTextBox17 = new Sunny.UI.UITextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.uiRadioButton16 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton15 = new Sunny.UI.UIRadioButton();
            this.uiTextBox24 = new Sunny.UI.UITextBox();
            this.uiTextBox23 = new Sunny.UI.UITextBox();
            this.uiLabel74 = new Sunny.UI.UILabel();
            this.uiLabel75 = new Sunny.UI.UILabel();
            this.uiLabel76 = new Sunny.UI.UILabel();
            this.uiCheckBox4 = new Sunny.UI.UICheckBox();
            this.uiComboBox7 = new Sunny.UI.UIComboBox();
            this.uiTextBox18 = new Sunny.UI.UITextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.uiRadioButton18 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton17 = new Sunny.UI.UIRadioButton();
            this.uiTextBox26 = new Sunny.UI.UITextBox();
            this.uiTextBox25 = new Sunny.UI.UITextBox();
            this.uiLabel77 = new Sunny.UI.UILabel();
            this.uiLabel78 = new Sunny.UI.UILabel();
            this.uiLabel79 = new Sunny.UI.UILabel();
            this.uiCheckBox5 = new Sunny.UI.UICheckBox();
            this.uiComboBox8 = new Sunny.UI.UIComboBox();
            this.uiTextBox19 = new Sunny.UI.UITextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.uiRadioButton20 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton19 = new Sunny.UI.UIRadioButton();
            this.uiTextBox28 = new Sunny.UI.UITextBox();
            this.uiTextBox27 = new Sunny.UI.UITextBox();
            this.uiLabel80 = new Sunny.UI.UILabel();
            this.uiLabel81 = new Sunny.UI.UILabel();
            this.uiLabel82 = new Sunny.UI.UILabel();
            this.uiCheckBox6 = new Sunny.UI.UICheckBox();
            this.uiComboBox9 = new Sunny.UI.UIComboBox();
            this.uiTextBox20 = new Sunny.UI.UITextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.uiRadioButton22 = new Sunny.UI.UIRadioButton();
            this.uiRadioButton21 = new Sunny.UI.UIRadioButton();
            this.uiTextBox30 = new Sunny.UI.UITextBox();
            this.uiTextBox29 = new Sunny.UI.UITextBox();
            this.uiLabel83 = new Sunny.UI.UILabel();
            this.uiLabel84 = new Sunny.UI.UILabel();
            this.uiLabel85 = new Sunny.UI.UILabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.uiLabel38 = new Sunny.UI.UILabel();
            this.uiMarkLabel19 = new Sunny.UI.UIMarkLabel();
            this.uiLabel39 = new Sunny.UI.UILabel();
            this.uiMarkLabel20 = new Sunny.UI.UIMarkLabel();
            this.uiLabel40 = new Sunny.UI.UILabel();
            this.uiMarkLabel21 = new Sunny.UI.UIMarkLabel();
            this.uiLabel41 = new Sunny.UI.UILabel();
            this.uiMarkLabel25 = new Sunny.UI.UIMarkLabel();
            this.uiLabel42 = new Sunny.UI.UILabel();
            this.uiMarkLabel26 = new Sunny.UI.UIMarkLabel();
            this.uiLabel43 = new Sunny.UI.UILabel();
            this.uiMarkLabel6 = new Sunny.UI.UIMarkLabel();
            this.uiLabel44 = new Sunny.UI.UILabel();
            this.uiMarkLabel22 = new Sunny.UI.UIMarkLabel();
            this.uiLabel45 = new Sunny.UI.UILabel();
            this.uiMarkLabel23 = new Sunny.UI.UIMarkLabel();
            this.uiLabel46 = new Sunny.UI.UILabel();
            this.uiMarkLabel24 = new Sunny.UI.UIMarkLabel();
            this.uiLabel47 = new Sunny.UI.UILabel();
            this.uiMarkLabel3 = new Sunny.UI.UIMarkLabel();
            this.uiLabel48 = new Sunny.UI.UILabel();
            this.uiMarkLabel2 = new Sunny.UI.UIMarkLabel();
            this.uiLabel49 = new Sunny.UI.UILabel();
            this.uiMarkLabel4 = new Sunny.UI.UIMarkLabel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.uiCheckBox8 = new Sunny.UI.UICheckBox();
            this.uiRichTextBox2 = new Sunny.UI.UIRichTextBox();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.uiLabel1);
            this.groupBox1.Controls.Add(this.uiLabel60);
            this.groupBox1.Controls.Add(this.uiLabel2);
            this.groupBox1.Controls.Add(this.uiLabel6);
            this.groupBox1.Controls.Add(this.uiLabel3);
            this.groupBox1.Controls.Add(this.uiLabel4);
            this.groupBox1.Controls.Add(this.uiLabel61);
            this.groupBox1.Controls.Add(this.uiLabel5);
            this.groupBox1.Controls.Add(this.uiLabel62);
            this.groupBox1.Controls.Add(this.uiLabel7);
            this.groupBox1.Controls.Add(this.uiLabel63);
            this.groupBox1.Controls.Add(this.uiLabel8);
            this.groupBox1.Controls.Add(this.uiLabel64);
            this.groupBox1.Controls.Add(this.uiLabel9);
            this.groupBox1.Controls.Add(this.uiLabel65);
            this.groupBox1.Controls.Add(this.uiLabel10);
            this.groupBox1.Controls.Add(this.uiLabel66);
            this.groupBox1.Controls.Add(this.uiLabel11);
            this.groupBox1.Controls.Add(this.uiDatetimePicker1);
            this.groupBox1.Controls.Add(this.uiBattery1);
            this.groupBox1.Controls.Add(this.uiLabel86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Device";
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Size = new System.Drawing.Size(300, 290);
            this.groupBox1.TabIndex = 0;
            // uiLabel1
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Text = "Device type";
            this.uiLabel1.Location = new System.Drawing.Point(10, 25);
            this.uiLabel1.Size = new System.Drawing.Size(96, 18);
            this.uiLabel1.TabIndex = 0;
            // uiLabel60
            this.uiLabel60.Name = "uiLabel60";
            this.uiLabel60.Text = "N/A";
            this.uiLabel60.Location = new System.Drawing.Point(108, 25);
            this.uiLabel60.Size = new System.Drawing.Size(184, 18);
            this.uiLabel60.TabIndex = 1;
            // uiLabel2
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Text = "Device number";
            this.uiLabel2.Location = new System.Drawing.Point(10, 51);
            this.uiLabel2.Size = new System.Drawing.Size(96, 18);
            this.uiLabel2.TabIndex = 2;
            // uiLabel6
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Text = "N/A";
            this.uiLabel6.Location = new System.Drawing.Point(108, 51);
            this.uiLabel6.Size = new System.Drawing.Size(184, 18);
            this.uiLabel6.TabIndex = 3;
            // uiLabel3
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Text = "Device clock";
            this.uiLabel3.Location = new System.Drawing.Point(10, 77);
            this.uiLabel3.Size = new System.Drawing.Size(96, 18);
            this.uiLabel3.TabIndex = 4;
            // uiLabel4
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Text = "State";
            this.uiLabel4.Location = new System.Drawing.Point(10, 103);
            this.uiLabel4.Size = new System.Drawing.Size(96, 18);
            this.uiLabel4.TabIndex = 5;
            // uiLabel61
            this.uiLabel61.Name = "uiLabel61";
            this.uiLabel61.Text = "";
            this.uiLabel61.Location = new System.Drawing.Point(108, 103);
            this.uiLabel61.Size = new System.Drawing.Size(184, 18);
            this.uiLabel61.TabIndex = 6;
            // uiLabel5
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Text = "Records";
            this.uiLabel5.Location = new System.Drawing.Point(10, 129);
            this.uiLabel5.Size = new System.Drawing.Size(96, 18);
            this.uiLabel5.TabIndex = 7;
            // uiLabel62
            this.uiLabel62.Name = "uiLabel62";
            this.uiLabel62.Text = "";
            this.uiLabel62.Location = new System.Drawing.Point(108, 129);
            this.uiLabel62.Size = new System.Drawing.Size(184, 18);
            this.uiLabel62.TabIndex = 8;
            // uiLabel7
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Text = "Start time";
            this.uiLabel7.Location = new System.Drawing.Point(10, 155);
            this.uiLabel7.Size = new System.Drawing.Size(96, 18);
            this.uiLabel7.TabIndex = 9;
            // uiLabel63
            this.uiLabel63.Name = "uiLabel63";
            this.uiLabel63.Text = "";
            this.uiLabel63.Location = new System.Drawing.Point(108, 155);
            this.uiLabel63.Size = new System.Drawing.Size(184, 18);
            this.uiLabel63.TabIndex = 10;
            // uiLabel8
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Text = "Capacity";
            this.uiLabel8.Location = new System.Drawing.Point(10, 181);
            this.uiLabel8.Size = new System.Drawing.Size(96, 18);
            this.uiLabel8.TabIndex = 11;
            // uiLabel64
            this.uiLabel64.Name = "uiLabel64";
            this.uiLabel64.Text = "";
            this.uiLabel64.Location = new System.Drawing.Point(108, 181);
            this.uiLabel64.Size = new System.Drawing.Size(184, 18);
            this.uiLabel64.TabIndex = 12;
            // uiLabel9
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Text = "Use count";
            this.uiLabel9.Location = new System.Drawing.Point(10, 207);
            this.uiLabel9.Size = new System.Drawing.Size(96, 18);
            this.uiLabel9.TabIndex = 13;
            // uiLabel65
            this.uiLabel65.Name = "uiLabel65";
            this.uiLabel65.Text = "";
            this.uiLabel65.Location = new System.Drawing.Point(108, 207);
            this.uiLabel65.Size = new System.Drawing.Size(184, 18);
            this.uiLabel65.TabIndex = 14;
            // uiLabel10
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Text = "Marks";
            this.uiLabel10.Location = new System.Drawing.Point(10, 233);
            this.uiLabel10.Size = new System.Drawing.Size(96, 18);
            this.uiLabel10.TabIndex = 15;
            // uiLabel66
            this.uiLabel66.Name = "uiLabel66";
            this.uiLabel66.Text = "";
            this.uiLabel66.Location = new System.Drawing.Point(108, 233);
            this.uiLabel66.Size = new System.Drawing.Size(184, 18);
            this.uiLabel66.TabIndex = 16;
            // uiLabel11
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Text = "Battery";
            this.uiLabel11.Location = new System.Drawing.Point(10, 259);
            this.uiLabel11.Size = new System.Drawing.Size(96, 18);
            this.uiLabel11.TabIndex = 17;
            // uiDatetimePicker1
            this.uiDatetimePicker1.Name = "uiDatetimePicker1";
            this.uiDatetimePicker1.Location = new System.Drawing.Point(108, 74);
            this.uiDatetimePicker1.Size = new System.Drawing.Size(150, 21);
            this.uiDatetimePicker1.TabIndex = 18;
            // uiBattery1
            this.uiBattery1.Name = "uiBattery1";
            this.uiBattery1.Location = new System.Drawing.Point(108, 256);
            this.uiBattery1.Size = new System.Drawing.Size(60, 22);
            this.uiBattery1.TabIndex = 19;
            // uiLabel86
            this.uiLabel86.Name = "uiLabel86";
            this.uiLabel86.Text = "";
            this.uiLabel86.Location = new System.Drawing.Point(174, 259);
            this.uiLabel86.Size = new System.Drawing.Size(60, 18);
            this.uiLabel86.TabIndex = 20;
            // groupBox2
            this.groupBox2.Controls.Add(this.uiLabel12);
            this.groupBox2.Controls.Add(this.uiLabel13);
            this.groupBox2.Controls.Add(this.uiLabel14);
            this.groupBox2.Controls.Add(this.uiLabel15);
            this.groupBox2.Controls.Add(this.uiLabel16);
            this.groupBox2.Controls.Add(this.uiLabel17);
            this.groupBox2.Controls.Add(this.uiLabel18);
            this.groupBox2.Controls.Add(this.uiLabel19);
            this.groupBox2.Controls.Add(this.uiLabel20);
            this.groupBox2.Controls.Add(this.uiTextBox11);
            this.groupBox2.Controls.Add(this.uiComboBox11);
            this.groupBox2.Controls.Add(this.uiComboBox15);
            this.groupBox2.Controls.Add(this.uiComboBox16);
            this.groupBox2.Controls.Add(this.uiComboBox17);
            this.groupBox2.Controls.Add(this.uiComboBox18);
            this.groupBox2.Controls.Add(this.uiComboBox10);
            this.groupBox2.Controls.Add(this.uiDatetimePicker2);
            this.groupBox2.Controls.Add(this.uiComboBox2);
            this.groupBox2.Controls.Add(this.uiComboBox1);
            this.groupBox2.Controls.Add(this.uiComboBox3);
            this.groupBox2.Controls.Add(this.uiComboBox14);
            this.groupBox2.Controls.Add(this.uiCheckBox7);
            this.groupBox2.Controls.Add(this.uiLabel21);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.uiLabel22);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.uiLabel23);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.uiLabel24);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.uiLabel25);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Settings";
            this.groupBox2.Location = new System.Drawing.Point(312, 6);
            this.groupBox2.Size = new System.Drawing.Size(548, 290);
            this.groupBox2.TabIndex = 1;
            // uiLabel12
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Text = "Work days";
            this.uiLabel12.Location = new System.Drawing.Point(10, 25);
            this.uiLabel12.Size = new System.Drawing.Size(90, 18);
            this.uiLabel12.TabIndex = 0;
            // uiLabel13
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Text = "Interval h/m/s";
            this.uiLabel13.Location = new System.Drawing.Point(10, 51);
            this.uiLabel13.Size = new System.Drawing.Size(90, 18);
            this.uiLabel13.TabIndex = 1;
            // uiLabel14
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Text = "Start delay h/m";
            this.uiLabel14.Location = new System.Drawing.Point(10, 77);
            this.uiLabel14.Size = new System.Drawing.Size(90, 18);
            this.uiLabel14.TabIndex = 2;
            // uiLabel15
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Text = "Start mode";
            this.uiLabel15.Location = new System.Drawing.Point(10, 103);
            this.uiLabel15.Size = new System.Drawing.Size(90, 18);
            this.uiLabel15.TabIndex = 3;
            // uiLabel16
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Text = "Timed start";
            this.uiLabel16.Location = new System.Drawing.Point(10, 129);
            this.uiLabel16.Size = new System.Drawing.Size(90, 18);
            this.uiLabel16.TabIndex = 4;
            // uiLabel17
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Text = "Time zone";
            this.uiLabel17.Location = new System.Drawing.Point(10, 155);
            this.uiLabel17.Size = new System.Drawing.Size(90, 18);
            this.uiLabel17.TabIndex = 5;
            // uiLabel18
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Text = "Time format";
            this.uiLabel18.Location = new System.Drawing.Point(10, 181);
            this.uiLabel18.Size = new System.Drawing.Size(90, 18);
            this.uiLabel18.TabIndex = 6;
            // uiLabel19
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Text = "Report format";
            this.uiLabel19.Location = new System.Drawing.Point(10, 207);
            this.uiLabel19.Size = new System.Drawing.Size(90, 18);
            this.uiLabel19.TabIndex = 7;
            // uiLabel20
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Text = "Probe type";
            this.uiLabel20.Location = new System.Drawing.Point(10, 233);
            this.uiLabel20.Size = new System.Drawing.Size(90, 18);
            this.uiLabel20.TabIndex = 8;
            // uiTextBox11
            this.uiTextBox11.Name = "uiTextBox11";
            this.uiTextBox11.Location = new System.Drawing.Point(102, 22);
            this.uiTextBox11.Size = new System.Drawing.Size(60, 20);
            this.uiTextBox11.TabIndex = 9;
            // uiComboBox11
            this.uiComboBox11.Name = "uiComboBox11";
            this.uiComboBox11.Location = new System.Drawing.Point(102, 48);
            this.uiComboBox11.Size = new System.Drawing.Size(60, 21);
            this.uiComboBox11.TabIndex = 10;
            // uiComboBox15
            this.uiComboBox15.Name = "uiComboBox15";
            this.uiComboBox15.Location = new System.Drawing.Point(166, 48);
            this.uiComboBox15.Size = new System.Drawing.Size(60, 21);
            this.uiComboBox15.TabIndex = 11;
            // uiComboBox16
            this.uiComboBox16.Name = "uiComboBox16";
            this.uiComboBox16.Location = new System.Drawing.Point(230, 48);
            this.uiComboBox16.Size = new System.Drawing.Size(60, 21);
            this.uiComboBox16.TabIndex = 12;
            // uiComboBox17
            this.uiComboBox17.Name = "uiComboBox17";
            this.uiComboBox17.Location = new System.Drawing.Point(102, 74);
            this.uiComboBox17.Size = new System.Drawing.Size(60, 21);
            this.uiComboBox17.TabIndex = 13;
            // uiComboBox18
            this.uiComboBox18.Name = "uiComboBox18";
            this.uiComboBox18.Location = new System.Drawing.Point(166, 74);
            this.uiComboBox18.Size = new System.Drawing.Size(60, 21);
            this.uiComboBox18.TabIndex = 14;
            // uiComboBox10
            this.uiComboBox10.Name = "uiComboBox10";
            this.uiComboBox10.Location = new System.Drawing.Point(102, 100);
            this.uiComboBox10.Size = new System.Drawing.Size(150, 21);
            this.uiComboBox10.TabIndex = 15;
            // uiDatetimePicker2
            this.uiDatetimePicker2.Name = "uiDatetimePicker2";
            this.uiDatetimePicker2.Location = new System.Drawing.Point(102, 126);
            this.uiDatetimePicker2.Size = new System.Drawing.Size(150, 21);
            this.uiDatetimePicker2.TabIndex = 16;
            // uiComboBox2
            this.uiComboBox2.Name = "uiComboBox2";
            this.uiComboBox2.Location = new System.Drawing.Point(102, 152);
            this.uiComboBox2.Size = new System.Drawing.Size(200, 21);
            this.uiComboBox2.TabIndex = 17;
            // uiComboBox1
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Location = new System.Drawing.Point(102, 178);
            this.uiComboBox1.Size = new System.Drawing.Size(150, 21);
            this.uiComboBox1.TabIndex = 18;
            // uiComboBox3
            this.uiComboBox3.Name = "uiComboBox3";
            this.uiComboBox3.Location = new System.Drawing.Point(102, 204);
            this.uiComboBox3.Size = new System.Drawing.Size(150, 21);
            this.uiComboBox3.TabIndex = 19;
            // uiComboBox14
            this.uiComboBox14.Name = "uiComboBox14";
            this.uiComboBox14.Location = new System.Drawing.Point(102, 230);
            this.uiComboBox14.Size = new System.Drawing.Size(150, 21);
            this.uiComboBox14.TabIndex = 20;
            // uiCheckBox7
            this.uiCheckBox7.Name = "uiCheckBox7";
            this.uiCheckBox7.Text = "Stop by button";
            this.uiCheckBox7.Location = new System.Drawing.Point(102, 256);
            this.uiCheckBox7.Size = new System.Drawing.Size(150, 20);
            this.uiCheckBox7.TabIndex = 21;
            // uiLabel21
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Text = "Unit";
            this.uiLabel21.Location = new System.Drawing.Point(312, 25);
            this.uiLabel21.Size = new System.Drawing.Size(100, 18);
            this.uiLabel21.TabIndex = 22;
            // panel1
            this.panel1.Controls.Add(this.uiRadioButton7);
            this.panel1.Controls.Add(this.uiRadioButton8);
            this.panel1.Name = "panel1";
            this.panel1.Location = new System.Drawing.Point(414, 20);
            this.panel1.Size = new System.Drawing.Size(126, 24);
            this.panel1.TabIndex = 23;
            // uiRadioButton7
            this.uiRadioButton7.Name = "uiRadioButton7";
            this.uiRadioButton7.Text = "°C";
            this.uiRadioButton7.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton7.Size = new System.Drawing.Size(70, 20);
            this.uiRadioButton7.TabIndex = 0;
            // uiRadioButton8
            this.uiRadioButton8.Name = "uiRadioButton8";
            this.uiRadioButton8.Text = "°F";
            this.uiRadioButton8.Location = new System.Drawing.Point(70, 2);
            this.uiRadioButton8.Size = new System.Drawing.Size(56, 20);
            this.uiRadioButton8.TabIndex = 1;
            // uiLabel22
            this.uiLabel22.Name = "uiLabel22";
            this.uiLabel22.Text = "Report language";
            this.uiLabel22.Location = new System.Drawing.Point(312, 51);
            this.uiLabel22.Size = new System.Drawing.Size(100, 18);
            this.uiLabel22.TabIndex = 24;
            // panel2
            this.panel2.Controls.Add(this.uiRadioButton9);
            this.panel2.Controls.Add(this.uiRadioButton10);
            this.panel2.Name = "panel2";
            this.panel2.Location = new System.Drawing.Point(414, 46);
            this.panel2.Size = new System.Drawing.Size(126, 24);
            this.panel2.TabIndex = 25;
            // uiRadioButton9
            this.uiRadioButton9.Name = "uiRadioButton9";
            this.uiRadioButton9.Text = "English";
            this.uiRadioButton9.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton9.Size = new System.Drawing.Size(70, 20);
            this.uiRadioButton9.TabIndex = 0;
            // uiRadioButton10
            this.uiRadioButton10.Name = "uiRadioButton10";
            this.uiRadioButton10.Text = "中文";
            this.uiRadioButton10.Location = new System.Drawing.Point(70, 2);
            this.uiRadioButton10.Size = new System.Drawing.Size(56, 20);
            this.uiRadioButton10.TabIndex = 1;
            // uiLabel23
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Text = "Temp report";
            this.uiLabel23.Location = new System.Drawing.Point(312, 77);
            this.uiLabel23.Size = new System.Drawing.Size(100, 18);
            this.uiLabel23.TabIndex = 26;
            // panel3
            this.panel3.Controls.Add(this.uiRadioButton5);
            this.panel3.Controls.Add(this.uiRadioButton6);
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(414, 72);
            this.panel3.Size = new System.Drawing.Size(126, 24);
            this.panel3.TabIndex = 27;
            // uiRadioButton5
            this.uiRadioButton5.Name = "uiRadioButton5";
            this.uiRadioButton5.Text = "On";
            this.uiRadioButton5.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton5.Size = new System.Drawing.Size(70, 20);
            this.uiRadioButton5.TabIndex = 0;
            // uiRadioButton6
            this.uiRadioButton6.Name = "uiRadioButton6";
            this.uiRadioButton6.Text = "Off";
            this.uiRadioButton6.Location = new System.Drawing.Point(70, 2);
            this.uiRadioButton6.Size = new System.Drawing.Size(56, 20);
            this.uiRadioButton6.TabIndex = 1;
            // uiLabel24
            this.uiLabel24.Name = "uiLabel24";
            this.uiLabel24.Text = "Pause";
            this.uiLabel24.Location = new System.Drawing.Point(312, 103);
            this.uiLabel24.Size = new System.Drawing.Size(100, 18);
            this.uiLabel24.TabIndex = 28;
            // panel4
            this.panel4.Controls.Add(this.uiRadioButton1);
            this.panel4.Controls.Add(this.uiRadioButton2);
            this.panel4.Name = "panel4";
            this.panel4.Location = new System.Drawing.Point(414, 98);
            this.panel4.Size = new System.Drawing.Size(126, 24);
            this.panel4.TabIndex = 29;
            // uiRadioButton1
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Text = "On";
            this.uiRadioButton1.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton1.Size = new System.Drawing.Size(70, 20);
            this.uiRadioButton1.TabIndex = 0;
            // uiRadioButton2
            this.uiRadioButton2.Name = "uiRadioButton2";
            this.uiRadioButton2.Text = "Off";
            this.uiRadioButton2.Location = new System.Drawing.Point(70, 2);
            this.uiRadioButton2.Size = new System.Drawing.Size(56, 20);
            this.uiRadioButton2.TabIndex = 1;
            // uiLabel25
            this.uiLabel25.Name = "uiLabel25";
            this.uiLabel25.Text = "Repeat start";
            this.uiLabel25.Location = new System.Drawing.Point(312, 129);
            this.uiLabel25.Size = new System.Drawing.Size(100, 18);
            this.uiLabel25.TabIndex = 30;
            // panel5
            this.panel5.Controls.Add(this.uiRadioButton3);
            this.panel5.Controls.Add(this.uiRadioButton4);
            this.panel5.Name = "panel5";
            this.panel5.Location = new System.Drawing.Point(414, 124);
            this.panel5.Size = new System.Drawing.Size(126, 24);
            this.panel5.TabIndex = 31;
            // uiRadioButton3
            this.uiRadioButton3.Name = "uiRadioButton3";
            this.uiRadioButton3.Text = "On";
            this.uiRadioButton3.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton3.Size = new System.Drawing.Size(70, 20);
            this.uiRadioButton3.TabIndex = 0;
            // uiRadioButton4
            this.uiRadioButton4.Name = "uiRadioButton4";
            this.uiRadioButton4.Text = "Off";
            this.uiRadioButton4.Location = new System.Drawing.Point(70, 2);
            this.uiRadioButton4.Size = new System.Drawing.Size(56, 20);
            this.uiRadioButton4.TabIndex = 1;
            // groupBox3
            this.groupBox3.Controls.Add(this.uiLabel26);
            this.groupBox3.Controls.Add(this.uiTextBox7);
            this.groupBox3.Controls.Add(this.uiLabel27);
            this.groupBox3.Controls.Add(this.uiTextBox3);
            this.groupBox3.Controls.Add(this.uiLabel28);
            this.groupBox3.Controls.Add(this.uiRichTextBox1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Passwords and note";
            this.groupBox3.Location = new System.Drawing.Point(866, 6);
            this.groupBox3.Size = new System.Drawing.Size(228, 290);
            this.groupBox3.TabIndex = 2;
            // uiLabel26
            this.uiLabel26.Name = "uiLabel26";
            this.uiLabel26.Text = "Software password";
            this.uiLabel26.Location = new System.Drawing.Point(10, 21);
            this.uiLabel26.Size = new System.Drawing.Size(208, 18);
            this.uiLabel26.TabIndex = 0;
            // uiTextBox7
            this.uiTextBox7.Name = "uiTextBox7";
            this.uiTextBox7.Location = new System.Drawing.Point(10, 40);
            this.uiTextBox7.Size = new System.Drawing.Size(208, 20);
            this.uiTextBox7.PasswordChar = '*';
            this.uiTextBox7.TabIndex = 1;
            // uiLabel27
            this.uiLabel27.Name = "uiLabel27";
            this.uiLabel27.Text = "Document password";
            this.uiLabel27.Location = new System.Drawing.Point(10, 67);
            this.uiLabel27.Size = new System.Drawing.Size(208, 18);
            this.uiLabel27.TabIndex = 2;
            // uiTextBox3
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.Location = new System.Drawing.Point(10, 86);
            this.uiTextBox3.Size = new System.Drawing.Size(208, 20);
            this.uiTextBox3.PasswordChar = '*';
            this.uiTextBox3.TabIndex = 3;
            // uiLabel28
            this.uiLabel28.Name = "uiLabel28";
            this.uiLabel28.Text = "Trip description";
            this.uiLabel28.Location = new System.Drawing.Point(10, 113);
            this.uiLabel28.Size = new System.Drawing.Size(208, 18);
            this.uiLabel28.TabIndex = 4;
            // uiRichTextBox1
            this.uiRichTextBox1.Name = "uiRichTextBox1";
            this.uiRichTextBox1.Location = new System.Drawing.Point(10, 132);
            this.uiRichTextBox1.Size = new System.Drawing.Size(208, 148);
            this.uiRichTextBox1.TabIndex = 5;
            // groupBox4
            this.groupBox4.Controls.Add(this.uiLabel29);
            this.groupBox4.Controls.Add(this.uiLabel30);
            this.groupBox4.Controls.Add(this.uiLabel31);
            this.groupBox4.Controls.Add(this.uiLabel32);
            this.groupBox4.Controls.Add(this.uiLabel33);
            this.groupBox4.Controls.Add(this.uiLabel34);
            this.groupBox4.Controls.Add(this.uiLabel35);
            this.groupBox4.Controls.Add(this.uiLabel36);
            this.groupBox4.Controls.Add(this.uiLabel37);
            this.groupBox4.Controls.Add(this.uiCheckBox1);
            this.groupBox4.Controls.Add(this.uiComboBox4);
            this.groupBox4.Controls.Add(this.uiTextBox14);
            this.groupBox4.Controls.Add(this.panel6);
            this.groupBox4.Controls.Add(this.uiTextBox15);
            this.groupBox4.Controls.Add(this.uiTextBox16);
            this.groupBox4.Controls.Add(this.uiLabel68);
            this.groupBox4.Controls.Add(this.uiLabel69);
            this.groupBox4.Controls.Add(this.uiLabel70);
            this.groupBox4.Controls.Add(this.uiCheckBox2);
            this.groupBox4.Controls.Add(this.uiComboBox5);
            this.groupBox4.Controls.Add(this.uiTextBox8);
            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.uiTextBox22);
            this.groupBox4.Controls.Add(this.uiTextBox21);
            this.groupBox4.Controls.Add(this.uiLabel71);
            this.groupBox4.Controls.Add(this.uiLabel72);
            this.groupBox4.Controls.Add(this.uiLabel73);
            this.groupBox4.Controls.Add(this.uiCheckBox3);
            this.groupBox4.Controls.Add(this.uiComboBox6);
            this.groupBox4.Controls.Add(this.uiTextBox17);
            this.groupBox4.Controls.Add(this.panel8);
            this.groupBox4.Controls.Add(this.uiTextBox24);
            this.groupBox4.Controls.Add(this.uiTextBox23);
            this.groupBox4.Controls.Add(this.uiLabel74);
            this.groupBox4.Controls.Add(this.uiLabel75);
            this.groupBox4.Controls.Add(this.uiLabel76);
            this.groupBox4.Controls.Add(this.uiCheckBox4);
            this.groupBox4.Controls.Add(this.uiComboBox7);
            this.groupBox4.Controls.Add(this.uiTextBox18);
            this.groupBox4.Controls.Add(this.panel9);
            this.groupBox4.Controls.Add(this.uiTextBox26);
            this.groupBox4.Controls.Add(this.uiTextBox25);
            this.groupBox4.Controls.Add(this.uiLabel77);
            this.groupBox4.Controls.Add(this.uiLabel78);
            this.groupBox4.Controls.Add(this.uiLabel79);
            this.groupBox4.Controls.Add(this.uiCheckBox5);
            this.groupBox4.Controls.Add(this.uiComboBox8);
            this.groupBox4.Controls.Add(this.uiTextBox19);
            this.groupBox4.Controls.Add(this.panel10);
            this.groupBox4.Controls.Add(this.uiTextBox28);
            this.groupBox4.Controls.Add(this.uiTextBox27);
            this.groupBox4.Controls.Add(this.uiLabel80);
            this.groupBox4.Controls.Add(this.uiLabel81);
            this.groupBox4.Controls.Add(this.uiLabel82);
            this.groupBox4.Controls.Add(this.uiCheckBox6);
            this.groupBox4.Controls.Add(this.uiComboBox9);
            this.groupBox4.Controls.Add(this.uiTextBox20);
            this.groupBox4.Controls.Add(this.panel11);
            this.groupBox4.Controls.Add(this.uiTextBox30);
            this.groupBox4.Controls.Add(this.uiTextBox29);
            this.groupBox4.Controls.Add(this.uiLabel83);
            this.groupBox4.Controls.Add(this.uiLabel84);
            this.groupBox4.Controls.Add(this.uiLabel85);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "Alarms";
            this.groupBox4.Location = new System.Drawing.Point(6, 302);
            this.groupBox4.Size = new System.Drawing.Size(700, 206);
            this.groupBox4.TabIndex = 3;
            // uiLabel29
            this.uiLabel29.Name = "uiLabel29";
            this.uiLabel29.Text = "Alarm";
            this.uiLabel29.Location = new System.Drawing.Point(10, 19);
            this.uiLabel29.Size = new System.Drawing.Size(48, 18);
            this.uiLabel29.TabIndex = 0;
            // uiLabel30
            this.uiLabel30.Name = "uiLabel30";
            this.uiLabel30.Text = "Type";
            this.uiLabel30.Location = new System.Drawing.Point(60, 19);
            this.uiLabel30.Size = new System.Drawing.Size(110, 18);
            this.uiLabel30.TabIndex = 1;
            // uiLabel31
            this.uiLabel31.Name = "uiLabel31";
            this.uiLabel31.Text = "Limit";
            this.uiLabel31.Location = new System.Drawing.Point(176, 19);
            this.uiLabel31.Size = new System.Drawing.Size(50, 18);
            this.uiLabel31.TabIndex = 2;
            // uiLabel32
            this.uiLabel32.Name = "uiLabel32";
            this.uiLabel32.Text = "Probe";
            this.uiLabel32.Location = new System.Drawing.Point(232, 19);
            this.uiLabel32.Size = new System.Drawing.Size(116, 18);
            this.uiLabel32.TabIndex = 3;
            // uiLabel33
            this.uiLabel33.Name = "uiLabel33";
            this.uiLabel33.Text = "Delay h";
            this.uiLabel33.Location = new System.Drawing.Point(354, 19);
            this.uiLabel33.Size = new System.Drawing.Size(46, 18);
            this.uiLabel33.TabIndex = 4;
            // uiLabel34
            this.uiLabel34.Name = "uiLabel34";
            this.uiLabel34.Text = "Delay min";
            this.uiLabel34.Location = new System.Drawing.Point(404, 19);
            this.uiLabel34.Size = new System.Drawing.Size(60, 18);
            this.uiLabel34.TabIndex = 5;
            // uiLabel35
            this.uiLabel35.Name = "uiLabel35";
            this.uiLabel35.Text = "Over time";
            this.uiLabel35.Location = new System.Drawing.Point(468, 19);
            this.uiLabel35.Size = new System.Drawing.Size(100, 18);
            this.uiLabel35.TabIndex = 6;
            // uiLabel36
            this.uiLabel36.Name = "uiLabel36";
            this.uiLabel36.Text = "Times";
            this.uiLabel36.Location = new System.Drawing.Point(572, 19);
            this.uiLabel36.Size = new System.Drawing.Size(50, 18);
            this.uiLabel36.TabIndex = 7;
            // uiLabel37
            this.uiLabel37.Name = "uiLabel37";
            this.uiLabel37.Text = "State";
            this.uiLabel37.Location = new System.Drawing.Point(626, 19);
            this.uiLabel37.Size = new System.Drawing.Size(68, 18);
            this.uiLabel37.TabIndex = 8;
            // uiCheckBox1
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Text = "H3";
            this.uiCheckBox1.Location = new System.Drawing.Point(10, 40);
            this.uiCheckBox1.Size = new System.Drawing.Size(48, 20);
            this.uiCheckBox1.TabIndex = 9;
            // uiComboBox4
            this.uiComboBox4.Name = "uiComboBox4";
            this.uiComboBox4.Location = new System.Drawing.Point(60, 40);
            this.uiComboBox4.Size = new System.Drawing.Size(110, 21);
            this.uiComboBox4.TabIndex = 10;
            // uiTextBox14
            this.uiTextBox14.Name = "uiTextBox14";
            this.uiTextBox14.Location = new System.Drawing.Point(176, 40);
            this.uiTextBox14.Size = new System.Drawing.Size(50, 20);
            this.uiTextBox14.TabIndex = 11;
            // panel6
            this.panel6.Controls.Add(this.uiRadioButton11);
            this.panel6.Controls.Add(this.uiRadioButton12);
            this.panel6.Name = "panel6";
            this.panel6.Location = new System.Drawing.Point(232, 38);
            this.panel6.Size = new System.Drawing.Size(116, 24);
            this.panel6.TabIndex = 12;
            // uiRadioButton11
            this.uiRadioButton11.Name = "uiRadioButton11";
            this.uiRadioButton11.Text = "Temp";
            this.uiRadioButton11.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton11.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton11.TabIndex = 0;
            // uiRadioButton12
            this.uiRadioButton12.Name = "uiRadioButton12";
            this.uiRadioButton12.Text = "Humi";
            this.uiRadioButton12.Location = new System.Drawing.Point(58, 2);
            this.uiRadioButton12.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton12.TabIndex = 1;
            // uiTextBox15
            this.uiTextBox15.Name = "uiTextBox15";
            this.uiTextBox15.Location = new System.Drawing.Point(354, 40);
            this.uiTextBox15.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox15.TabIndex = 13;
            // uiTextBox16
            this.uiTextBox16.Name = "uiTextBox16";
            this.uiTextBox16.Location = new System.Drawing.Point(404, 40);
            this.uiTextBox16.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox16.TabIndex = 14;
            // uiLabel68
            this.uiLabel68.Name = "uiLabel68";
            this.uiLabel68.Text = "";
            this.uiLabel68.Location = new System.Drawing.Point(468, 43);
            this.uiLabel68.Size = new System.Drawing.Size(100, 18);
            this.uiLabel68.TabIndex = 15;
            // uiLabel69
            this.uiLabel69.Name = "uiLabel69";
            this.uiLabel69.Text = "";
            this.uiLabel69.Location = new System.Drawing.Point(572, 43);
            this.uiLabel69.Size = new System.Drawing.Size(50, 18);
            this.uiLabel69.TabIndex = 16;
            // uiLabel70
            this.uiLabel70.Name = "uiLabel70";
            this.uiLabel70.Text = "";
            this.uiLabel70.Location = new System.Drawing.Point(626, 43);
            this.uiLabel70.Size = new System.Drawing.Size(68, 18);
            this.uiLabel70.TabIndex = 17;
            // uiCheckBox2
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.Text = "H2";
            this.uiCheckBox2.Location = new System.Drawing.Point(10, 66);
            this.uiCheckBox2.Size = new System.Drawing.Size(48, 20);
            this.uiCheckBox2.TabIndex = 18;
            // uiComboBox5
            this.uiComboBox5.Name = "uiComboBox5";
            this.uiComboBox5.Location = new System.Drawing.Point(60, 66);
            this.uiComboBox5.Size = new System.Drawing.Size(110, 21);
            this.uiComboBox5.TabIndex = 19;
            // uiTextBox8
            this.uiTextBox8.Name = "uiTextBox8";
            this.uiTextBox8.Location = new System.Drawing.Point(176, 66);
            this.uiTextBox8.Size = new System.Drawing.Size(50, 20);
            this.uiTextBox8.TabIndex = 20;
            // panel7
            this.panel7.Controls.Add(this.uiRadioButton14);
            this.panel7.Controls.Add(this.uiRadioButton13);
            this.panel7.Name = "panel7";
            this.panel7.Location = new System.Drawing.Point(232, 64);
            this.panel7.Size = new System.Drawing.Size(116, 24);
            this.panel7.TabIndex = 21;
            // uiRadioButton14
            this.uiRadioButton14.Name = "uiRadioButton14";
            this.uiRadioButton14.Text = "Temp";
            this.uiRadioButton14.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton14.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton14.TabIndex = 0;
            // uiRadioButton13
            this.uiRadioButton13.Name = "uiRadioButton13";
            this.uiRadioButton13.Text = "Humi";
            this.uiRadioButton13.Location = new System.Drawing.Point(58, 2);
            this.uiRadioButton13.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton13.TabIndex = 1;
            // uiTextBox22
            this.uiTextBox22.Name = "uiTextBox22";
            this.uiTextBox22.Location = new System.Drawing.Point(354, 66);
            this.uiTextBox22.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox22.TabIndex = 22;
            // uiTextBox21
            this.uiTextBox21.Name = "uiTextBox21";
            this.uiTextBox21.Location = new System.Drawing.Point(404, 66);
            this.uiTextBox21.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox21.TabIndex = 23;
            // uiLabel71
            this.uiLabel71.Name = "uiLabel71";
            this.uiLabel71.Text = "";
            this.uiLabel71.Location = new System.Drawing.Point(468, 69);
            this.uiLabel71.Size = new System.Drawing.Size(100, 18);
            this.uiLabel71.TabIndex = 24;
            // uiLabel72
            this.uiLabel72.Name = "uiLabel72";
            this.uiLabel72.Text = "";
            this.uiLabel72.Location = new System.Drawing.Point(572, 69);
            this.uiLabel72.Size = new System.Drawing.Size(50, 18);
            this.uiLabel72.TabIndex = 25;
            // uiLabel73
            this.uiLabel73.Name = "uiLabel73";
            this.uiLabel73.Text = "";
            this.uiLabel73.Location = new System.Drawing.Point(626, 69);
            this.uiLabel73.Size = new System.Drawing.Size(68, 18);
            this.uiLabel73.TabIndex = 26;
            // uiCheckBox3
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Text = "H1";
            this.uiCheckBox3.Location = new System.Drawing.Point(10, 92);
            this.uiCheckBox3.Size = new System.Drawing.Size(48, 20);
            this.uiCheckBox3.TabIndex = 27;
            // uiComboBox6
            this.uiComboBox6.Name = "uiComboBox6";
            this.uiComboBox6.Location = new System.Drawing.Point(60, 92);
            this.uiComboBox6.Size = new System.Drawing.Size(110, 21);
            this.uiComboBox6.TabIndex = 28;
            // uiTextBox17
            this.uiTextBox17.Name = "uiTextBox17";
            this.uiTextBox17.Location = new System.Drawing.Point(176, 92);
            this.uiTextBox17.Size = new System.Drawing.Size(50, 20);
            this.uiTextBox17.TabIndex = 29;
            // panel8
            this.panel8.Controls.Add(this.uiRadioButton16);
            this.panel8.Controls.Add(this.uiRadioButton15);
            this.panel8.Name = "panel8";
            this.panel8.Location = new System.Drawing.Point(232, 90);
            this.panel8.Size = new System.Drawing.Size(116, 24);
            this.panel8.TabIndex = 30;
            // uiRadioButton16
            this.uiRadioButton16.Name = "uiRadioButton16";
            this.uiRadioButton16.Text = "Temp";
            this.uiRadioButton16.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton16.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton16.TabIndex = 0;
            // uiRadioButton15
            this.uiRadioButton15.Name = "uiRadioButton15";
            this.uiRadioButton15.Text = "Humi";
            this.uiRadioButton15.Location = new System.Drawing.Point(58, 2);
            this.uiRadioButton15.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton15.TabIndex = 1;
            // uiTextBox24
            this.uiTextBox24.Name = "uiTextBox24";
            this.uiTextBox24.Location = new System.Drawing.Point(354, 92);
            this.uiTextBox24.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox24.TabIndex = 31;
            // uiTextBox23
            this.uiTextBox23.Name = "uiTextBox23";
            this.uiTextBox23.Location = new System.Drawing.Point(404, 92);
            this.uiTextBox23.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox23.TabIndex = 32;
            // uiLabel74
            this.uiLabel74.Name = "uiLabel74";
            this.uiLabel74.Text = "";
            this.uiLabel74.Location = new System.Drawing.Point(468, 95);
            this.uiLabel74.Size = new System.Drawing.Size(100, 18);
            this.uiLabel74.TabIndex = 33;
            // uiLabel75
            this.uiLabel75.Name = "uiLabel75";
            this.uiLabel75.Text = "";
            this.uiLabel75.Location = new System.Drawing.Point(572, 95);
            this.uiLabel75.Size = new System.Drawing.Size(50, 18);
            this.uiLabel75.TabIndex = 34;
            // uiLabel76
            this.uiLabel76.Name = "uiLabel76";
            this.uiLabel76.Text = "";
            this.uiLabel76.Location = new System.Drawing.Point(626, 95);
            this.uiLabel76.Size = new System.Drawing.Size(68, 18);
            this.uiLabel76.TabIndex = 35;
            // uiCheckBox4
            this.uiCheckBox4.Name = "uiCheckBox4";
            this.uiCheckBox4.Text = "L1";
            this.uiCheckBox4.Location = new System.Drawing.Point(10, 118);
            this.uiCheckBox4.Size = new System.Drawing.Size(48, 20);
            this.uiCheckBox4.TabIndex = 36;
            // uiComboBox7
            this.uiComboBox7.Name = "uiComboBox7";
            this.uiComboBox7.Location = new System.Drawing.Point(60, 118);
            this.uiComboBox7.Size = new System.Drawing.Size(110, 21);
            this.uiComboBox7.TabIndex = 37;
            // uiTextBox18
            this.uiTextBox18.Name = "uiTextBox18";
            this.uiTextBox18.Location = new System.Drawing.Point(176, 118);
            this.uiTextBox18.Size = new System.Drawing.Size(50, 20);
            this.uiTextBox18.TabIndex = 38;
            // panel9
            this.panel9.Controls.Add(this.uiRadioButton18);
            this.panel9.Controls.Add(this.uiRadioButton17);
            this.panel9.Name = "panel9";
            this.panel9.Location = new System.Drawing.Point(232, 116);
            this.panel9.Size = new System.Drawing.Size(116, 24);
            this.panel9.TabIndex = 39;
            // uiRadioButton18
            this.uiRadioButton18.Name = "uiRadioButton18";
            this.uiRadioButton18.Text = "Temp";
            this.uiRadioButton18.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton18.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton18.TabIndex = 0;
            // uiRadioButton17
            this.uiRadioButton17.Name = "uiRadioButton17";
            this.uiRadioButton17.Text = "Humi";
            this.uiRadioButton17.Location = new System.Drawing.Point(58, 2);
            this.uiRadioButton17.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton17.TabIndex = 1;
            // uiTextBox26
            this.uiTextBox26.Name = "uiTextBox26";
            this.uiTextBox26.Location = new System.Drawing.Point(354, 118);
            this.uiTextBox26.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox26.TabIndex = 40;
            // uiTextBox25
            this.uiTextBox25.Name = "uiTextBox25";
            this.uiTextBox25.Location = new System.Drawing.Point(404, 118);
            this.uiTextBox25.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox25.TabIndex = 41;
            // uiLabel77
            this.uiLabel77.Name = "uiLabel77";
            this.uiLabel77.Text = "";
            this.uiLabel77.Location = new System.Drawing.Point(468, 121);
            this.uiLabel77.Size = new System.Drawing.Size(100, 18);
            this.uiLabel77.TabIndex = 42;
            // uiLabel78
            this.uiLabel78.Name = "uiLabel78";
            this.uiLabel78.Text = "";
            this.uiLabel78.Location = new System.Drawing.Point(572, 121);
            this.uiLabel78.Size = new System.Drawing.Size(50, 18);
            this.uiLabel78.TabIndex = 43;
            // uiLabel79
            this.uiLabel79.Name = "uiLabel79";
            this.uiLabel79.Text = "";
            this.uiLabel79.Location = new System.Drawing.Point(626, 121);
            this.uiLabel79.Size = new System.Drawing.Size(68, 18);
            this.uiLabel79.TabIndex = 44;
            // uiCheckBox5
            this.uiCheckBox5.Name = "uiCheckBox5";
            this.uiCheckBox5.Text = "L2";
            this.uiCheckBox5.Location = new System.Drawing.Point(10, 144);
            this.uiCheckBox5.Size = new System.Drawing.Size(48, 20);
            this.uiCheckBox5.TabIndex = 45;
            // uiComboBox8
            this.uiComboBox8.Name = "uiComboBox8";
            this.uiComboBox8.Location = new System.Drawing.Point(60, 144);
            this.uiComboBox8.Size = new System.Drawing.Size(110, 21);
            this.uiComboBox8.TabIndex = 46;
            // uiTextBox19
            this.uiTextBox19.Name = "uiTextBox19";
            this.uiTextBox19.Location = new System.Drawing.Point(176, 144);
            this.uiTextBox19.Size = new System.Drawing.Size(50, 20);
            this.uiTextBox19.TabIndex = 47;
            // panel10
            this.panel10.Controls.Add(this.uiRadioButton20);
            this.panel10.Controls.Add(this.uiRadioButton19);
            this.panel10.Name = "panel10";
            this.panel10.Location = new System.Drawing.Point(232, 142);
            this.panel10.Size = new System.Drawing.Size(116, 24);
            this.panel10.TabIndex = 48;
            // uiRadioButton20
            this.uiRadioButton20.Name = "uiRadioButton20";
            this.uiRadioButton20.Text = "Temp";
            this.uiRadioButton20.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton20.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton20.TabIndex = 0;
            // uiRadioButton19
            this.uiRadioButton19.Name = "uiRadioButton19";
            this.uiRadioButton19.Text = "Humi";
            this.uiRadioButton19.Location = new System.Drawing.Point(58, 2);
            this.uiRadioButton19.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton19.TabIndex = 1;
            // uiTextBox28
            this.uiTextBox28.Name = "uiTextBox28";
            this.uiTextBox28.Location = new System.Drawing.Point(354, 144);
            this.uiTextBox28.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox28.TabIndex = 49;
            // uiTextBox27
            this.uiTextBox27.Name = "uiTextBox27";
            this.uiTextBox27.Location = new System.Drawing.Point(404, 144);
            this.uiTextBox27.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox27.TabIndex = 50;
            // uiLabel80
            this.uiLabel80.Name = "uiLabel80";
            this.uiLabel80.Text = "";
            this.uiLabel80.Location = new System.Drawing.Point(468, 147);
            this.uiLabel80.Size = new System.Drawing.Size(100, 18);
            this.uiLabel80.TabIndex = 51;
            // uiLabel81
            this.uiLabel81.Name = "uiLabel81";
            this.uiLabel81.Text = "";
            this.uiLabel81.Location = new System.Drawing.Point(572, 147);
            this.uiLabel81.Size = new System.Drawing.Size(50, 18);
            this.uiLabel81.TabIndex = 52;
            // uiLabel82
            this.uiLabel82.Name = "uiLabel82";
            this.uiLabel82.Text = "";
            this.uiLabel82.Location = new System.Drawing.Point(626, 147);
            this.uiLabel82.Size = new System.Drawing.Size(68, 18);
            this.uiLabel82.TabIndex = 53;
            // uiCheckBox6
            this.uiCheckBox6.Name = "uiCheckBox6";
            this.uiCheckBox6.Text = "L3";
            this.uiCheckBox6.Location = new System.Drawing.Point(10, 170);
            this.uiCheckBox6.Size = new System.Drawing.Size(48, 20);
            this.uiCheckBox6.TabIndex = 54;
            // uiComboBox9
            this.uiComboBox9.Name = "uiComboBox9";
            this.uiComboBox9.Location = new System.Drawing.Point(60, 170);
            this.uiComboBox9.Size = new System.Drawing.Size(110, 21);
            this.uiComboBox9.TabIndex = 55;
            // uiTextBox20
            this.uiTextBox20.Name = "uiTextBox20";
            this.uiTextBox20.Location = new System.Drawing.Point(176, 170);
            this.uiTextBox20.Size = new System.Drawing.Size(50, 20);
            this.uiTextBox20.TabIndex = 56;
            // panel11
            this.panel11.Controls.Add(this.uiRadioButton22);
            this.panel11.Controls.Add(this.uiRadioButton21);
            this.panel11.Name = "panel11";
            this.panel11.Location = new System.Drawing.Point(232, 168);
            this.panel11.Size = new System.Drawing.Size(116, 24);
            this.panel11.TabIndex = 57;
            // uiRadioButton22
            this.uiRadioButton22.Name = "uiRadioButton22";
            this.uiRadioButton22.Text = "Temp";
            this.uiRadioButton22.Location = new System.Drawing.Point(0, 2);
            this.uiRadioButton22.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton22.TabIndex = 0;
            // uiRadioButton21
            this.uiRadioButton21.Name = "uiRadioButton21";
            this.uiRadioButton21.Text = "Humi";
            this.uiRadioButton21.Location = new System.Drawing.Point(58, 2);
            this.uiRadioButton21.Size = new System.Drawing.Size(58, 20);
            this.uiRadioButton21.TabIndex = 1;
            // uiTextBox30
            this.uiTextBox30.Name = "uiTextBox30";
            this.uiTextBox30.Location = new System.Drawing.Point(354, 170);
            this.uiTextBox30.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox30.TabIndex = 58;
            // uiTextBox29
            this.uiTextBox29.Name = "uiTextBox29";
            this.uiTextBox29.Location = new System.Drawing.Point(404, 170);
            this.uiTextBox29.Size = new System.Drawing.Size(46, 20);
            this.uiTextBox29.TabIndex = 59;
            // uiLabel83
            this.uiLabel83.Name = "uiLabel83";
            this.uiLabel83.Text = "";
            this.uiLabel83.Location = new System.Drawing.Point(468, 173);
            this.uiLabel83.Size = new System.Drawing.Size(100, 18);
            this.uiLabel83.TabIndex = 60;
            // uiLabel84
            this.uiLabel84.Name = "uiLabel84";
            this.uiLabel84.Text = "";
            this.uiLabel84.Location = new System.Drawing.Point(572, 173);
            this.uiLabel84.Size = new System.Drawing.Size(50, 18);
            this.uiLabel84.TabIndex = 61;
            // uiLabel85
            this.uiLabel85.Name = "uiLabel85";
            this.uiLabel85.Text = "";
            this.uiLabel85.Location = new System.Drawing.Point(626, 173);
            this.uiLabel85.Size = new System.Drawing.Size(68, 18);
            this.uiLabel85.TabIndex = 62;
            // groupBox5
            this.groupBox5.Controls.Add(this.uiLabel38);
            this.groupBox5.Controls.Add(this.uiMarkLabel19);
            this.groupBox5.Controls.Add(this.uiLabel39);
            this.groupBox5.Controls.Add(this.uiMarkLabel20);
            this.groupBox5.Controls.Add(this.uiLabel40);
            this.groupBox5.Controls.Add(this.uiMarkLabel21);
            this.groupBox5.Controls.Add(this.uiLabel41);
            this.groupBox5.Controls.Add(this.uiMarkLabel25);
            this.groupBox5.Controls.Add(this.uiLabel42);
            this.groupBox5.Controls.Add(this.uiMarkLabel26);
            this.groupBox5.Controls.Add(this.uiLabel43);
            this.groupBox5.Controls.Add(this.uiMarkLabel6);
            this.groupBox5.Controls.Add(this.uiLabel44);
            this.groupBox5.Controls.Add(this.uiMarkLabel22);
            this.groupBox5.Controls.Add(this.uiLabel45);
            this.groupBox5.Controls.Add(this.uiMarkLabel23);
            this.groupBox5.Controls.Add(this.uiLabel46);
            this.groupBox5.Controls.Add(this.uiMarkLabel24);
            this.groupBox5.Controls.Add(this.uiLabel47);
            this.groupBox5.Controls.Add(this.uiMarkLabel3);
            this.groupBox5.Controls.Add(this.uiLabel48);
            this.groupBox5.Controls.Add(this.uiMarkLabel2);
            this.groupBox5.Controls.Add(this.uiLabel49);
            this.groupBox5.Controls.Add(this.uiMarkLabel4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Text = "Summary";
            this.groupBox5.Location = new System.Drawing.Point(712, 302);
            this.groupBox5.Size = new System.Drawing.Size(382, 206);
            this.groupBox5.TabIndex = 4;
            // uiLabel38
            this.uiLabel38.Name = "uiLabel38";
            this.uiLabel38.Text = "Duration";
            this.uiLabel38.Location = new System.Drawing.Point(8, 25);
            this.uiLabel38.Size = new System.Drawing.Size(98, 18);
            this.uiLabel38.TabIndex = 0;
            // uiMarkLabel19
            this.uiMarkLabel19.Name = "uiMarkLabel19";
            this.uiMarkLabel19.Text = "";
            this.uiMarkLabel19.Location = new System.Drawing.Point(106, 25);
            this.uiMarkLabel19.Size = new System.Drawing.Size(130, 18);
            this.uiMarkLabel19.TabIndex = 1;
            // uiLabel39
            this.uiLabel39.Name = "uiLabel39";
            this.uiLabel39.Text = "Start";
            this.uiLabel39.Location = new System.Drawing.Point(8, 54);
            this.uiLabel39.Size = new System.Drawing.Size(98, 18);
            this.uiLabel39.TabIndex = 2;
            // uiMarkLabel20
            this.uiMarkLabel20.Name = "uiMarkLabel20";
            this.uiMarkLabel20.Text = "";
            this.uiMarkLabel20.Location = new System.Drawing.Point(106, 54);
            this.uiMarkLabel20.Size = new System.Drawing.Size(130, 18);
            this.uiMarkLabel20.TabIndex = 3;
            // uiLabel40
            this.uiLabel40.Name = "uiLabel40";
            this.uiLabel40.Text = "End";
            this.uiLabel40.Location = new System.Drawing.Point(8, 83);
            this.uiLabel40.Size = new System.Drawing.Size(98, 18);
            this.uiLabel40.TabIndex = 4;
            // uiMarkLabel21
            this.uiMarkLabel21.Name = "uiMarkLabel21";
            this.uiMarkLabel21.Text = "";
            this.uiMarkLabel21.Location = new System.Drawing.Point(106, 83);
            this.uiMarkLabel21.Size = new System.Drawing.Size(130, 18);
            this.uiMarkLabel21.TabIndex = 5;
            // uiLabel41
            this.uiLabel41.Name = "uiLabel41";
            this.uiLabel41.Text = "MKT";
            this.uiLabel41.Location = new System.Drawing.Point(8, 112);
            this.uiLabel41.Size = new System.Drawing.Size(98, 18);
            this.uiLabel41.TabIndex = 6;
            // uiMarkLabel25
            this.uiMarkLabel25.Name = "uiMarkLabel25";
            this.uiMarkLabel25.Text = "";
            this.uiMarkLabel25.Location = new System.Drawing.Point(106, 112);
            this.uiMarkLabel25.Size = new System.Drawing.Size(130, 18);
            this.uiMarkLabel25.TabIndex = 7;
            // uiLabel42
            this.uiLabel42.Name = "uiLabel42";
            this.uiLabel42.Text = "First temp alarm";
            this.uiLabel42.Location = new System.Drawing.Point(8, 141);
            this.uiLabel42.Size = new System.Drawing.Size(98, 18);
            this.uiLabel42.TabIndex = 8;
            // uiMarkLabel26
            this.uiMarkLabel26.Name = "uiMarkLabel26";
            this.uiMarkLabel26.Text = "";
            this.uiMarkLabel26.Location = new System.Drawing.Point(106, 141);
            this.uiMarkLabel26.Size = new System.Drawing.Size(130, 18);
            this.uiMarkLabel26.TabIndex = 9;
            // uiLabel43
            this.uiLabel43.Name = "uiLabel43";
            this.uiLabel43.Text = "First humi alarm";
            this.uiLabel43.Location = new System.Drawing.Point(8, 170);
            this.uiLabel43.Size = new System.Drawing.Size(98, 18);
            this.uiLabel43.TabIndex = 10;
            // uiMarkLabel6
            this.uiMarkLabel6.Name = "uiMarkLabel6";
            this.uiMarkLabel6.Text = "";
            this.uiMarkLabel6.Location = new System.Drawing.Point(106, 170);
            this.uiMarkLabel6.Size = new System.Drawing.Size(130, 18);
            this.uiMarkLabel6.TabIndex = 11;
            // uiLabel44
            this.uiLabel44.Name = "uiLabel44";
            this.uiLabel44.Text = "Max temp";
            this.uiLabel44.Location = new System.Drawing.Point(240, 25);
            this.uiLabel44.Size = new System.Drawing.Size(78, 18);
            this.uiLabel44.TabIndex = 12;
            // uiMarkLabel22
            this.uiMarkLabel22.Name = "uiMarkLabel22";
            this.uiMarkLabel22.Text = "";
            this.uiMarkLabel22.Location = new System.Drawing.Point(318, 25);
            this.uiMarkLabel22.Size = new System.Drawing.Size(58, 18);
            this.uiMarkLabel22.TabIndex = 13;
            // uiLabel45
            this.uiLabel45.Name = "uiLabel45";
            this.uiLabel45.Text = "Min temp";
            this.uiLabel45.Location = new System.Drawing.Point(240, 54);
            this.uiLabel45.Size = new System.Drawing.Size(78, 18);
            this.uiLabel45.TabIndex = 14;
            // uiMarkLabel23
            this.uiMarkLabel23.Name = "uiMarkLabel23";
            this.uiMarkLabel23.Text = "";
            this.uiMarkLabel23.Location = new System.Drawing.Point(318, 54);
            this.uiMarkLabel23.Size = new System.Drawing.Size(58, 18);
            this.uiMarkLabel23.TabIndex = 15;
            // uiLabel46
            this.uiLabel46.Name = "uiLabel46";
            this.uiLabel46.Text = "Avg temp";
            this.uiLabel46.Location = new System.Drawing.Point(240, 83);
            this.uiLabel46.Size = new System.Drawing.Size(78, 18);
            this.uiLabel46.TabIndex = 16;
            // uiMarkLabel24
            this.uiMarkLabel24.Name = "uiMarkLabel24";
            this.uiMarkLabel24.Text = "";
            this.uiMarkLabel24.Location = new System.Drawing.Point(318, 83);
            this.uiMarkLabel24.Size = new System.Drawing.Size(58, 18);
            this.uiMarkLabel24.TabIndex = 17;
            // uiLabel47
            this.uiLabel47.Name = "uiLabel47";
            this.uiLabel47.Text = "Max humidity";
            this.uiLabel47.Location = new System.Drawing.Point(240, 112);
            this.uiLabel47.Size = new System.Drawing.Size(78, 18);
            this.uiLabel47.TabIndex = 18;
            // uiMarkLabel3
            this.uiMarkLabel3.Name = "uiMarkLabel3";
            this.uiMarkLabel3.Text = "";
            this.uiMarkLabel3.Location = new System.Drawing.Point(318, 112);
            this.uiMarkLabel3.Size = new System.Drawing.Size(58, 18);
            this.uiMarkLabel3.TabIndex = 19;
            // uiLabel48
            this.uiLabel48.Name = "uiLabel48";
            this.uiLabel48.Text = "Min humidity";
            this.uiLabel48.Location = new System.Drawing.Point(240, 141);
            this.uiLabel48.Size = new System.Drawing.Size(78, 18);
            this.uiLabel48.TabIndex = 20;
            // uiMarkLabel2
            this.uiMarkLabel2.Name = "uiMarkLabel2";
            this.uiMarkLabel2.Text = "";
            this.uiMarkLabel2.Location = new System.Drawing.Point(318, 141);
            this.uiMarkLabel2.Size = new System.Drawing.Size(58, 18);
            this.uiMarkLabel2.TabIndex = 21;
            // uiLabel49
            this.uiLabel49.Name = "uiLabel49";
            this.uiLabel49.Text = "Avg humidity";
            this.uiLabel49.Location = new System.Drawing.Point(240, 170);
            this.uiLabel49.Size = new System.Drawing.Size(78, 18);
            this.uiLabel49.TabIndex = 22;
            // uiMarkLabel4
            this.uiMarkLabel4.Name = "uiMarkLabel4";
            this.uiMarkLabel4.Text = "";
            this.uiMarkLabel4.Location = new System.Drawing.Point(318, 170);
            this.uiMarkLabel4.Size = new System.Drawing.Size(58, 18);
            this.uiMarkLabel4.TabIndex = 23;
            // groupBox6
            this.groupBox6.Controls.Add(this.uiCheckBox8);
            this.groupBox6.Controls.Add(this.uiRichTextBox2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Text = "Frame log";
            this.groupBox6.Location = new System.Drawing.Point(6, 514);
            this.groupBox6.Size = new System.Drawing.Size(960, 240);
            this.groupBox6.TabIndex = 5;
            // uiCheckBox8
            this.uiCheckBox8.Name = "uiCheckBox8";
            this.uiCheckBox8.Text = "Show frame log";
            this.uiCheckBox8.Location = new System.Drawing.Point(10, 18);
            this.uiCheckBox8.Size = new System.Drawing.Size(160, 20);
            this.uiCheckBox8.Checked = true;
            this.uiCheckBox8.TabIndex = 0;
            this.uiCheckBox8.CheckedChanged += new System.EventHandler(this.uiCheckBox8_CheckedChanged);
            // uiRichTextBox2
            this.uiRichTextBox2.Name = "uiRichTextBox2";
            this.uiRichTextBox2.Location = new System.Drawing.Point(10, 42);
            this.uiRichTextBox2.Size = new System.Drawing.Size(940, 188);
            this.uiRichTextBox2.ReadOnly = true;
            this.uiRichTextBox2.TabIndex = 1;
            // uiButton1
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Text = "Save to logger";
            this.uiButton1.Location = new System.Drawing.Point(974, 522);
            this.uiButton1.Size = new System.Drawing.Size(120, 32);
            this.uiButton1.TabIndex = 6;
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // uiButton2
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Text = "Export";
            this.uiButton2.Location = new System.Drawing.Point(974, 562);
            this.uiButton2.Size = new System.Drawing.Size(120, 32);
            this.uiButton2.TabIndex = 7;
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // timer1
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // Index
            this.ClientSize = new System.Drawing.Size(1100, 760);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.uiButton1);
            this.Controls.Add(this.uiButton2);
            this.Name = "Index";
            this.Text = "Logger";
            this.Load += new System.EventHandler(this.Index_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel60;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel uiLabel61;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel62;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UILabel uiLabel63;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UILabel uiLabel64;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UILabel uiLabel65;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UILabel uiLabel66;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UIDatetimePicker uiDatetimePicker1;
        private Sunny.UI.UIBattery uiBattery1;
        private Sunny.UI.UILabel uiLabel86;
        private System.Windows.Forms.GroupBox groupBox2;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UILabel uiLabel18;
        private Sunny.UI.UILabel uiLabel19;
        private Sunny.UI.UILabel uiLabel20;
        private Sunny.UI.UITextBox uiTextBox11;
        private Sunny.UI.UIComboBox uiComboBox11;
        private Sunny.UI.UIComboBox uiComboBox15;
        private Sunny.UI.UIComboBox uiComboBox16;
        private Sunny.UI.UIComboBox uiComboBox17;
        private Sunny.UI.UIComboBox uiComboBox18;
        private Sunny.UI.UIComboBox uiComboBox10;
        private Sunny.UI.UIDatetimePicker uiDatetimePicker2;
        private Sunny.UI.UIComboBox uiComboBox2;
        private Sunny.UI.UIComboBox uiComboBox1;
        private Sunny.UI.UIComboBox uiComboBox3;
        private Sunny.UI.UIComboBox uiComboBox14;
        private Sunny.UI.UICheckBox uiCheckBox7;
        private Sunny.UI.UILabel uiLabel21;
        private System.Windows.Forms.Panel panel1;
        private Sunny.UI.UIRadioButton uiRadioButton7;
        private Sunny.UI.UIRadioButton uiRadioButton8;
        private Sunny.UI.UILabel uiLabel22;
        private System.Windows.Forms.Panel panel2;
        private Sunny.UI.UIRadioButton uiRadioButton9;
        private Sunny.UI.UIRadioButton uiRadioButton10;
        private Sunny.UI.UILabel uiLabel23;
        private System.Windows.Forms.Panel panel3;
        private Sunny.UI.UIRadioButton uiRadioButton5;
        private Sunny.UI.UIRadioButton uiRadioButton6;
        private Sunny.UI.UILabel uiLabel24;
        private System.Windows.Forms.Panel panel4;
        private Sunny.UI.UIRadioButton uiRadioButton1;
        private Sunny.UI.UIRadioButton uiRadioButton2;
        private Sunny.UI.UILabel uiLabel25;
        private System.Windows.Forms.Panel panel5;
        private Sunny.UI.UIRadioButton uiRadioButton3;
        private Sunny.UI.UIRadioButton uiRadioButton4;
        private System.Windows.Forms.GroupBox groupBox3;
        private Sunny.UI.UILabel uiLabel26;
        private Sunny.UI.UITextBox uiTextBox7;
        private Sunny.UI.UILabel uiLabel27;
        private Sunny.UI.UITextBox uiTextBox3;
        private Sunny.UI.UILabel uiLabel28;
        private Sunny.UI.UIRichTextBox uiRichTextBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private Sunny.UI.UILabel uiLabel29;
        private Sunny.UI.UILabel uiLabel30;
        private Sunny.UI.UILabel uiLabel31;
        private Sunny.UI.UILabel uiLabel32;
        private Sunny.UI.UILabel uiLabel33;
        private Sunny.UI.UILabel uiLabel34;
        private Sunny.UI.UILabel uiLabel35;
        private Sunny.UI.UILabel uiLabel36;
        private Sunny.UI.UILabel uiLabel37;
        private Sunny.UI.UICheckBox uiCheckBox1;
        private Sunny.UI.UIComboBox uiComboBox4;
        private Sunny.UI.UITextBox uiTextBox14;
        private System.Windows.Forms.Panel panel6;
        private Sunny.UI.UIRadioButton uiRadioButton11;
        private Sunny.UI.UIRadioButton uiRadioButton12;
        private Sunny.UI.UITextBox uiTextBox15;
        private Sunny.UI.UITextBox uiTextBox16;
        private Sunny.UI.UILabel uiLabel68;
        private Sunny.UI.UILabel uiLabel69;
        private Sunny.UI.UILabel uiLabel70;
        private Sunny.UI.UICheckBox uiCheckBox2;
        private Sunny.UI.UIComboBox uiComboBox5;
        private Sunny.UI.UITextBox uiTextBox8;
        private System.Windows.Forms.Panel panel7;
        private Sunny.UI.UIRadioButton uiRadioButton14;
        private Sunny.UI.UIRadioButton uiRadioButton13;
        private Sunny.UI.UITextBox uiTextBox22;
        private Sunny.UI.UITextBox uiTextBox21;
        private Sunny.UI.UILabel uiLabel71;
        private Sunny.UI.UILabel uiLabel72;
        private Sunny.UI.UILabel uiLabel73;
        private Sunny.UI.UICheckBox uiCheckBox3;
        private Sunny.UI.UIComboBox uiComboBox6;
        private Sunny.UI.UITextBox uiTextBox17;
        private System.Windows.Forms.Panel panel8;
        private Sunny.UI.UIRadioButton uiRadioButton16;
        private Sunny.UI.UIRadioButton uiRadioButton15;
        private Sunny.UI.UITextBox uiTextBox24;
        private Sunny.UI.UITextBox uiTextBox23;
        private Sunny.UI.UILabel uiLabel74;
        private Sunny.UI.UILabel uiLabel75;
        private Sunny.UI.UILabel uiLabel76;
        private Sunny.UI.UICheckBox uiCheckBox4;
        private Sunny.UI.UIComboBox uiComboBox7;
        private Sunny.UI.UITextBox uiTextBox18;
        private System.Windows.Forms.Panel panel9;
        private Sunny.UI.UIRadioButton uiRadioButton18;
        private Sunny.UI.UIRadioButton uiRadioButton17;
        private Sunny.UI.UITextBox uiTextBox26;
        private Sunny.UI.UITextBox uiTextBox25;
        private Sunny.UI.UILabel uiLabel77;
        private Sunny.UI.UILabel uiLabel78;
        private Sunny.UI.UILabel uiLabel79;
        private Sunny.UI.UICheckBox uiCheckBox5;
        private Sunny.UI.UIComboBox uiComboBox8;
        private Sunny.UI.UITextBox uiTextBox19;
        private System.Windows.Forms.Panel panel10;
        private Sunny.UI.UIRadioButton uiRadioButton20;
        private Sunny.UI.UIRadioButton uiRadioButton19;
        private Sunny.UI.UITextBox uiTextBox28;
        private Sunny.UI.UITextBox uiTextBox27;
        private Sunny.UI.UILabel uiLabel80;
        private Sunny.UI.UILabel uiLabel81;
        private Sunny.UI.UILabel uiLabel82;
        private Sunny.UI.UICheckBox uiCheckBox6;
        private Sunny.UI.UIComboBox uiComboBox9;
        private Sunny.UI.UITextBox uiTextBox20;
        private System.Windows.Forms.Panel panel11;
        private Sunny.UI.UIRadioButton uiRadioButton22;
        private Sunny.UI.UIRadioButton uiRadioButton21;
        private Sunny.UI.UITextBox uiTextBox30;
        private Sunny.UI.UITextBox uiTextBox29;
        private Sunny.UI.UILabel uiLabel83;
        private Sunny.UI.UILabel uiLabel84;
        private Sunny.UI.UILabel uiLabel85;
        private System.Windows.Forms.GroupBox groupBox5;
        private Sunny.UI.UILabel uiLabel38;
        private Sunny.UI.UIMarkLabel uiMarkLabel19;
        private Sunny.UI.UILabel uiLabel39;
        private Sunny.UI.UIMarkLabel uiMarkLabel20;
        private Sunny.UI.UILabel uiLabel40;
        private Sunny.UI.UIMarkLabel uiMarkLabel21;
        private Sunny.UI.UILabel uiLabel41;
        private Sunny.UI.UIMarkLabel uiMarkLabel25;
        private Sunny.UI.UILabel uiLabel42;
        private Sunny.UI.UIMarkLabel uiMarkLabel26;
        private Sunny.UI.UILabel uiLabel43;
        private Sunny.UI.UIMarkLabel uiMarkLabel6;
        private Sunny.UI.UILabel uiLabel44;
        private Sunny.UI.UIMarkLabel uiMarkLabel22;
        private Sunny.UI.UILabel uiLabel45;
        private Sunny.UI.UIMarkLabel uiMarkLabel23;
        private Sunny.UI.UILabel uiLabel46;
        private Sunny.UI.UIMarkLabel uiMarkLabel24;
        private Sunny.UI.UILabel uiLabel47;
        private Sunny.UI.UIMarkLabel uiMarkLabel3;
        private Sunny.UI.UILabel uiLabel48;
        private Sunny.UI.UIMarkLabel uiMarkLabel2;
        private Sunny.UI.UILabel uiLabel49;
        private Sunny.UI.UIMarkLabel uiMarkLabel4;
        private System.Windows.Forms.GroupBox groupBox6;
        private Sunny.UI.UICheckBox uiCheckBox8;
        private Sunny.UI.UIRichTextBox uiRichTextBox2;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton uiButton2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
    }
}
