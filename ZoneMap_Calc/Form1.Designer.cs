namespace ZoneMap_Calc
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的 - 請勿修改
		/// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox2 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox3 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox4 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox5 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox6 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox7 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox8 = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox9 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox10 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox11 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox12 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox13 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox14 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox15 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox16 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox17 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox18 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox19 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox20 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox21 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox22 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox23 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox24 = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBox25 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox26 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox27 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox28 = new Telerik.WinControls.UI.RadCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).BeginInit();
            this.radGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox28)).BeginInit();
            this.SuspendLayout();
            // 
            // radCheckBox1
            // 
            this.radCheckBox1.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox1.Name = "radCheckBox1";
            this.radCheckBox1.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox1.TabIndex = 0;
            this.radCheckBox1.Tag = "0";
            this.radCheckBox1.Text = "Bit 0";
            this.radCheckBox1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox2
            // 
            this.radCheckBox2.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox2.Name = "radCheckBox2";
            this.radCheckBox2.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox2.TabIndex = 1;
            this.radCheckBox2.Tag = "1";
            this.radCheckBox2.Text = "Bit 1";
            this.radCheckBox2.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox3
            // 
            this.radCheckBox3.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox3.Name = "radCheckBox3";
            this.radCheckBox3.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox3.TabIndex = 1;
            this.radCheckBox3.Tag = "2";
            this.radCheckBox3.Text = "Bit 2";
            this.radCheckBox3.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox4
            // 
            this.radCheckBox4.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox4.Name = "radCheckBox4";
            this.radCheckBox4.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox4.TabIndex = 2;
            this.radCheckBox4.Tag = "3";
            this.radCheckBox4.Text = "Bit 3";
            this.radCheckBox4.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radCheckBox1);
            this.radGroupBox1.Controls.Add(this.radCheckBox4);
            this.radGroupBox1.Controls.Add(this.radCheckBox2);
            this.radGroupBox1.Controls.Add(this.radCheckBox3);
            this.radGroupBox1.FooterImageIndex = -1;
            this.radGroupBox1.FooterImageKey = "";
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox1.HeaderImageIndex = -1;
            this.radGroupBox1.HeaderImageKey = "";
            this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.HeaderText = "0";
            this.radGroupBox1.Location = new System.Drawing.Point(516, 17);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox1.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox1.TabIndex = 3;
            this.radGroupBox1.Text = "0";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radCheckBox5);
            this.radGroupBox2.Controls.Add(this.radCheckBox6);
            this.radGroupBox2.Controls.Add(this.radCheckBox7);
            this.radGroupBox2.Controls.Add(this.radCheckBox8);
            this.radGroupBox2.FooterImageIndex = -1;
            this.radGroupBox2.FooterImageKey = "";
            this.radGroupBox2.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox2.HeaderImageIndex = -1;
            this.radGroupBox2.HeaderImageKey = "";
            this.radGroupBox2.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox2.HeaderText = "0";
            this.radGroupBox2.Location = new System.Drawing.Point(432, 17);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox2.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox2.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox2.TabIndex = 4;
            this.radGroupBox2.Text = "0";
            // 
            // radCheckBox5
            // 
            this.radCheckBox5.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox5.Name = "radCheckBox5";
            this.radCheckBox5.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox5.TabIndex = 0;
            this.radCheckBox5.Tag = "0";
            this.radCheckBox5.Text = "Bit 4";
            this.radCheckBox5.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox6
            // 
            this.radCheckBox6.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox6.Name = "radCheckBox6";
            this.radCheckBox6.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox6.TabIndex = 2;
            this.radCheckBox6.Tag = "1";
            this.radCheckBox6.Text = "Bit 5";
            this.radCheckBox6.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox7
            // 
            this.radCheckBox7.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox7.Name = "radCheckBox7";
            this.radCheckBox7.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox7.TabIndex = 1;
            this.radCheckBox7.Tag = "2";
            this.radCheckBox7.Text = "Bit 6";
            this.radCheckBox7.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox8
            // 
            this.radCheckBox8.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox8.Name = "radCheckBox8";
            this.radCheckBox8.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox8.TabIndex = 1;
            this.radCheckBox8.Tag = "3";
            this.radCheckBox8.Text = "Bit 7";
            this.radCheckBox8.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(83, 125);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(516, 18);
            this.radTextBox1.TabIndex = 5;
            this.radTextBox1.TabStop = false;
            this.radTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radTextBox1_KeyUp);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.radCheckBox9);
            this.radGroupBox3.Controls.Add(this.radCheckBox10);
            this.radGroupBox3.Controls.Add(this.radCheckBox11);
            this.radGroupBox3.Controls.Add(this.radCheckBox12);
            this.radGroupBox3.FooterImageIndex = -1;
            this.radGroupBox3.FooterImageKey = "";
            this.radGroupBox3.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox3.HeaderImageIndex = -1;
            this.radGroupBox3.HeaderImageKey = "";
            this.radGroupBox3.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox3.HeaderText = "0";
            this.radGroupBox3.Location = new System.Drawing.Point(348, 17);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox3.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox3.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox3.TabIndex = 6;
            this.radGroupBox3.Text = "0";
            // 
            // radCheckBox9
            // 
            this.radCheckBox9.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox9.Name = "radCheckBox9";
            this.radCheckBox9.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox9.TabIndex = 0;
            this.radCheckBox9.Tag = "0";
            this.radCheckBox9.Text = "Bit 8";
            this.radCheckBox9.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox10
            // 
            this.radCheckBox10.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox10.Name = "radCheckBox10";
            this.radCheckBox10.Size = new System.Drawing.Size(43, 16);
            this.radCheckBox10.TabIndex = 2;
            this.radCheckBox10.Tag = "1";
            this.radCheckBox10.Text = "Bit 9";
            this.radCheckBox10.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox11
            // 
            this.radCheckBox11.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox11.Name = "radCheckBox11";
            this.radCheckBox11.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox11.TabIndex = 1;
            this.radCheckBox11.Tag = "2";
            this.radCheckBox11.Text = "Bit 10";
            this.radCheckBox11.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox12
            // 
            this.radCheckBox12.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox12.Name = "radCheckBox12";
            this.radCheckBox12.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox12.TabIndex = 1;
            this.radCheckBox12.Tag = "3";
            this.radCheckBox12.Text = "Bit 11";
            this.radCheckBox12.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.radCheckBox13);
            this.radGroupBox4.Controls.Add(this.radCheckBox14);
            this.radGroupBox4.Controls.Add(this.radCheckBox15);
            this.radGroupBox4.Controls.Add(this.radCheckBox16);
            this.radGroupBox4.FooterImageIndex = -1;
            this.radGroupBox4.FooterImageKey = "";
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox4.HeaderImageIndex = -1;
            this.radGroupBox4.HeaderImageKey = "";
            this.radGroupBox4.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox4.HeaderText = "0";
            this.radGroupBox4.Location = new System.Drawing.Point(264, 17);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox4.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox4.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox4.TabIndex = 7;
            this.radGroupBox4.Text = "0";
            // 
            // radCheckBox13
            // 
            this.radCheckBox13.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox13.Name = "radCheckBox13";
            this.radCheckBox13.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox13.TabIndex = 0;
            this.radCheckBox13.Tag = "0";
            this.radCheckBox13.Text = "Bit 12";
            this.radCheckBox13.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox14
            // 
            this.radCheckBox14.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox14.Name = "radCheckBox14";
            this.radCheckBox14.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox14.TabIndex = 2;
            this.radCheckBox14.Tag = "1";
            this.radCheckBox14.Text = "Bit 13";
            this.radCheckBox14.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox15
            // 
            this.radCheckBox15.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox15.Name = "radCheckBox15";
            this.radCheckBox15.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox15.TabIndex = 1;
            this.radCheckBox15.Tag = "2";
            this.radCheckBox15.Text = "Bit 14";
            this.radCheckBox15.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox16
            // 
            this.radCheckBox16.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox16.Name = "radCheckBox16";
            this.radCheckBox16.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox16.TabIndex = 1;
            this.radCheckBox16.Tag = "3";
            this.radCheckBox16.Text = "Bit 15";
            this.radCheckBox16.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.radCheckBox17);
            this.radGroupBox5.Controls.Add(this.radCheckBox18);
            this.radGroupBox5.Controls.Add(this.radCheckBox19);
            this.radGroupBox5.Controls.Add(this.radCheckBox20);
            this.radGroupBox5.FooterImageIndex = -1;
            this.radGroupBox5.FooterImageKey = "";
            this.radGroupBox5.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox5.HeaderImageIndex = -1;
            this.radGroupBox5.HeaderImageKey = "";
            this.radGroupBox5.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox5.HeaderText = "0";
            this.radGroupBox5.Location = new System.Drawing.Point(180, 17);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox5.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox5.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox5.TabIndex = 8;
            this.radGroupBox5.Text = "0";
            // 
            // radCheckBox17
            // 
            this.radCheckBox17.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox17.Name = "radCheckBox17";
            this.radCheckBox17.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox17.TabIndex = 0;
            this.radCheckBox17.Tag = "0";
            this.radCheckBox17.Text = "Bit 16";
            this.radCheckBox17.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox18
            // 
            this.radCheckBox18.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox18.Name = "radCheckBox18";
            this.radCheckBox18.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox18.TabIndex = 2;
            this.radCheckBox18.Tag = "1";
            this.radCheckBox18.Text = "Bit 17";
            this.radCheckBox18.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox19
            // 
            this.radCheckBox19.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox19.Name = "radCheckBox19";
            this.radCheckBox19.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox19.TabIndex = 1;
            this.radCheckBox19.Tag = "2";
            this.radCheckBox19.Text = "Bit 18";
            this.radCheckBox19.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox20
            // 
            this.radCheckBox20.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox20.Name = "radCheckBox20";
            this.radCheckBox20.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox20.TabIndex = 1;
            this.radCheckBox20.Tag = "3";
            this.radCheckBox20.Text = "Bit 19";
            this.radCheckBox20.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox6.Controls.Add(this.radCheckBox21);
            this.radGroupBox6.Controls.Add(this.radCheckBox22);
            this.radGroupBox6.Controls.Add(this.radCheckBox23);
            this.radGroupBox6.Controls.Add(this.radCheckBox24);
            this.radGroupBox6.FooterImageIndex = -1;
            this.radGroupBox6.FooterImageKey = "";
            this.radGroupBox6.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox6.HeaderImageIndex = -1;
            this.radGroupBox6.HeaderImageKey = "";
            this.radGroupBox6.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox6.HeaderText = "0";
            this.radGroupBox6.Location = new System.Drawing.Point(96, 17);
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox6.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox6.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox6.TabIndex = 9;
            this.radGroupBox6.Text = "0";
            // 
            // radCheckBox21
            // 
            this.radCheckBox21.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox21.Name = "radCheckBox21";
            this.radCheckBox21.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox21.TabIndex = 0;
            this.radCheckBox21.Tag = "0";
            this.radCheckBox21.Text = "Bit 20";
            this.radCheckBox21.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox22
            // 
            this.radCheckBox22.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox22.Name = "radCheckBox22";
            this.radCheckBox22.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox22.TabIndex = 2;
            this.radCheckBox22.Tag = "1";
            this.radCheckBox22.Text = "Bit 21";
            this.radCheckBox22.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox23
            // 
            this.radCheckBox23.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox23.Name = "radCheckBox23";
            this.radCheckBox23.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox23.TabIndex = 1;
            this.radCheckBox23.Tag = "2";
            this.radCheckBox23.Text = "Bit 22";
            this.radCheckBox23.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox24
            // 
            this.radCheckBox24.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox24.Name = "radCheckBox24";
            this.radCheckBox24.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox24.TabIndex = 1;
            this.radCheckBox24.Tag = "3";
            this.radCheckBox24.Text = "Bit 23";
            this.radCheckBox24.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox7.Controls.Add(this.radCheckBox25);
            this.radGroupBox7.Controls.Add(this.radCheckBox26);
            this.radGroupBox7.Controls.Add(this.radCheckBox27);
            this.radGroupBox7.Controls.Add(this.radCheckBox28);
            this.radGroupBox7.FooterImageIndex = -1;
            this.radGroupBox7.FooterImageKey = "";
            this.radGroupBox7.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Card;
            this.radGroupBox7.HeaderImageIndex = -1;
            this.radGroupBox7.HeaderImageKey = "";
            this.radGroupBox7.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox7.HeaderText = "0";
            this.radGroupBox7.Location = new System.Drawing.Point(12, 17);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox7.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox7.Size = new System.Drawing.Size(79, 102);
            this.radGroupBox7.TabIndex = 10;
            this.radGroupBox7.Text = "0";
            // 
            // radCheckBox25
            // 
            this.radCheckBox25.Location = new System.Drawing.Point(16, 20);
            this.radCheckBox25.Name = "radCheckBox25";
            this.radCheckBox25.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox25.TabIndex = 0;
            this.radCheckBox25.Tag = "0";
            this.radCheckBox25.Text = "Bit 24";
            this.radCheckBox25.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox26
            // 
            this.radCheckBox26.Location = new System.Drawing.Point(16, 39);
            this.radCheckBox26.Name = "radCheckBox26";
            this.radCheckBox26.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox26.TabIndex = 2;
            this.radCheckBox26.Tag = "1";
            this.radCheckBox26.Text = "Bit 25";
            this.radCheckBox26.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox27
            // 
            this.radCheckBox27.Location = new System.Drawing.Point(16, 58);
            this.radCheckBox27.Name = "radCheckBox27";
            this.radCheckBox27.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox27.TabIndex = 1;
            this.radCheckBox27.Tag = "2";
            this.radCheckBox27.Text = "Bit 26";
            this.radCheckBox27.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // radCheckBox28
            // 
            this.radCheckBox28.Location = new System.Drawing.Point(16, 77);
            this.radCheckBox28.Name = "radCheckBox28";
            this.radCheckBox28.Size = new System.Drawing.Size(49, 16);
            this.radCheckBox28.TabIndex = 1;
            this.radCheckBox28.Tag = "3";
            this.radCheckBox28.Text = "Bit 27";
            this.radCheckBox28.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox_ToggleStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "Hex Value";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 157);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radGroupBox7);
            this.Controls.Add(this.radGroupBox6);
            this.Controls.Add(this.radGroupBox5);
            this.Controls.Add(this.radGroupBox4);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZoneMap to Hex Value";
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            this.radGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).EndInit();
            this.radGroupBox6.ResumeLayout(false);
            this.radGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).EndInit();
            this.radGroupBox7.ResumeLayout(false);
            this.radGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox28)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadCheckBox radCheckBox1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox2;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox5;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox6;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox7;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox8;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox9;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox10;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox11;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox12;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox13;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox14;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox15;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox16;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox17;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox18;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox19;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox20;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox6;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox21;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox22;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox23;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox24;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox7;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox25;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox26;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox27;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox28;
        private System.Windows.Forms.Label label1;
    }
}
