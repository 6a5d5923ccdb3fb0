namespace CalviTo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonAskTelemetry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxProbe;
        private System.Windows.Forms.TextBox textBoxTempMin;
        private System.Windows.Forms.TextBox textBoxCurrMax;
        private System.Windows.Forms.TextBox textBoxCurrMin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonSetConfigs;
        private System.Windows.Forms.TextBox textBoxActivity;
        private System.Windows.Forms.Label labelActBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Button buttonLoadConfigs;
        private System.Windows.Forms.Label labelTempPCB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox2WA;
        private System.Windows.Forms.TextBox textBox2WB;
        private System.Windows.Forms.TextBox textBox2WC;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox2WD;
        private System.Windows.Forms.TextBox textBox3WA;
        private System.Windows.Forms.TextBox textBox3WB;
        private System.Windows.Forms.TextBox textBox3WC;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox3WD;
        private System.Windows.Forms.TextBox textBox4WA;
        private System.Windows.Forms.TextBox textBox4WB;
        private System.Windows.Forms.TextBox textBox4WC;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox4WD;
        private System.Windows.Forms.Button buttonSetCalib;
        private System.Windows.Forms.Label labelC2W;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBoxErrorCurr;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox2W_Offset;
        private System.Windows.Forms.TextBox textBox3W_Offset;
        private System.Windows.Forms.TextBox textBox4W_Offset;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox checkBoxResetCalib;
        private System.Windows.Forms.Button buttonGetCalib;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBoxTempMax;
        private System.Windows.Forms.Label labelSN_Conf;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label labelSN_Ans;
        private System.Windows.Forms.Label label43;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.IO.Ports.SerialPort serialPort2;
        private System.Windows.Forms.Button buttonDisConCalib;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button buttonStartAutoCalib;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelSerial1;
        private System.Windows.Forms.Label labelSerial2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelCalTemp;
        private System.Windows.Forms.Label labelCalCurr;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonInitTest;
        private System.Windows.Forms.Label labelInitTest;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox1;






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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAskTelemetry = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxProbe = new System.Windows.Forms.ComboBox();
            this.textBoxTempMin = new System.Windows.Forms.TextBox();
            this.textBoxCurrMax = new System.Windows.Forms.TextBox();
            this.textBoxCurrMin = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonSetConfigs = new System.Windows.Forms.Button();
            this.textBoxActivity = new System.Windows.Forms.TextBox();
            this.labelActBox = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.buttonLoadConfigs = new System.Windows.Forms.Button();
            this.labelTempPCB = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox2WA = new System.Windows.Forms.TextBox();
            this.textBox2WB = new System.Windows.Forms.TextBox();
            this.textBox2WC = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox2WD = new System.Windows.Forms.TextBox();
            this.textBox3WA = new System.Windows.Forms.TextBox();
            this.textBox3WB = new System.Windows.Forms.TextBox();
            this.textBox3WC = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox3WD = new System.Windows.Forms.TextBox();
            this.textBox4WA = new System.Windows.Forms.TextBox();
            this.textBox4WB = new System.Windows.Forms.TextBox();
            this.textBox4WC = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox4WD = new System.Windows.Forms.TextBox();
            this.buttonSetCalib = new System.Windows.Forms.Button();
            this.labelC2W = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxErrorCurr = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox2W_Offset = new System.Windows.Forms.TextBox();
            this.textBox3W_Offset = new System.Windows.Forms.TextBox();
            this.textBox4W_Offset = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.checkBoxResetCalib = new System.Windows.Forms.CheckBox();
            this.buttonGetCalib = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxTempMax = new System.Windows.Forms.TextBox();
            this.labelSN_Conf = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.labelSN_Ans = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.buttonDisConCalib = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.buttonStartAutoCalib = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelSerial1 = new System.Windows.Forms.Label();
            this.labelSerial2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelCalTemp = new System.Windows.Forms.Label();
            this.labelCalCurr = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonInitTest = new System.Windows.Forms.Button();
            this.labelInitTest = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(13, 18);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(92, 28);
            this.buttonStart.TabIndex = 0;
            this.buttonStart.Text = "Connecter";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Enabled = false;
            this.buttonStop.Location = new System.Drawing.Point(111, 18);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(92, 28);
            this.buttonStop.TabIndex = 1;
            this.buttonStop.Text = "Déconnecter";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.PortName = "COM7";
            this.serialPort1.ReadTimeout = 2000;
            this.serialPort1.WriteTimeout = 2000;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Paramètres";
            // 
            // buttonAskTelemetry
            // 
            this.buttonAskTelemetry.Enabled = false;
            this.buttonAskTelemetry.Location = new System.Drawing.Point(12, 12);
            this.buttonAskTelemetry.Name = "buttonAskTelemetry";
            this.buttonAskTelemetry.Size = new System.Drawing.Size(92, 36);
            this.buttonAskTelemetry.TabIndex = 5;
            this.buttonAskTelemetry.Text = "Demander Info";
            this.buttonAskTelemetry.UseVisualStyleBackColor = true;
            this.buttonAskTelemetry.Click += new System.EventHandler(this.buttonAskTelemetry_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Courant  Mínimum (uA):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Courant Maximum (uA):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 186);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Temperature min (°C):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 213);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Temperature Max (°C):";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 278);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Type de Sonde:";
            // 
            // comboBoxProbe
            // 
            this.comboBoxProbe.AllowDrop = true;
            this.comboBoxProbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProbe.Enabled = false;
            this.comboBoxProbe.FormattingEnabled = true;
            this.comboBoxProbe.Items.AddRange(new object[] {
            "2-wire",
            "3-wire",
            "4-wire"});
            this.comboBoxProbe.Location = new System.Drawing.Point(185, 276);
            this.comboBoxProbe.MaxDropDownItems = 3;
            this.comboBoxProbe.Name = "comboBoxProbe";
            this.comboBoxProbe.Size = new System.Drawing.Size(121, 21);
            this.comboBoxProbe.TabIndex = 13;
            this.comboBoxProbe.SelectedIndexChanged += new System.EventHandler(this.comboBoxProbe_SelectedIndexChanged);
            // 
            // textBoxTempMin
            // 
            this.textBoxTempMin.AcceptsReturn = true;
            this.textBoxTempMin.Enabled = false;
            this.textBoxTempMin.HideSelection = false;
            this.textBoxTempMin.Location = new System.Drawing.Point(185, 184);
            this.textBoxTempMin.MaxLength = 6;
            this.textBoxTempMin.Name = "textBoxTempMin";
            this.textBoxTempMin.Size = new System.Drawing.Size(88, 20);
            this.textBoxTempMin.TabIndex = 14;
            this.textBoxTempMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTempMin_KeyDown);
            this.textBoxTempMin.Leave += new System.EventHandler(this.textBoxTempMin_Leave);
            // 
            // textBoxCurrMax
            // 
            this.textBoxCurrMax.AcceptsReturn = true;
            this.textBoxCurrMax.Enabled = false;
            this.textBoxCurrMax.HideSelection = false;
            this.textBoxCurrMax.Location = new System.Drawing.Point(185, 158);
            this.textBoxCurrMax.MaxLength = 5;
            this.textBoxCurrMax.Name = "textBoxCurrMax";
            this.textBoxCurrMax.Size = new System.Drawing.Size(88, 20);
            this.textBoxCurrMax.TabIndex = 15;
            this.textBoxCurrMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCurrMax_KeyDown);
            this.textBoxCurrMax.Leave += new System.EventHandler(this.textBoxCurrMax_Leave);
            // 
            // textBoxCurrMin
            // 
            this.textBoxCurrMin.AcceptsReturn = true;
            this.textBoxCurrMin.Enabled = false;
            this.textBoxCurrMin.HideSelection = false;
            this.textBoxCurrMin.Location = new System.Drawing.Point(185, 132);
            this.textBoxCurrMin.MaxLength = 5;
            this.textBoxCurrMin.Name = "textBoxCurrMin";
            this.textBoxCurrMin.Size = new System.Drawing.Size(88, 20);
            this.textBoxCurrMin.TabIndex = 16;
            this.textBoxCurrMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCurrMin_KeyDown);
            this.textBoxCurrMin.Leave += new System.EventHandler(this.textBoxCurrMin_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(279, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "(≤ 20000uA)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(279, 135);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "(≥ 4000uA)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(279, 187);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "(≥ -200,0°C)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(279, 213);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "(≤ 600,0°C)";
            // 
            // buttonSetConfigs
            // 
            this.buttonSetConfigs.Enabled = false;
            this.buttonSetConfigs.Location = new System.Drawing.Point(44, 344);
            this.buttonSetConfigs.Name = "buttonSetConfigs";
            this.buttonSetConfigs.Size = new System.Drawing.Size(116, 50);
            this.buttonSetConfigs.TabIndex = 21;
            this.buttonSetConfigs.Text = "Envoyer Paramètres PT100";
            this.buttonSetConfigs.UseVisualStyleBackColor = true;
            this.buttonSetConfigs.Click += new System.EventHandler(this.buttonSetConfigs_Click);
            // 
            // textBoxActivity
            // 
            this.textBoxActivity.Location = new System.Drawing.Point(39, 483);
            this.textBoxActivity.Multiline = true;
            this.textBoxActivity.Name = "textBoxActivity";
            this.textBoxActivity.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxActivity.Size = new System.Drawing.Size(267, 102);
            this.textBoxActivity.TabIndex = 23;
            // 
            // labelActBox
            // 
            this.labelActBox.AutoSize = true;
            this.labelActBox.Location = new System.Drawing.Point(36, 455);
            this.labelActBox.Name = "labelActBox";
            this.labelActBox.Size = new System.Drawing.Size(62, 13);
            this.labelActBox.TabIndex = 25;
            this.labelActBox.Text = "Activity Box";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(37, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Courant (uA):";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(182, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 27;
            this.label15.Text = "Temperature (°C):";
            // 
            // labelCurrent
            // 
            this.labelCurrent.AutoSize = true;
            this.labelCurrent.Location = new System.Drawing.Point(112, 65);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(16, 13);
            this.labelCurrent.TabIndex = 28;
            this.labelCurrent.Text = "...";
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Location = new System.Drawing.Point(278, 65);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(16, 13);
            this.labelTemperature.TabIndex = 29;
            this.labelTemperature.Text = "...";
            // 
            // buttonLoadConfigs
            // 
            this.buttonLoadConfigs.Enabled = false;
            this.buttonLoadConfigs.Location = new System.Drawing.Point(222, 344);
            this.buttonLoadConfigs.Name = "buttonLoadConfigs";
            this.buttonLoadConfigs.Size = new System.Drawing.Size(116, 50);
            this.buttonLoadConfigs.TabIndex = 31;
            this.buttonLoadConfigs.Text = "Charger Derniers Paramètres Envoyer";
            this.buttonLoadConfigs.UseVisualStyleBackColor = true;
            this.buttonLoadConfigs.Click += new System.EventHandler(this.buttonLoadConfigs_Click);
            // 
            // labelTempPCB
            // 
            this.labelTempPCB.AutoSize = true;
            this.labelTempPCB.Location = new System.Drawing.Point(477, 65);
            this.labelTempPCB.Name = "labelTempPCB";
            this.labelTempPCB.Size = new System.Drawing.Size(16, 13);
            this.labelTempPCB.TabIndex = 33;
            this.labelTempPCB.Text = "...";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(357, 65);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(114, 13);
            this.label17.TabIndex = 32;
            this.label17.Text = "Temperature PCB (°C):";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(453, 429);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 16);
            this.label16.TabIndex = 34;
            this.label16.Text = "Étalonnage";
            // 
            // textBox2WA
            // 
            this.textBox2WA.AcceptsReturn = true;
            this.textBox2WA.Enabled = false;
            this.textBox2WA.HideSelection = false;
            this.textBox2WA.Location = new System.Drawing.Point(505, 460);
            this.textBox2WA.MaxLength = 16;
            this.textBox2WA.Name = "textBox2WA";
            this.textBox2WA.Size = new System.Drawing.Size(99, 20);
            this.textBox2WA.TabIndex = 42;
            // 
            // textBox2WB
            // 
            this.textBox2WB.AcceptsReturn = true;
            this.textBox2WB.Enabled = false;
            this.textBox2WB.HideSelection = false;
            this.textBox2WB.Location = new System.Drawing.Point(505, 486);
            this.textBox2WB.MaxLength = 16;
            this.textBox2WB.Name = "textBox2WB";
            this.textBox2WB.Size = new System.Drawing.Size(99, 20);
            this.textBox2WB.TabIndex = 41;
            // 
            // textBox2WC
            // 
            this.textBox2WC.AcceptsReturn = true;
            this.textBox2WC.Enabled = false;
            this.textBox2WC.HideSelection = false;
            this.textBox2WC.Location = new System.Drawing.Point(505, 512);
            this.textBox2WC.MaxLength = 16;
            this.textBox2WC.Name = "textBox2WC";
            this.textBox2WC.Size = new System.Drawing.Size(99, 20);
            this.textBox2WC.TabIndex = 40;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(461, 541);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "2W - D";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(462, 516);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 13);
            this.label19.TabIndex = 38;
            this.label19.Text = "2W - C";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(462, 490);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 13);
            this.label20.TabIndex = 37;
            this.label20.Text = "2W - B";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(462, 463);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 13);
            this.label21.TabIndex = 36;
            this.label21.Text = "2W - A";
            // 
            // textBox2WD
            // 
            this.textBox2WD.AcceptsReturn = true;
            this.textBox2WD.Enabled = false;
            this.textBox2WD.HideSelection = false;
            this.textBox2WD.Location = new System.Drawing.Point(505, 538);
            this.textBox2WD.MaxLength = 16;
            this.textBox2WD.Name = "textBox2WD";
            this.textBox2WD.Size = new System.Drawing.Size(99, 20);
            this.textBox2WD.TabIndex = 35;
            // 
            // textBox3WA
            // 
            this.textBox3WA.AcceptsReturn = true;
            this.textBox3WA.Enabled = false;
            this.textBox3WA.HideSelection = false;
            this.textBox3WA.Location = new System.Drawing.Point(679, 460);
            this.textBox3WA.MaxLength = 16;
            this.textBox3WA.Name = "textBox3WA";
            this.textBox3WA.Size = new System.Drawing.Size(99, 20);
            this.textBox3WA.TabIndex = 50;
            // 
            // textBox3WB
            // 
            this.textBox3WB.AcceptsReturn = true;
            this.textBox3WB.Enabled = false;
            this.textBox3WB.HideSelection = false;
            this.textBox3WB.Location = new System.Drawing.Point(678, 486);
            this.textBox3WB.MaxLength = 16;
            this.textBox3WB.Name = "textBox3WB";
            this.textBox3WB.Size = new System.Drawing.Size(100, 20);
            this.textBox3WB.TabIndex = 49;
            // 
            // textBox3WC
            // 
            this.textBox3WC.AcceptsReturn = true;
            this.textBox3WC.Enabled = false;
            this.textBox3WC.HideSelection = false;
            this.textBox3WC.Location = new System.Drawing.Point(678, 512);
            this.textBox3WC.MaxLength = 16;
            this.textBox3WC.Name = "textBox3WC";
            this.textBox3WC.Size = new System.Drawing.Size(100, 20);
            this.textBox3WC.TabIndex = 48;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(634, 542);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 13);
            this.label22.TabIndex = 47;
            this.label22.Text = "3W - D";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(635, 515);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 13);
            this.label23.TabIndex = 46;
            this.label23.Text = "3W - C";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(635, 490);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 45;
            this.label24.Text = "3W - B";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(635, 463);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 13);
            this.label25.TabIndex = 44;
            this.label25.Text = "3W - A";
            // 
            // textBox3WD
            // 
            this.textBox3WD.AcceptsReturn = true;
            this.textBox3WD.Enabled = false;
            this.textBox3WD.HideSelection = false;
            this.textBox3WD.Location = new System.Drawing.Point(678, 538);
            this.textBox3WD.MaxLength = 16;
            this.textBox3WD.Name = "textBox3WD";
            this.textBox3WD.Size = new System.Drawing.Size(100, 20);
            this.textBox3WD.TabIndex = 43;
            // 
            // textBox4WA
            // 
            this.textBox4WA.AcceptsReturn = true;
            this.textBox4WA.Enabled = false;
            this.textBox4WA.HideSelection = false;
            this.textBox4WA.Location = new System.Drawing.Point(853, 460);
            this.textBox4WA.MaxLength = 16;
            this.textBox4WA.Name = "textBox4WA";
            this.textBox4WA.Size = new System.Drawing.Size(99, 20);
            this.textBox4WA.TabIndex = 58;
            // 
            // textBox4WB
            // 
            this.textBox4WB.AcceptsReturn = true;
            this.textBox4WB.Enabled = false;
            this.textBox4WB.HideSelection = false;
            this.textBox4WB.Location = new System.Drawing.Point(853, 486);
            this.textBox4WB.MaxLength = 16;
            this.textBox4WB.Name = "textBox4WB";
            this.textBox4WB.Size = new System.Drawing.Size(99, 20);
            this.textBox4WB.TabIndex = 57;
            // 
            // textBox4WC
            // 
            this.textBox4WC.AcceptsReturn = true;
            this.textBox4WC.Enabled = false;
            this.textBox4WC.HideSelection = false;
            this.textBox4WC.Location = new System.Drawing.Point(853, 512);
            this.textBox4WC.MaxLength = 16;
            this.textBox4WC.Name = "textBox4WC";
            this.textBox4WC.Size = new System.Drawing.Size(99, 20);
            this.textBox4WC.TabIndex = 56;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(809, 541);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 13);
            this.label26.TabIndex = 55;
            this.label26.Text = "4W - D";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(810, 515);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 13);
            this.label27.TabIndex = 54;
            this.label27.Text = "4W - C";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(810, 490);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 13);
            this.label28.TabIndex = 53;
            this.label28.Text = "4W - B";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(810, 464);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 13);
            this.label29.TabIndex = 52;
            this.label29.Text = "4W - A";
            // 
            // textBox4WD
            // 
            this.textBox4WD.AcceptsReturn = true;
            this.textBox4WD.Enabled = false;
            this.textBox4WD.HideSelection = false;
            this.textBox4WD.Location = new System.Drawing.Point(853, 538);
            this.textBox4WD.MaxLength = 16;
            this.textBox4WD.Name = "textBox4WD";
            this.textBox4WD.Size = new System.Drawing.Size(99, 20);
            this.textBox4WD.TabIndex = 51;
            // 
            // buttonSetCalib
            // 
            this.buttonSetCalib.Enabled = false;
            this.buttonSetCalib.Location = new System.Drawing.Point(242, 49);
            this.buttonSetCalib.Name = "buttonSetCalib";
            this.buttonSetCalib.Size = new System.Drawing.Size(92, 36);
            this.buttonSetCalib.TabIndex = 59;
            this.buttonSetCalib.Text = "Envoyer Étalonnage";
            this.buttonSetCalib.UseVisualStyleBackColor = true;
            this.buttonSetCalib.Click += new System.EventHandler(this.buttonSetCalib_Click);
            // 
            // labelC2W
            // 
            this.labelC2W.AutoSize = true;
            this.labelC2W.Location = new System.Drawing.Point(249, 97);
            this.labelC2W.Name = "labelC2W";
            this.labelC2W.Size = new System.Drawing.Size(0, 13);
            this.labelC2W.TabIndex = 60;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(31, 317);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(58, 13);
            this.label30.TabIndex = 63;
            this.label30.Text = "Réactivité:";
            // 
            // trackBar1
            // 
            this.trackBar1.Enabled = false;
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(174, 305);
            this.trackBar1.Maximum = 4;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(154, 45);
            this.trackBar1.TabIndex = 64;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(158, 336);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 13);
            this.label31.TabIndex = 65;
            this.label31.Text = "Moins réactif";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(289, 336);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(59, 13);
            this.label32.TabIndex = 66;
            this.label32.Text = "Plus réactif";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(89, 415);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 13);
            this.label11.TabIndex = 22;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(279, 237);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 13);
            this.label33.TabIndex = 69;
            this.label33.Text = "(20600 ≤ uA ≤ 23000)";
            // 
            // textBoxErrorCurr
            // 
            this.textBoxErrorCurr.AcceptsReturn = true;
            this.textBoxErrorCurr.Enabled = false;
            this.textBoxErrorCurr.HideSelection = false;
            this.textBoxErrorCurr.Location = new System.Drawing.Point(185, 241);
            this.textBoxErrorCurr.MaxLength = 5;
            this.textBoxErrorCurr.Name = "textBoxErrorCurr";
            this.textBoxErrorCurr.Size = new System.Drawing.Size(88, 20);
            this.textBoxErrorCurr.TabIndex = 68;
            this.textBoxErrorCurr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxErrorCurr_KeyDown);
            this.textBoxErrorCurr.Leave += new System.EventHandler(this.textBoxErrorCurr_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(31, 244);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 13);
            this.label34.TabIndex = 67;
            this.label34.Text = "Erreur Courant (uA):";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(279, 251);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(98, 13);
            this.label35.TabIndex = 72;
            this.label35.Text = "(3000 ≤ uA ≤ 3500)";
            // 
            // textBox2W_Offset
            // 
            this.textBox2W_Offset.AcceptsReturn = true;
            this.textBox2W_Offset.Enabled = false;
            this.textBox2W_Offset.HideSelection = false;
            this.textBox2W_Offset.Location = new System.Drawing.Point(71, 17);
            this.textBox2W_Offset.MaxLength = 16;
            this.textBox2W_Offset.Name = "textBox2W_Offset";
            this.textBox2W_Offset.Size = new System.Drawing.Size(99, 20);
            this.textBox2W_Offset.TabIndex = 73;
            // 
            // textBox3W_Offset
            // 
            this.textBox3W_Offset.AcceptsReturn = true;
            this.textBox3W_Offset.Enabled = false;
            this.textBox3W_Offset.HideSelection = false;
            this.textBox3W_Offset.Location = new System.Drawing.Point(244, 17);
            this.textBox3W_Offset.MaxLength = 16;
            this.textBox3W_Offset.Name = "textBox3W_Offset";
            this.textBox3W_Offset.Size = new System.Drawing.Size(100, 20);
            this.textBox3W_Offset.TabIndex = 74;
            // 
            // textBox4W_Offset
            // 
            this.textBox4W_Offset.AcceptsReturn = true;
            this.textBox4W_Offset.Enabled = false;
            this.textBox4W_Offset.HideSelection = false;
            this.textBox4W_Offset.Location = new System.Drawing.Point(419, 17);
            this.textBox4W_Offset.MaxLength = 16;
            this.textBox4W_Offset.Name = "textBox4W_Offset";
            this.textBox4W_Offset.Size = new System.Drawing.Size(99, 20);
            this.textBox4W_Offset.TabIndex = 75;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 21);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(61, 13);
            this.label37.TabIndex = 76;
            this.label37.Text = "2W - Offset";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(180, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(61, 13);
            this.label38.TabIndex = 77;
            this.label38.Text = "3W - Offset";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(355, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(61, 13);
            this.label39.TabIndex = 78;
            this.label39.Text = "4W - Offset";
            // 
            // checkBoxResetCalib
            // 
            this.checkBoxResetCalib.AutoSize = true;
            this.checkBoxResetCalib.Enabled = false;
            this.checkBoxResetCalib.Location = new System.Drawing.Point(396, 58);
            this.checkBoxResetCalib.Name = "checkBoxResetCalib";
            this.checkBoxResetCalib.Size = new System.Drawing.Size(111, 17);
            this.checkBoxResetCalib.TabIndex = 79;
            this.checkBoxResetCalib.Text = "Reset Ètalonnage";
            this.checkBoxResetCalib.UseVisualStyleBackColor = true;
            this.checkBoxResetCalib.CheckedChanged += new System.EventHandler(this.checkBoxResetCalib_CheckedChanged);
            // 
            // buttonGetCalib
            // 
            this.buttonGetCalib.Enabled = false;
            this.buttonGetCalib.Location = new System.Drawing.Point(71, 49);
            this.buttonGetCalib.Name = "buttonGetCalib";
            this.buttonGetCalib.Size = new System.Drawing.Size(92, 36);
            this.buttonGetCalib.TabIndex = 80;
            this.buttonGetCalib.Text = "Demander Étalonnage";
            this.buttonGetCalib.UseVisualStyleBackColor = true;
            this.buttonGetCalib.Click += new System.EventHandler(this.buttonGetCalib_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(75, 96);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(0, 13);
            this.label36.TabIndex = 81;
            // 
            // textBoxTempMax
            // 
            this.textBoxTempMax.AcceptsReturn = true;
            this.textBoxTempMax.Enabled = false;
            this.textBoxTempMax.HideSelection = false;
            this.textBoxTempMax.Location = new System.Drawing.Point(185, 210);
            this.textBoxTempMax.MaxLength = 6;
            this.textBoxTempMax.Name = "textBoxTempMax";
            this.textBoxTempMax.Size = new System.Drawing.Size(88, 20);
            this.textBoxTempMax.TabIndex = 82;
            this.textBoxTempMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTempMax_KeyDown);
            this.textBoxTempMax.Leave += new System.EventHandler(this.textBoxTempMax_Leave);
            // 
            // labelSN_Conf
            // 
            this.labelSN_Conf.AutoSize = true;
            this.labelSN_Conf.Location = new System.Drawing.Point(677, 261);
            this.labelSN_Conf.Name = "labelSN_Conf";
            this.labelSN_Conf.Size = new System.Drawing.Size(0, 13);
            this.labelSN_Conf.TabIndex = 86;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(31, 109);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(89, 13);
            this.label41.TabIndex = 87;
            this.label41.Text = "Numéro de Série:";
            // 
            // labelSN_Ans
            // 
            this.labelSN_Ans.AutoSize = true;
            this.labelSN_Ans.Location = new System.Drawing.Point(182, 109);
            this.labelSN_Ans.Name = "labelSN_Ans";
            this.labelSN_Ans.Size = new System.Drawing.Size(0, 13);
            this.labelSN_Ans.TabIndex = 88;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(940, 261);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(0, 13);
            this.label43.TabIndex = 91;
            // 
            // serialPort2
            // 
            this.serialPort2.ReadTimeout = 1000;
            this.serialPort2.WriteTimeout = 1000;
            // 
            // buttonDisConCalib
            // 
            this.buttonDisConCalib.Enabled = false;
            this.buttonDisConCalib.Location = new System.Drawing.Point(456, 297);
            this.buttonDisConCalib.Name = "buttonDisConCalib";
            this.buttonDisConCalib.Size = new System.Drawing.Size(117, 28);
            this.buttonDisConCalib.TabIndex = 93;
            this.buttonDisConCalib.Text = "Arrêtez Auto Calib.";
            this.buttonDisConCalib.UseVisualStyleBackColor = true;
            this.buttonDisConCalib.Click += new System.EventHandler(this.buttonDisConCalib_Click);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(453, 228);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(123, 16);
            this.label44.TabIndex = 94;
            this.label44.Text = "Auto-Étalonnage";
            // 
            // buttonStartAutoCalib
            // 
            this.buttonStartAutoCalib.Enabled = false;
            this.buttonStartAutoCalib.Location = new System.Drawing.Point(456, 261);
            this.buttonStartAutoCalib.Name = "buttonStartAutoCalib";
            this.buttonStartAutoCalib.Size = new System.Drawing.Size(117, 28);
            this.buttonStartAutoCalib.TabIndex = 95;
            this.buttonStartAutoCalib.Text = "Démarrer Auto Calib.";
            this.buttonStartAutoCalib.UseVisualStyleBackColor = true;
            this.buttonStartAutoCalib.Click += new System.EventHandler(this.buttonStartAutoCalib_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(617, 261);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(324, 28);
            this.progressBar1.TabIndex = 97;
            this.progressBar1.Visible = false;
            // 
            // labelSerial1
            // 
            this.labelSerial1.AutoSize = true;
            this.labelSerial1.Location = new System.Drawing.Point(209, 26);
            this.labelSerial1.Name = "labelSerial1";
            this.labelSerial1.Size = new System.Drawing.Size(0, 13);
            this.labelSerial1.TabIndex = 98;
            // 
            // labelSerial2
            // 
            this.labelSerial2.AutoSize = true;
            this.labelSerial2.Location = new System.Drawing.Point(476, 332);
            this.labelSerial2.Name = "labelSerial2";
            this.labelSerial2.Size = new System.Drawing.Size(0, 13);
            this.labelSerial2.TabIndex = 99;
            // 
            // timer1
            // 
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelCalTemp
            // 
            this.labelCalTemp.AutoSize = true;
            this.labelCalTemp.Location = new System.Drawing.Point(634, 305);
            this.labelCalTemp.Name = "labelCalTemp";
            this.labelCalTemp.Size = new System.Drawing.Size(0, 13);
            this.labelCalTemp.TabIndex = 100;
            // 
            // labelCalCurr
            // 
            this.labelCalCurr.AutoSize = true;
            this.labelCalCurr.Location = new System.Drawing.Point(789, 305);
            this.labelCalCurr.Name = "labelCalCurr";
            this.labelCalCurr.Size = new System.Drawing.Size(0, 13);
            this.labelCalCurr.TabIndex = 103;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(453, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 16);
            this.label12.TabIndex = 104;
            this.label12.Text = "Initial Test";
            // 
            // buttonInitTest
            // 
            this.buttonInitTest.Enabled = false;
            this.buttonInitTest.Location = new System.Drawing.Point(456, 174);
            this.buttonInitTest.Name = "buttonInitTest";
            this.buttonInitTest.Size = new System.Drawing.Size(117, 28);
            this.buttonInitTest.TabIndex = 105;
            this.buttonInitTest.Text = "Démarrer Test Initial";
            this.buttonInitTest.UseVisualStyleBackColor = true;
            this.buttonInitTest.Click += new System.EventHandler(this.buttonInitTest_Click);
            // 
            // labelInitTest
            // 
            this.labelInitTest.AutoSize = true;
            this.labelInitTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInitTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInitTest.Location = new System.Drawing.Point(614, 179);
            this.labelInitTest.Name = "labelInitTest";
            this.labelInitTest.Size = new System.Drawing.Size(19, 15);
            this.labelInitTest.TabIndex = 106;
            this.labelInitTest.Text = "...";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSetCalib);
            this.panel1.Controls.Add(this.textBox2W_Offset);
            this.panel1.Controls.Add(this.textBox3W_Offset);
            this.panel1.Controls.Add(this.textBox4W_Offset);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.checkBoxResetCalib);
            this.panel1.Controls.Add(this.buttonGetCalib);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.labelC2W);
            this.panel1.Location = new System.Drawing.Point(444, 455);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 130);
            this.panel1.TabIndex = 107;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(23, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(337, 59);
            this.panel2.TabIndex = 108;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonAskTelemetry);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.labelCurrent);
            this.panel3.Controls.Add(this.labelTemperature);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.labelTempPCB);
            this.panel3.Location = new System.Drawing.Point(444, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(530, 104);
            this.panel3.TabIndex = 109;
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(459, 356);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 26);
            this.button1.TabIndex = 110;
            this.button1.Text = "Calib. RREF";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.Enabled = false;
            this.textBox1.HideSelection = false;
            this.textBox1.Location = new System.Drawing.Point(617, 362);
            this.textBox1.MaxLength = 16;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(99, 20);
            this.textBox1.TabIndex = 82;
            // 
            // textBox2
            // 
            this.textBox2.AcceptsReturn = true;
            this.textBox2.Enabled = false;
            this.textBox2.HideSelection = false;
            this.textBox2.Location = new System.Drawing.Point(747, 362);
            this.textBox2.MaxLength = 16;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(99, 20);
            this.textBox2.TabIndex = 116;
            // 
            // textBox3
            // 
            this.textBox3.AcceptsReturn = true;
            this.textBox3.Enabled = false;
            this.textBox3.HideSelection = false;
            this.textBox3.Location = new System.Drawing.Point(875, 362);
            this.textBox3.MaxLength = 16;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(99, 20);
            this.textBox3.TabIndex = 117;
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(635, 328);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 13);
            this.label13.TabIndex = 118;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Location = new System.Drawing.Point(441, 147);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(533, 279);
            this.panel4.TabIndex = 109;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CalviTo.Properties.Resources.LogoCaldavikWTransparent;
            this.pictureBox1.Location = new System.Drawing.Point(202, 74);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(123, 121);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1031, 622);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.buttonSetConfigs);
            this.Controls.Add(this.buttonLoadConfigs);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelInitTest);
            this.Controls.Add(this.buttonInitTest);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labelCalCurr);
            this.Controls.Add(this.labelCalTemp);
            this.Controls.Add(this.labelSerial2);
            this.Controls.Add(this.labelSerial1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonStartAutoCalib);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.buttonDisConCalib);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.labelSN_Ans);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.labelSN_Conf);
            this.Controls.Add(this.textBoxTempMax);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.textBoxErrorCurr);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.textBox4WA);
            this.Controls.Add(this.textBox4WB);
            this.Controls.Add(this.textBox4WC);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.textBox4WD);
            this.Controls.Add(this.textBox3WA);
            this.Controls.Add(this.textBox3WB);
            this.Controls.Add(this.textBox3WC);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.textBox3WD);
            this.Controls.Add(this.textBox2WA);
            this.Controls.Add(this.textBox2WB);
            this.Controls.Add(this.textBox2WC);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.textBox2WD);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.labelActBox);
            this.Controls.Add(this.textBoxActivity);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxCurrMin);
            this.Controls.Add(this.textBoxCurrMax);
            this.Controls.Add(this.textBoxTempMin);
            this.Controls.Add(this.comboBoxProbe);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "CalviTo";
            this.TransparencyKey = System.Drawing.Color.LightSkyBlue;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
