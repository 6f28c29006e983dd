namespace SmartCalibration
{
    partial class SmartCalibrationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartCalibrationForm));
            this.label1 = new System.Windows.Forms.Label();
            this.btnSpiegelStarten = new System.Windows.Forms.Button();
            this.btnSpiegelStoppen = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.adminPanel = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAnwesend = new System.Windows.Forms.Button();
            this.btnKonfigModus = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txtBoxMomentanerLQWert = new System.Windows.Forms.TextBox();
            this.txtBoxMomentanerADWertHigh = new System.Windows.Forms.TextBox();
            this.txtBoxMomentanerADWertLow = new System.Windows.Forms.TextBox();
            this.txtBoxMinimumADWertHigh = new System.Windows.Forms.TextBox();
            this.txtBoxMinimumADWertLow = new System.Windows.Forms.TextBox();
            this.txtBoxMaximumADWertHigh = new System.Windows.Forms.TextBox();
            this.txtBoxMaximumADWertLow = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn100ProzentSetzen = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBoxMaxWertDerLQ = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBoxMinWertDerLQ = new System.Windows.Forms.TextBox();
            this.btnLogFile = new System.Windows.Forms.Button();
            this.btn10ProzentSetzen = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSetzeOberenBereichExpert = new System.Windows.Forms.Button();
            this.txtBoxObererBereichExpert = new System.Windows.Forms.TextBox();
            this.txtBoxUntererBereichExpert = new System.Windows.Forms.TextBox();
            this.btnSetzeUnterenBereichExpert = new System.Windows.Forms.Button();
            this.adminPanel2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.adminPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.adminPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Lucida Sans Unicode", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(485, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "SmartCalibration v 1.01";
            // 
            // btnSpiegelStarten
            // 
            this.btnSpiegelStarten.Location = new System.Drawing.Point(0, 3);
            this.btnSpiegelStarten.Name = "btnSpiegelStarten";
            this.btnSpiegelStarten.Size = new System.Drawing.Size(114, 23);
            this.btnSpiegelStarten.TabIndex = 2;
            this.btnSpiegelStarten.Text = "Spiegel starten";
            this.btnSpiegelStarten.UseVisualStyleBackColor = true;
            this.btnSpiegelStarten.Click += new System.EventHandler(this.btnSpiegelStarten_Click);
            // 
            // btnSpiegelStoppen
            // 
            this.btnSpiegelStoppen.Location = new System.Drawing.Point(0, 32);
            this.btnSpiegelStoppen.Name = "btnSpiegelStoppen";
            this.btnSpiegelStoppen.Size = new System.Drawing.Size(114, 26);
            this.btnSpiegelStoppen.TabIndex = 3;
            this.btnSpiegelStoppen.Text = "Spiegel stoppen";
            this.btnSpiegelStoppen.UseVisualStyleBackColor = true;
            this.btnSpiegelStoppen.Click += new System.EventHandler(this.btnSpiegelStoppen_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(625, 493);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(114, 23);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Programm beenden";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // adminPanel
            // 
            this.adminPanel.Controls.Add(this.label15);
            this.adminPanel.Controls.Add(this.label3);
            this.adminPanel.Controls.Add(this.label2);
            this.adminPanel.Controls.Add(this.btnAnwesend);
            this.adminPanel.Controls.Add(this.btnKonfigModus);
            this.adminPanel.Controls.Add(this.btnSpiegelStarten);
            this.adminPanel.Controls.Add(this.btnSpiegelStoppen);
            this.adminPanel.Controls.Add(this.button1);
            this.adminPanel.Location = new System.Drawing.Point(625, 137);
            this.adminPanel.Name = "adminPanel";
            this.adminPanel.Size = new System.Drawing.Size(128, 350);
            this.adminPanel.TabIndex = 6;
            this.adminPanel.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 191);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(112, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "-----------------------------------";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "-----------------------------------";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "-----------------------------------";
            // 
            // btnAnwesend
            // 
            this.btnAnwesend.Location = new System.Drawing.Point(0, 109);
            this.btnAnwesend.Name = "btnAnwesend";
            this.btnAnwesend.Size = new System.Drawing.Size(114, 26);
            this.btnAnwesend.TabIndex = 7;
            this.btnAnwesend.Text = "Anwesend";
            this.btnAnwesend.UseVisualStyleBackColor = true;
            this.btnAnwesend.Click += new System.EventHandler(this.btnAnwesend_Click);
            // 
            // btnKonfigModus
            // 
            this.btnKonfigModus.Location = new System.Drawing.Point(0, 77);
            this.btnKonfigModus.Name = "btnKonfigModus";
            this.btnKonfigModus.Size = new System.Drawing.Size(114, 26);
            this.btnKonfigModus.TabIndex = 6;
            this.btnKonfigModus.Text = "KonfigModus";
            this.btnKonfigModus.UseVisualStyleBackColor = true;
            this.btnKonfigModus.Click += new System.EventHandler(this.btnKonfigModus_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 153);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 36);
            this.button1.TabIndex = 20;
            this.button1.Text = "Dauerabfrage anhalten";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(187, 120);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(47, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // txtBoxMomentanerLQWert
            // 
            this.txtBoxMomentanerLQWert.Location = new System.Drawing.Point(187, 162);
            this.txtBoxMomentanerLQWert.Name = "txtBoxMomentanerLQWert";
            this.txtBoxMomentanerLQWert.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMomentanerLQWert.TabIndex = 3;
            // 
            // txtBoxMomentanerADWertHigh
            // 
            this.txtBoxMomentanerADWertHigh.Location = new System.Drawing.Point(187, 214);
            this.txtBoxMomentanerADWertHigh.Name = "txtBoxMomentanerADWertHigh";
            this.txtBoxMomentanerADWertHigh.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMomentanerADWertHigh.TabIndex = 5;
            // 
            // txtBoxMomentanerADWertLow
            // 
            this.txtBoxMomentanerADWertLow.Location = new System.Drawing.Point(187, 188);
            this.txtBoxMomentanerADWertLow.Name = "txtBoxMomentanerADWertLow";
            this.txtBoxMomentanerADWertLow.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMomentanerADWertLow.TabIndex = 4;
            // 
            // txtBoxMinimumADWertHigh
            // 
            this.txtBoxMinimumADWertHigh.Location = new System.Drawing.Point(188, 413);
            this.txtBoxMinimumADWertHigh.Name = "txtBoxMinimumADWertHigh";
            this.txtBoxMinimumADWertHigh.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMinimumADWertHigh.TabIndex = 11;
            // 
            // txtBoxMinimumADWertLow
            // 
            this.txtBoxMinimumADWertLow.Location = new System.Drawing.Point(188, 384);
            this.txtBoxMinimumADWertLow.Name = "txtBoxMinimumADWertLow";
            this.txtBoxMinimumADWertLow.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMinimumADWertLow.TabIndex = 10;
            // 
            // txtBoxMaximumADWertHigh
            // 
            this.txtBoxMaximumADWertHigh.Location = new System.Drawing.Point(188, 313);
            this.txtBoxMaximumADWertHigh.Name = "txtBoxMaximumADWertHigh";
            this.txtBoxMaximumADWertHigh.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMaximumADWertHigh.TabIndex = 8;
            // 
            // txtBoxMaximumADWertLow
            // 
            this.txtBoxMaximumADWertLow.Location = new System.Drawing.Point(187, 282);
            this.txtBoxMaximumADWertLow.Name = "txtBoxMaximumADWertLow";
            this.txtBoxMaximumADWertLow.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMaximumADWertLow.TabIndex = 7;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(15, 55);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(112, 35);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Systemübersicht lesen";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(350, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Verfügbare SmartController";
            // 
            // textBox9
            // 
            this.textBox9.BackColor = System.Drawing.SystemColors.Window;
            this.textBox9.Location = new System.Drawing.Point(353, 137);
            this.textBox9.Multiline = true;
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox9.Size = new System.Drawing.Size(266, 296);
            this.textBox9.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Moduladresse:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Momentaner LQ Wert (%):";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(162, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Momentaner AD Wert (Lowbyte):";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 217);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(164, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Momentaner AD Wert (Highbyte):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 387);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Minimum AD Wert (Lowbyte):";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 416);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(146, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Minimum AD Wert (Highbyte):";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 285);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(147, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Maximum AD Wert (Lowbyte):";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 316);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(149, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "Maximum AD Wert (Highbyte):";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::SmartCalibration.Properties.Resources.ajax_loader;
            this.pictureBox2.Location = new System.Drawing.Point(161, 67);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 32;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SmartCalibration.Properties.Resources.norrabex_Logo3_klein;
            this.pictureBox1.Location = new System.Drawing.Point(485, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(260, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btn100ProzentSetzen
            // 
            this.btn100ProzentSetzen.Enabled = false;
            this.btn100ProzentSetzen.Location = new System.Drawing.Point(254, 257);
            this.btn100ProzentSetzen.Name = "btn100ProzentSetzen";
            this.btn100ProzentSetzen.Size = new System.Drawing.Size(76, 62);
            this.btn100ProzentSetzen.TabIndex = 14;
            this.btn100ProzentSetzen.Text = "Setze oberen Bereich auf 100% LQ";
            this.btn100ProzentSetzen.UseVisualStyleBackColor = true;
            this.btn100ProzentSetzen.Click += new System.EventHandler(this.btn100ProzentSetzen_Click);
            this.btn100ProzentSetzen.MouseHover += new System.EventHandler(this.btn100ProzentSetzen_MouseHover);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 257);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 13);
            this.label13.TabIndex = 36;
            this.label13.Text = "Maximum-Wert der LQ (%):";
            // 
            // txtBoxMaxWertDerLQ
            // 
            this.txtBoxMaxWertDerLQ.Location = new System.Drawing.Point(187, 254);
            this.txtBoxMaxWertDerLQ.Name = "txtBoxMaxWertDerLQ";
            this.txtBoxMaxWertDerLQ.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMaxWertDerLQ.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 359);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 13);
            this.label14.TabIndex = 38;
            this.label14.Text = "Minimum-Wert der LQ (%):";
            // 
            // txtBoxMinWertDerLQ
            // 
            this.txtBoxMinWertDerLQ.Location = new System.Drawing.Point(188, 356);
            this.txtBoxMinWertDerLQ.Name = "txtBoxMinWertDerLQ";
            this.txtBoxMinWertDerLQ.Size = new System.Drawing.Size(47, 20);
            this.txtBoxMinWertDerLQ.TabIndex = 9;
            // 
            // btnLogFile
            // 
            this.btnLogFile.Enabled = false;
            this.btnLogFile.Location = new System.Drawing.Point(254, 180);
            this.btnLogFile.Name = "btnLogFile";
            this.btnLogFile.Size = new System.Drawing.Size(76, 35);
            this.btnLogFile.TabIndex = 39;
            this.btnLogFile.Text = "Log-File speichern";
            this.btnLogFile.UseVisualStyleBackColor = true;
            this.btnLogFile.Click += new System.EventHandler(this.btnLogFile_Click);
            // 
            // btn10ProzentSetzen
            // 
            this.btn10ProzentSetzen.Enabled = false;
            this.btn10ProzentSetzen.Location = new System.Drawing.Point(254, 362);
            this.btn10ProzentSetzen.Name = "btn10ProzentSetzen";
            this.btn10ProzentSetzen.Size = new System.Drawing.Size(76, 62);
            this.btn10ProzentSetzen.TabIndex = 15;
            this.btn10ProzentSetzen.Text = "Setze unteren Bereich auf 10% LQ";
            this.btn10ProzentSetzen.UseVisualStyleBackColor = true;
            this.btn10ProzentSetzen.Click += new System.EventHandler(this.btn10ProzentSetzen_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 239);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(226, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "-------------------------------------------------------------------------";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 340);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(226, 13);
            this.label17.TabIndex = 42;
            this.label17.Text = "-------------------------------------------------------------------------";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 145);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(226, 13);
            this.label18.TabIndex = 43;
            this.label18.Text = "-------------------------------------------------------------------------";
            // 
            // btnSetzeOberenBereichExpert
            // 
            this.btnSetzeOberenBereichExpert.Enabled = false;
            this.btnSetzeOberenBereichExpert.Location = new System.Drawing.Point(0, 20);
            this.btnSetzeOberenBereichExpert.Name = "btnSetzeOberenBereichExpert";
            this.btnSetzeOberenBereichExpert.Size = new System.Drawing.Size(76, 62);
            this.btnSetzeOberenBereichExpert.TabIndex = 44;
            this.btnSetzeOberenBereichExpert.Text = "Setze oberen Bereich auf ";
            this.btnSetzeOberenBereichExpert.UseVisualStyleBackColor = true;
            this.btnSetzeOberenBereichExpert.Click += new System.EventHandler(this.btnSetzeOberenBereichExpert_Click);
            // 
            // txtBoxObererBereichExpert
            // 
            this.txtBoxObererBereichExpert.Enabled = false;
            this.txtBoxObererBereichExpert.Location = new System.Drawing.Point(89, 42);
            this.txtBoxObererBereichExpert.Name = "txtBoxObererBereichExpert";
            this.txtBoxObererBereichExpert.Size = new System.Drawing.Size(47, 20);
            this.txtBoxObererBereichExpert.TabIndex = 45;
            // 
            // txtBoxUntererBereichExpert
            // 
            this.txtBoxUntererBereichExpert.Enabled = false;
            this.txtBoxUntererBereichExpert.Location = new System.Drawing.Point(260, 42);
            this.txtBoxUntererBereichExpert.Name = "txtBoxUntererBereichExpert";
            this.txtBoxUntererBereichExpert.Size = new System.Drawing.Size(47, 20);
            this.txtBoxUntererBereichExpert.TabIndex = 47;
            // 
            // btnSetzeUnterenBereichExpert
            // 
            this.btnSetzeUnterenBereichExpert.Enabled = false;
            this.btnSetzeUnterenBereichExpert.Location = new System.Drawing.Point(171, 20);
            this.btnSetzeUnterenBereichExpert.Name = "btnSetzeUnterenBereichExpert";
            this.btnSetzeUnterenBereichExpert.Size = new System.Drawing.Size(76, 62);
            this.btnSetzeUnterenBereichExpert.TabIndex = 46;
            this.btnSetzeUnterenBereichExpert.Text = "Setze unteren Bereich auf ";
            this.btnSetzeUnterenBereichExpert.UseVisualStyleBackColor = true;
            this.btnSetzeUnterenBereichExpert.Click += new System.EventHandler(this.btnSetzeUnterenBereichExpert_Click);
            // 
            // adminPanel2
            // 
            this.adminPanel2.Controls.Add(this.label20);
            this.adminPanel2.Controls.Add(this.label19);
            this.adminPanel2.Controls.Add(this.btnSetzeOberenBereichExpert);
            this.adminPanel2.Controls.Add(this.txtBoxUntererBereichExpert);
            this.adminPanel2.Controls.Add(this.txtBoxObererBereichExpert);
            this.adminPanel2.Controls.Add(this.btnSetzeUnterenBereichExpert);
            this.adminPanel2.Location = new System.Drawing.Point(16, 439);
            this.adminPanel2.Name = "adminPanel2";
            this.adminPanel2.Size = new System.Drawing.Size(372, 93);
            this.adminPanel2.TabIndex = 48;
            this.adminPanel2.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(313, 45);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(15, 13);
            this.label20.TabIndex = 49;
            this.label20.Text = "%";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(142, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 13);
            this.label19.TabIndex = 48;
            this.label19.Text = "%";
            // 
            // SmartCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(760, 541);
            this.Controls.Add(this.adminPanel2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btnLogFile);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btn10ProzentSetzen);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtBoxMinWertDerLQ);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtBoxMaxWertDerLQ);
            this.Controls.Add(this.btn100ProzentSetzen);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtBoxMaximumADWertLow);
            this.Controls.Add(this.txtBoxMaximumADWertHigh);
            this.Controls.Add(this.txtBoxMinimumADWertLow);
            this.Controls.Add(this.txtBoxMinimumADWertHigh);
            this.Controls.Add(this.txtBoxMomentanerADWertLow);
            this.Controls.Add(this.txtBoxMomentanerADWertHigh);
            this.Controls.Add(this.txtBoxMomentanerLQWert);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.adminPanel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SmartCalibrationForm";
            this.Text = "SmartCalibration";
            this.adminPanel.ResumeLayout(false);
            this.adminPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.adminPanel2.ResumeLayout(false);
            this.adminPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSpiegelStarten;
        private System.Windows.Forms.Button btnSpiegelStoppen;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel adminPanel;
        private System.Windows.Forms.Button btnKonfigModus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAnwesend;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox txtBoxMomentanerLQWert;
        private System.Windows.Forms.TextBox txtBoxMomentanerADWertHigh;
        private System.Windows.Forms.TextBox txtBoxMomentanerADWertLow;
        private System.Windows.Forms.TextBox txtBoxMinimumADWertHigh;
        private System.Windows.Forms.TextBox txtBoxMinimumADWertLow;
        private System.Windows.Forms.TextBox txtBoxMaximumADWertHigh;
        private System.Windows.Forms.TextBox txtBoxMaximumADWertLow;        
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btn100ProzentSetzen;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtBoxMaxWertDerLQ;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtBoxMinWertDerLQ;
        private System.Windows.Forms.Button btnLogFile;
        private System.Windows.Forms.Button btn10ProzentSetzen;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnSetzeOberenBereichExpert;
        private System.Windows.Forms.TextBox txtBoxObererBereichExpert;
        private System.Windows.Forms.TextBox txtBoxUntererBereichExpert;
        private System.Windows.Forms.Button btnSetzeUnterenBereichExpert;
        private System.Windows.Forms.Panel adminPanel2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
    }
}
