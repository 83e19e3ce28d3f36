/*
 * Runs a single-channel camera window. The form opens an FVC07 video device from an ini file and
 * copies the device's encoder, trigger, exposure and line-sensor settings into its controls. The
 * user can then grab one frame, or grab repeatedly, into one shared image that the image view
 * displays. Startup goes through Load, which sets up the library and fills the combo boxes, then
 * Shown, which runs the licence dialog, picks the ini file through fnSetIniFile and binds the view
 * to m_image. Every settings handler writes to m_video only while m_flgVideoOpened is true.
 * m_flgFreerun and timer1 together drive continuous grabbing, while the reload, serial-send and
 * close paths all act on the same m_video instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using FVIL.Data;
using FVIL.Video;
using FVIL.File;
using FVIL.GDI;

namespace FVC07_1chSample
{
    /// <summary>
    /// Holds at most one open device at a time. m_video, m_image, m_flgVideoOpened and m_flgFreerun
    /// are the state shared by every handler below, and most handlers check the open flag before
    /// touching the device.
    /// </summary>
    public class Form_FVC071CHSAMPLE : Form
    {
        
        #region 変数

        // 映像オブジェクト
        private CFviVideoFVC07 m_video = null;

        // ビットマップオブジェクト
        CFviImage m_image = new CFviImage();

        // 時間計測オブジェクト
        FVIL.CFviTimeCounter m_timer = new FVIL.CFviTimeCounter();

        /// <summary>
        /// Path chosen in the ini dialog. fnSetIniFile sets it to an empty string before each
        /// dialog, and if it is still empty afterwards the form closes.
        /// </summary>
        public string m_strIniFilePath;

        // カメラオープン状態
        private bool m_flgVideoOpened;

        // フリーラン中状態
        private bool m_flgFreerun;

        #endregion

        /// <summary>
        /// Only builds the controls. The vision library is set up in Form1_Load, and no device
        /// exists until an ini file is chosen after the form is shown.
        /// </summary>
        public Form_FVC071CHSAMPLE()
        {
            InitializeComponent();
        }

        #region ダイアローグの破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns designer-created items such as timer1, which is constructed with
            // this container, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Device shutdown is not done here; Form_FVC071CHSAMPLE_FormClosing closes m_video
            // when the form closes.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FVC071CHSAMPLE));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.ButtonSendSIO = new System.Windows.Forms.Button();
            this.TextBoxRecieveData = new System.Windows.Forms.TextBox();
            this.TextBoxSendData = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.NumericUpDownCycleTime = new System.Windows.Forms.NumericUpDown();
            this.Label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ComboBoxCycleTimeMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.NumericUpDownExposure = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ComboBoxTrigger = new System.Windows.Forms.ComboBox();
            this.GroupEncorderParam = new System.Windows.Forms.GroupBox();
            this.ComboBoxCntEnb = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ComboBoxSwapAB = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.ComboBoxInit = new System.Windows.Forms.ComboBox();
            this.NumericUpDownComp2 = new System.Windows.Forms.NumericUpDown();
            this.Label14 = new System.Windows.Forms.Label();
            this.ComboBoxPulse = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBoxStart = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComboBoxMlt = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NumericUpDownComp1 = new System.Windows.Forms.NumericUpDown();
            this.Label7 = new System.Windows.Forms.Label();
            this.ComboBoxSignal = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ComboBoxEncMode = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.CheckLineSensorMode = new System.Windows.Forms.CheckBox();
            this.ButtonSaveImage = new System.Windows.Forms.Button();
            this.ButtonReLoadIni = new System.Windows.Forms.Button();
            this.CheckBoxAscope = new System.Windows.Forms.CheckBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.ButtonMinus = new System.Windows.Forms.Button();
            this.ButtonPlus = new System.Windows.Forms.Button();
            this.ButtonFit = new System.Windows.Forms.Button();
            this.ButtonMag1 = new System.Windows.Forms.Button();
            this.TextBoxTime = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.ButtonGrabOne = new System.Windows.Forms.Button();
            this.ButtonGrabContinue = new System.Windows.Forms.Button();
            this.cFviImageView1 = new FVIL.Forms.CFviImageView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownCycleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownExposure)).BeginInit();
            this.GroupEncorderParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownComp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownComp1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.GroupBox6);
            this.splitContainer1.Panel1.Controls.Add(this.GroupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.GroupEncorderParam);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonSaveImage);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonReLoadIni);
            this.splitContainer1.Panel1.Controls.Add(this.CheckBoxAscope);
            this.splitContainer1.Panel1.Controls.Add(this.GroupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.TextBoxTime);
            this.splitContainer1.Panel1.Controls.Add(this.Label1);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonGrabOne);
            this.splitContainer1.Panel1.Controls.Add(this.ButtonGrabContinue);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cFviImageView1);
            this.splitContainer1.Size = new System.Drawing.Size(912, 686);
            this.splitContainer1.SplitterDistance = 284;
            this.splitContainer1.TabIndex = 0;
            // 
            // GroupBox6
            // 
            this.GroupBox6.Controls.Add(this.ButtonSendSIO);
            this.GroupBox6.Controls.Add(this.TextBoxRecieveData);
            this.GroupBox6.Controls.Add(this.TextBoxSendData);
            this.GroupBox6.Controls.Add(this.label12);
            this.GroupBox6.Controls.Add(this.Label15);
            this.GroupBox6.Location = new System.Drawing.Point(20, 441);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(250, 102);
            this.GroupBox6.TabIndex = 23;
            this.GroupBox6.TabStop = false;
            this.GroupBox6.Text = "SIO";
            // 
            // ButtonSendSIO
            // 
            this.ButtonSendSIO.Location = new System.Drawing.Point(175, 70);
            this.ButtonSendSIO.Name = "ButtonSendSIO";
            this.ButtonSendSIO.Size = new System.Drawing.Size(51, 22);
            this.ButtonSendSIO.TabIndex = 2;
            this.ButtonSendSIO.Text = "Send";
            this.ButtonSendSIO.UseVisualStyleBackColor = true;
            this.ButtonSendSIO.Click += new System.EventHandler(this.ButtonSendSIO_Click);
            // 
            // TextBoxRecieveData
            // 
            this.TextBoxRecieveData.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.TextBoxRecieveData.Enabled = false;
            this.TextBoxRecieveData.Location = new System.Drawing.Point(106, 45);
            this.TextBoxRecieveData.Name = "TextBoxRecieveData";
            this.TextBoxRecieveData.Size = new System.Drawing.Size(120, 19);
            this.TextBoxRecieveData.TabIndex = 1;
            // 
            // TextBoxSendData
            // 
            this.TextBoxSendData.Location = new System.Drawing.Point(106, 20);
            this.TextBoxSendData.Name = "TextBoxSendData";
            this.TextBoxSendData.Size = new System.Drawing.Size(120, 19);
            this.TextBoxSendData.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "Recieve Data:";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(32, 23);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(64, 12);
            this.Label15.TabIndex = 1;
            this.Label15.Text = "Send Data：";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.NumericUpDownCycleTime);
            this.GroupBox1.Controls.Add(this.Label16);
            this.GroupBox1.Controls.Add(this.label6);
            this.GroupBox1.Controls.Add(this.ComboBoxCycleTimeMode);
            this.GroupBox1.Controls.Add(this.label9);
            this.GroupBox1.Controls.Add(this.NumericUpDownExposure);
            this.GroupBox1.Controls.Add(this.label10);
            this.GroupBox1.Controls.Add(this.label11);
            this.GroupBox1.Controls.Add(this.ComboBoxTrigger);
            this.GroupBox1.Location = new System.Drawing.Point(20, 310);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(250, 125);
            this.GroupBox1.TabIndex = 22;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Trigger";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(227, 98);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(17, 12);
            this.Label8.TabIndex = 11;
            this.Label8.Text = "us";
            // 
            // NumericUpDownCycleTime
            // 
            this.NumericUpDownCycleTime.Location = new System.Drawing.Point(105, 95);
            this.NumericUpDownCycleTime.Maximum = new decimal(new int[] {
            64424509,
            0,
            0,
            0});
            this.NumericUpDownCycleTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDownCycleTime.Name = "NumericUpDownCycleTime";
            this.NumericUpDownCycleTime.Size = new System.Drawing.Size(121, 19);
            this.NumericUpDownCycleTime.TabIndex = 3;
            this.NumericUpDownCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownCycleTime.ThousandsSeparator = true;
            this.NumericUpDownCycleTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NumericUpDownCycleTime.ValueChanged += new System.EventHandler(this.NumericUpDownCycleTime_ValueChanged);
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(32, 98);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(69, 12);
            this.Label16.TabIndex = 9;
            this.Label16.Text = "Cycle Time：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "Cycle Time Mode：";
            // 
            // ComboBoxCycleTimeMode
            // 
            this.ComboBoxCycleTimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCycleTimeMode.FormattingEnabled = true;
            this.ComboBoxCycleTimeMode.Location = new System.Drawing.Point(105, 44);
            this.ComboBoxCycleTimeMode.Name = "ComboBoxCycleTimeMode";
            this.ComboBoxCycleTimeMode.Size = new System.Drawing.Size(132, 20);
            this.ComboBoxCycleTimeMode.TabIndex = 1;
            this.ComboBoxCycleTimeMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCycleTimeMode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(227, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "us";
            // 
            // NumericUpDownExposure
            // 
            this.NumericUpDownExposure.Location = new System.Drawing.Point(105, 70);
            this.NumericUpDownExposure.Maximum = new decimal(new int[] {
            64424509,
            0,
            0,
            0});
            this.NumericUpDownExposure.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDownExposure.Name = "NumericUpDownExposure";
            this.NumericUpDownExposure.Size = new System.Drawing.Size(121, 19);
            this.NumericUpDownExposure.TabIndex = 2;
            this.NumericUpDownExposure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownExposure.ThousandsSeparator = true;
            this.NumericUpDownExposure.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NumericUpDownExposure.ValueChanged += new System.EventHandler(this.NumericUpDownExposure_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "Video Exposure：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "Trigger Mode：";
            // 
            // ComboBoxTrigger
            // 
            this.ComboBoxTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTrigger.FormattingEnabled = true;
            this.ComboBoxTrigger.Location = new System.Drawing.Point(104, 18);
            this.ComboBoxTrigger.Name = "ComboBoxTrigger";
            this.ComboBoxTrigger.Size = new System.Drawing.Size(133, 20);
            this.ComboBoxTrigger.TabIndex = 0;
            this.ComboBoxTrigger.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTrigger_SelectedIndexChanged);
            // 
            // GroupEncorderParam
            // 
            this.GroupEncorderParam.Controls.Add(this.ComboBoxCntEnb);
            this.GroupEncorderParam.Controls.Add(this.label19);
            this.GroupEncorderParam.Controls.Add(this.ComboBoxSwapAB);
            this.GroupEncorderParam.Controls.Add(this.label18);
            this.GroupEncorderParam.Controls.Add(this.Label17);
            this.GroupEncorderParam.Controls.Add(this.ComboBoxInit);
            this.GroupEncorderParam.Controls.Add(this.NumericUpDownComp2);
            this.GroupEncorderParam.Controls.Add(this.Label14);
            this.GroupEncorderParam.Controls.Add(this.ComboBoxPulse);
            this.GroupEncorderParam.Controls.Add(this.label2);
            this.GroupEncorderParam.Controls.Add(this.ComboBoxStart);
            this.GroupEncorderParam.Controls.Add(this.label3);
            this.GroupEncorderParam.Controls.Add(this.ComboBoxMlt);
            this.GroupEncorderParam.Controls.Add(this.label4);
            this.GroupEncorderParam.Controls.Add(this.NumericUpDownComp1);
            this.GroupEncorderParam.Controls.Add(this.Label7);
            this.GroupEncorderParam.Controls.Add(this.ComboBoxSignal);
            this.GroupEncorderParam.Controls.Add(this.label5);
            this.GroupEncorderParam.Location = new System.Drawing.Point(19, 130);
            this.GroupEncorderParam.Name = "GroupEncorderParam";
            this.GroupEncorderParam.Size = new System.Drawing.Size(250, 174);
            this.GroupEncorderParam.TabIndex = 21;
            this.GroupEncorderParam.TabStop = false;
            this.GroupEncorderParam.Text = "Encorder Mode Param";
            // 
            // ComboBoxCntEnb
            // 
            this.ComboBoxCntEnb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCntEnb.FormattingEnabled = true;
            this.ComboBoxCntEnb.Location = new System.Drawing.Point(57, 18);
            this.ComboBoxCntEnb.Name = "ComboBoxCntEnb";
            this.ComboBoxCntEnb.Size = new System.Drawing.Size(187, 20);
            this.ComboBoxCntEnb.TabIndex = 18;
            this.ComboBoxCntEnb.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCntEnb_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 12);
            this.label19.TabIndex = 19;
            this.label19.Text = "EncType:";
            // 
            // ComboBoxSwapAB
            // 
            this.ComboBoxSwapAB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSwapAB.FormattingEnabled = true;
            this.ComboBoxSwapAB.Location = new System.Drawing.Point(57, 139);
            this.ComboBoxSwapAB.Name = "ComboBoxSwapAB";
            this.ComboBoxSwapAB.Size = new System.Drawing.Size(93, 20);
            this.ComboBoxSwapAB.TabIndex = 16;
            this.ComboBoxSwapAB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSwapAB_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 142);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 12);
            this.label18.TabIndex = 17;
            this.label18.Text = "SwapAB:";
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(29, 119);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(23, 12);
            this.Label17.TabIndex = 13;
            this.Label17.Text = "Init:";
            // 
            // ComboBoxInit
            // 
            this.ComboBoxInit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxInit.FormattingEnabled = true;
            this.ComboBoxInit.Location = new System.Drawing.Point(57, 115);
            this.ComboBoxInit.Name = "ComboBoxInit";
            this.ComboBoxInit.Size = new System.Drawing.Size(187, 20);
            this.ComboBoxInit.TabIndex = 6;
            this.ComboBoxInit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxInit_SelectedIndexChanged);
            // 
            // NumericUpDownComp2
            // 
            this.NumericUpDownComp2.Location = new System.Drawing.Point(176, 93);
            this.NumericUpDownComp2.Maximum = new decimal(new int[] {
            3276799,
            0,
            0,
            0});
            this.NumericUpDownComp2.Name = "NumericUpDownComp2";
            this.NumericUpDownComp2.Size = new System.Drawing.Size(68, 19);
            this.NumericUpDownComp2.TabIndex = 5;
            this.NumericUpDownComp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownComp2.ValueChanged += new System.EventHandler(this.NumericUpDownComp2_ValueChanged);
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(133, 97);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(42, 12);
            this.Label14.TabIndex = 10;
            this.Label14.Text = "Comp2:";
            // 
            // ComboBoxPulse
            // 
            this.ComboBoxPulse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPulse.FormattingEnabled = true;
            this.ComboBoxPulse.Location = new System.Drawing.Point(176, 69);
            this.ComboBoxPulse.Name = "ComboBoxPulse";
            this.ComboBoxPulse.Size = new System.Drawing.Size(68, 20);
            this.ComboBoxPulse.TabIndex = 3;
            this.ComboBoxPulse.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPulse_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(139, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "Pulse:";
            // 
            // ComboBoxStart
            // 
            this.ComboBoxStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxStart.FormattingEnabled = true;
            this.ComboBoxStart.Location = new System.Drawing.Point(57, 68);
            this.ComboBoxStart.Name = "ComboBoxStart";
            this.ComboBoxStart.Size = new System.Drawing.Size(68, 20);
            this.ComboBoxStart.TabIndex = 2;
            this.ComboBoxStart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxStart_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Start:";
            // 
            // ComboBoxMlt
            // 
            this.ComboBoxMlt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMlt.FormattingEnabled = true;
            this.ComboBoxMlt.Location = new System.Drawing.Point(176, 45);
            this.ComboBoxMlt.Name = "ComboBoxMlt";
            this.ComboBoxMlt.Size = new System.Drawing.Size(68, 20);
            this.ComboBoxMlt.TabIndex = 1;
            this.ComboBoxMlt.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMlt_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(147, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Mlt:";
            // 
            // NumericUpDownComp1
            // 
            this.NumericUpDownComp1.Location = new System.Drawing.Point(57, 93);
            this.NumericUpDownComp1.Maximum = new decimal(new int[] {
            3276799,
            0,
            0,
            0});
            this.NumericUpDownComp1.Name = "NumericUpDownComp1";
            this.NumericUpDownComp1.Size = new System.Drawing.Size(68, 19);
            this.NumericUpDownComp1.TabIndex = 4;
            this.NumericUpDownComp1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownComp1.ValueChanged += new System.EventHandler(this.NumericUpDownComp1_ValueChanged);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(15, 97);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(42, 12);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "Comp1:";
            // 
            // ComboBoxSignal
            // 
            this.ComboBoxSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSignal.FormattingEnabled = true;
            this.ComboBoxSignal.Location = new System.Drawing.Point(57, 44);
            this.ComboBoxSignal.Name = "ComboBoxSignal";
            this.ComboBoxSignal.Size = new System.Drawing.Size(68, 20);
            this.ComboBoxSignal.TabIndex = 0;
            this.ComboBoxSignal.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSignal_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "Signal:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ComboBoxEncMode);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.CheckLineSensorMode);
            this.groupBox2.Location = new System.Drawing.Point(19, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 75);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mode";
            // 
            // ComboBoxEncMode
            // 
            this.ComboBoxEncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxEncMode.FormattingEnabled = true;
            this.ComboBoxEncMode.Location = new System.Drawing.Point(76, 45);
            this.ComboBoxEncMode.Name = "ComboBoxEncMode";
            this.ComboBoxEncMode.Size = new System.Drawing.Size(159, 20);
            this.ComboBoxEncMode.TabIndex = 17;
            this.ComboBoxEncMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEncMode_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 16;
            this.label20.Text = "EncMode:";
            // 
            // CheckLineSensorMode
            // 
            this.CheckLineSensorMode.AutoSize = true;
            this.CheckLineSensorMode.Location = new System.Drawing.Point(13, 18);
            this.CheckLineSensorMode.Name = "CheckLineSensorMode";
            this.CheckLineSensorMode.Size = new System.Drawing.Size(107, 16);
            this.CheckLineSensorMode.TabIndex = 0;
            this.CheckLineSensorMode.Text = "LineSensorMode";
            this.CheckLineSensorMode.UseVisualStyleBackColor = true;
            this.CheckLineSensorMode.CheckedChanged += new System.EventHandler(this.CheckLineSensorMode_CheckedChanged);
            // 
            // ButtonSaveImage
            // 
            this.ButtonSaveImage.Location = new System.Drawing.Point(151, 639);
            this.ButtonSaveImage.Name = "ButtonSaveImage";
            this.ButtonSaveImage.Size = new System.Drawing.Size(100, 33);
            this.ButtonSaveImage.TabIndex = 18;
            this.ButtonSaveImage.Text = "Save Image";
            this.ButtonSaveImage.UseVisualStyleBackColor = true;
            this.ButtonSaveImage.Click += new System.EventHandler(this.ButtonSaveImage_Click);
            // 
            // ButtonReLoadIni
            // 
            this.ButtonReLoadIni.Location = new System.Drawing.Point(45, 639);
            this.ButtonReLoadIni.Name = "ButtonReLoadIni";
            this.ButtonReLoadIni.Size = new System.Drawing.Size(100, 33);
            this.ButtonReLoadIni.TabIndex = 17;
            this.ButtonReLoadIni.Text = "ReLoad Ini File";
            this.ButtonReLoadIni.UseVisualStyleBackColor = true;
            this.ButtonReLoadIni.Click += new System.EventHandler(this.ButtonReLoadIni_Click);
            // 
            // CheckBoxAscope
            // 
            this.CheckBoxAscope.AutoSize = true;
            this.CheckBoxAscope.Location = new System.Drawing.Point(192, 617);
            this.CheckBoxAscope.Name = "CheckBoxAscope";
            this.CheckBoxAscope.Size = new System.Drawing.Size(62, 16);
            this.CheckBoxAscope.TabIndex = 19;
            this.CheckBoxAscope.Text = "Ascope";
            this.CheckBoxAscope.UseVisualStyleBackColor = true;
            this.CheckBoxAscope.CheckedChanged += new System.EventHandler(this.CheckBoxAscope_CheckedChanged);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.ButtonMinus);
            this.GroupBox3.Controls.Add(this.ButtonPlus);
            this.GroupBox3.Controls.Add(this.ButtonFit);
            this.GroupBox3.Controls.Add(this.ButtonMag1);
            this.GroupBox3.Location = new System.Drawing.Point(20, 549);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(250, 61);
            this.GroupBox3.TabIndex = 16;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Display Size";
            // 
            // ButtonMinus
            // 
            this.ButtonMinus.Location = new System.Drawing.Point(179, 21);
            this.ButtonMinus.Name = "ButtonMinus";
            this.ButtonMinus.Size = new System.Drawing.Size(47, 31);
            this.ButtonMinus.TabIndex = 3;
            this.ButtonMinus.Text = "－";
            this.ButtonMinus.UseVisualStyleBackColor = true;
            this.ButtonMinus.Click += new System.EventHandler(this.ButtonMinus_Click);
            // 
            // ButtonPlus
            // 
            this.ButtonPlus.Location = new System.Drawing.Point(124, 21);
            this.ButtonPlus.Name = "ButtonPlus";
            this.ButtonPlus.Size = new System.Drawing.Size(47, 31);
            this.ButtonPlus.TabIndex = 2;
            this.ButtonPlus.Text = "＋";
            this.ButtonPlus.UseVisualStyleBackColor = true;
            this.ButtonPlus.Click += new System.EventHandler(this.ButtonPlus_Click);
            // 
            // ButtonFit
            // 
            this.ButtonFit.Location = new System.Drawing.Point(71, 21);
            this.ButtonFit.Name = "ButtonFit";
            this.ButtonFit.Size = new System.Drawing.Size(47, 31);
            this.ButtonFit.TabIndex = 1;
            this.ButtonFit.Text = "Fit";
            this.ButtonFit.UseVisualStyleBackColor = true;
            this.ButtonFit.Click += new System.EventHandler(this.ButtonFit_Click);
            // 
            // ButtonMag1
            // 
            this.ButtonMag1.Location = new System.Drawing.Point(18, 21);
            this.ButtonMag1.Name = "ButtonMag1";
            this.ButtonMag1.Size = new System.Drawing.Size(47, 31);
            this.ButtonMag1.TabIndex = 0;
            this.ButtonMag1.Text = "x１";
            this.ButtonMag1.UseVisualStyleBackColor = true;
            this.ButtonMag1.Click += new System.EventHandler(this.ButtonMag1_Click);
            // 
            // TextBoxTime
            // 
            this.TextBoxTime.Location = new System.Drawing.Point(13, 18);
            this.TextBoxTime.Name = "TextBoxTime";
            this.TextBoxTime.ReadOnly = true;
            this.TextBoxTime.Size = new System.Drawing.Size(65, 19);
            this.TextBoxTime.TabIndex = 14;
            this.TextBoxTime.TabStop = false;
            this.TextBoxTime.Text = "0";
            this.TextBoxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(78, 25);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(20, 12);
            this.Label1.TabIndex = 15;
            this.Label1.Text = "ms";
            // 
            // ButtonGrabOne
            // 
            this.ButtonGrabOne.Location = new System.Drawing.Point(100, 12);
            this.ButtonGrabOne.Name = "ButtonGrabOne";
            this.ButtonGrabOne.Size = new System.Drawing.Size(85, 31);
            this.ButtonGrabOne.TabIndex = 10;
            this.ButtonGrabOne.Text = "Grab One";
            this.ButtonGrabOne.UseVisualStyleBackColor = true;
            this.ButtonGrabOne.Click += new System.EventHandler(this.ButtonGrabOne_Click);
            // 
            // ButtonGrabContinue
            // 
            this.ButtonGrabContinue.Location = new System.Drawing.Point(188, 12);
            this.ButtonGrabContinue.Name = "ButtonGrabContinue";
            this.ButtonGrabContinue.Size = new System.Drawing.Size(88, 31);
            this.ButtonGrabContinue.TabIndex = 11;
            this.ButtonGrabContinue.Text = "Grab Continue";
            this.ButtonGrabContinue.UseVisualStyleBackColor = true;
            this.ButtonGrabContinue.Click += new System.EventHandler(this.ButtonGrabContinue_Click);
            // 
            // cFviImageView1
            // 
            this.cFviImageView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cFviImageView1.Display = ((FVIL.GDI.CFviDisplay)(resources.GetObject("cFviImageView1.Display")));
            this.cFviImageView1.Location = new System.Drawing.Point(3, 3);
            this.cFviImageView1.Name = "cFviImageView1";
            this.cFviImageView1.Size = new System.Drawing.Size(618, 680);
            this.cFviImageView1.TabIndex = 0;
            this.cFviImageView1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_FVC071CHSAMPLE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 686);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form_FVC071CHSAMPLE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FVC07 1Channel Sample";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FVC071CHSAMPLE_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownCycleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownExposure)).EndInit();
            this.GroupEncorderParam.ResumeLayout(false);
            this.GroupEncorderParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownComp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownComp1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container passed to the timer1 constructor, so Dispose releases the timer along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Displays whatever object is assigned to its Image property. Form1_Shown assigns m_image,
        /// and the grab handlers afterwards only call Refresh, so the view shows what the grabs
        /// wrote into that same object.
        /// </summary>
        private FVIL.Forms.CFviImageView cFviImageView1;
        internal System.Windows.Forms.Button ButtonSaveImage;
        internal System.Windows.Forms.Button ButtonReLoadIni;
        internal System.Windows.Forms.CheckBox CheckBoxAscope;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.Button ButtonMinus;
        internal System.Windows.Forms.Button ButtonPlus;
        internal System.Windows.Forms.Button ButtonFit;
        internal System.Windows.Forms.Button ButtonMag1;
        internal System.Windows.Forms.TextBox TextBoxTime;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button ButtonGrabOne;
        internal System.Windows.Forms.Button ButtonGrabContinue;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and each grab inside it blocks
        /// input until GrabImageSync returns.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.GroupBox GroupEncorderParam;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.ComboBox ComboBoxInit;
        /// <summary>
        /// The designer range is 0 to 3276799. Its handler converts with a uint cast, whereas the
        /// Comp1 handler uses an int cast; that range fits either type.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown NumericUpDownComp2;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.ComboBox ComboBoxPulse;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox ComboBoxStart;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox ComboBoxMlt;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.NumericUpDown NumericUpDownComp1;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.ComboBox ComboBoxSignal;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.CheckBox CheckLineSensorMode;
        internal System.Windows.Forms.GroupBox GroupBox6;
        internal System.Windows.Forms.Button ButtonSendSIO;
        internal System.Windows.Forms.TextBox TextBoxRecieveData;
        internal System.Windows.Forms.TextBox TextBoxSendData;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label8;
        /// <summary>
        /// The designer range is 1 to 64424509 with a default of 1000, next to a "us" label. The
        /// handler casts to int, which holds every value in that range.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown NumericUpDownCycleTime;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.ComboBox ComboBoxCycleTimeMode;
        internal System.Windows.Forms.Label label9;
        /// <summary>
        /// Same 1 to 64424509 range and 1000 default as the cycle time, but its handler casts to
        /// uint.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown NumericUpDownExposure;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ComboBox ComboBoxTrigger;
        internal System.Windows.Forms.ComboBox ComboBoxCntEnb;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.ComboBox ComboBoxSwapAB;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.ComboBox ComboBoxEncMode;
        internal System.Windows.Forms.Label label20;

        #endregion

        // コード
        #region イベントハンドラ

        /// <summary>
        /// フォームがアクティブになるタイミングで発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Shown(object sender, EventArgs e)
        {
            // ライセンスチェック
            dialogLicence dialog = new dialogLicence();

            // Any result other than OK from the licence dialog closes the form and returns before
            // an ini file is chosen, so no device is ever created in that case.
            if (dialog.ShowDialog(this) != DialogResult.OK) {
                Close();
                return;
            }

            // Iniファイルから接続
            fnSetIniFile();

            // 表示の更新
            cFviImageView1.Image = m_image;
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // 初期化(必須)
            FVIL._SetUp.InitVisionLibrary();

            // 初期化
            m_flgVideoOpened = false;
            // Both flags start false. The SelectedIndex assignments below raise the
            // SelectedIndexChanged handlers, and with the open flag false those handlers skip
            // m_video, so filling the combos sends nothing to a device.
            m_flgFreerun = false;
            TextBoxTime.Text = "0";

            // 各種設定値をクリア

            // EncorderMode
            ComboBoxEncMode.Items.Clear();
            // Item order matters. Each settings handler sends SelectedIndex to the device as a
            // uint, and fnSetIniFile turns device values back into indexes, so item 0 must stand
            // for device value 0, item 1 for 1, and so on. For this combo, index 0 (no encoder) is
            // the EncEnable value that disables the encoder group.
            ComboBoxEncMode.Items.Add("エンコーダを使用しない");
            ComboBoxEncMode.Items.Add("エンコーダスキャンモード");
            ComboBoxEncMode.Items.Add("エンコーダライン選択モード");
            ComboBoxEncMode.SelectedIndex = 0;

            // Encorder:Signal
            ComboBoxSignal.Items.Clear();
            // Two signal choices; the chosen index 0 or 1 becomes EncoderParam.Signal.
            ComboBoxSignal.Items.Add("AB相");
            ComboBoxSignal.Items.Add("A相");
            ComboBoxSignal.SelectedIndex = 0;

            // Encorder:Mlt
            ComboBoxMlt.Items.Clear();
            // Three multiplier choices map to Mlt values 0, 1 and 2; picking the third item sends
            // Mlt = 2.
            ComboBoxMlt.Items.Add("1倍");
            ComboBoxMlt.Items.Add("2倍");
            ComboBoxMlt.Items.Add("4倍");
            ComboBoxMlt.SelectedIndex = 0;

            // Encorder:Start
            ComboBoxStart.Items.Clear();
            // Three start sources; the chosen index 0 to 2 becomes EncoderParam.Start.
            ComboBoxStart.Items.Add("CPU");
            ComboBoxStart.Items.Add("外部トリガ");
            ComboBoxStart.Items.Add("Z相");
            ComboBoxStart.SelectedIndex = 0;

            // Encorder:Pulse
            ComboBoxPulse.Items.Clear();
            ComboBoxPulse.Items.Add("CW");
            ComboBoxPulse.Items.Add("CCW");
            ComboBoxPulse.SelectedIndex = 0;

            // Encorder:Init
            ComboBoxInit.Items.Clear();
            // Two choices whose index 0 or 1 becomes EncoderParam.Init.
            ComboBoxInit.Items.Add("初期化する");
            ComboBoxInit.Items.Add("初期化しない");
            ComboBoxInit.SelectedIndex = 0;

            // Encorder:Cntenb
            ComboBoxCntEnb.Items.Clear();
            // Encoder type choices; the index 0 to 2 becomes EncoderParam.Cntenb.
            ComboBoxCntEnb.Items.Add("無効");
            ComboBoxCntEnb.Items.Add("相対位置エンコーダ");
            ComboBoxCntEnb.Items.Add("絶対位置エンコーダ");
            ComboBoxCntEnb.SelectedIndex = 0;

            // Encorder:SwapAB
            ComboBoxSwapAB.Items.Clear();
            ComboBoxSwapAB.Items.Add("無効");
            ComboBoxSwapAB.Items.Add("A/B相入替");
            ComboBoxSwapAB.SelectedIndex = 0;

            // Trigger Mode
            ComboBoxTrigger.Items.Clear();
            // Four trigger modes, indexes 0 to 3; picking the third item sends Trigger = 2 and
            // triggers the 350 ms pause in that handler.
            ComboBoxTrigger.Items.Add("ノーマル");
            ComboBoxTrigger.Items.Add("内部トリガ");
            ComboBoxTrigger.Items.Add("外部トリガ");
            ComboBoxTrigger.Items.Add("外部トリガ2");
            ComboBoxTrigger.SelectedIndex = 0;

            // Cycle Time Mode
            ComboBoxCycleTimeMode.Items.Clear();
            // Two cycle-time modes; the selected index becomes TriggerCycleTime.Mode.
            ComboBoxCycleTimeMode.Items.Add("トリガ幅を含まない時間");
            ComboBoxCycleTimeMode.Items.Add("トリガ幅を含む時間");
            ComboBoxCycleTimeMode.SelectedIndex = 0;

        }
        /// <summary>
        /// IniFile選択
        /// </summary>
        private void fnSetIniFile()
        {
            // ファイル選択
            Form_BROWSEIN dialog = new Form_BROWSEIN();
            
            // Cleared first so that a cancelled dialog leaves an empty path. The next check turns
            // that into closing the whole form, including when this method is reached from the
            // reload button.
            m_strIniFilePath = "";

            // ファイルの参照ファイル
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                m_strIniFilePath = dialog.strIniFilePath;
            }

            if (m_strIniFilePath == "") {
                Close();
                return;
            }

            if (m_strIniFilePath.Length > 0)
            {

                try
                {
                    // A device that is still open is closed and released before the new one is
                    // created, so only one device object is held at a time.
                    if (m_video != null && m_video.IsOpen())
                    {

                        // 映像をクローズ
                        m_video.Close();
                        m_video = null;

                        // フラグ状態変更
                        m_flgVideoOpened = false;

                    }

                    // 映像オブジェクトを作成しオープンする
                    m_video = (CFviVideoFVC07)FVIL.Video.Function.CreateInstance(m_strIniFilePath);

                    // フラグ状態変更
                    m_flgVideoOpened = true;

                    // 初期化
                    System.Threading.Thread.Sleep(350);
                    // Runs after a 350 ms pause that follows creation. It is called with m_image,
                    // the same object that GrabImageSync later fills and the view displays.
                    m_video.ChangeImageSize(m_image);

                    // 各種設定値を更新

                    // Encorder:Signal
                    ComboBoxSignal.SelectedIndex = (int)m_video.EncoderParam.Signal;

                    // Encorder:Multi
                    ComboBoxMlt.SelectedIndex = (int)m_video.EncoderParam.Mlt;

                    // Encorder:Start
                    ComboBoxStart.SelectedIndex = (int)m_video.EncoderParam.Start;

                    // Encorder:Pulse
                    ComboBoxPulse.SelectedIndex = (int)m_video.EncoderParam.Pulse;

                    // Encorder:Comp1
                    NumericUpDownComp1.Value = (Decimal)m_video.EncoderParam.Comp1;

                    // Encorder:Comp2
                    NumericUpDownComp2.Value = (Decimal)m_video.EncoderParam.Comp2;

                    // Encorder:Init
                    ComboBoxInit.SelectedIndex = (int)m_video.EncoderParam.Init;

                    // Encorder:Cntenb
                    ComboBoxCntEnb.SelectedIndex = (int)m_video.EncoderParam.Cntenb;

                    // Encorder:SwapAB
                    ComboBoxSwapAB.SelectedIndex = (int)m_video.EncoderParam.Swapab;

                    // Trigger Mode
                    ComboBoxTrigger.SelectedIndex = (int)m_video.Trigger;

                    // CycleTime Mode
                    ComboBoxCycleTimeMode.SelectedIndex = (int)m_video.TriggerCycleTime.Mode;

                    // Video Exposure
                    NumericUpDownExposure.Value = (Decimal)m_video.ExposureTime;

                    // CycleTime
                    NumericUpDownCycleTime.Value = (Decimal)m_video.TriggerCycleTime.Time;

                    // LineSensorMode
                    if (m_video.LineSensorMode.LsEnable == 1)
                    {
                        // m_flgVideoOpened is already true, so each control update in this block
                        // that changes a value raises its handler. That handler writes the value
                        // straight back to the device; for example, a changed trigger index adds
                        // another 350 ms pause.
                        CheckLineSensorMode.Checked = true;
                    }
                    else
                    {
                        // Any LsEnable value other than exactly 1, not only 0, leaves the box
                        // unchecked.
                        CheckLineSensorMode.Checked = false;
                    }

                    // EncorderMode
                    ComboBoxEncMode.SelectedIndex = (int)m_video.LineSensorMode.EncEnable;

                    // EncorderModeを変更するとEncParamを使用できるならば、有効にする
                    if (m_video.LineSensorMode.EncEnable != 0u)
                    {
                        // The encoder parameter group can be edited only when the device reports a
                        // nonzero EncEnable. With EncEnable 0, the first EncMode item, the group
                        // is greyed out.
                        GroupEncorderParam.Enabled = true;
                    }
                    else
                    {
                        this.GroupEncorderParam.Enabled = false;
                    }

                }
                catch (FVIL.CFviException exp1)
                {
                    // Library errors show only the numeric code. A failure after m_flgVideoOpened
                    // was set true leaves that flag true, so the settings handlers keep writing to
                    // m_video.
                    MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception exp2)
                {
                    // Also reached when the object built from the ini file is not a
                    // CFviVideoFVC07, because the explicit cast then throws InvalidCastException.
                    MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// 画像を1枚取得する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonGrabOne_Click(object sender, EventArgs e)
        {
            // Times one synchronous grab. m_timer brackets GrabImageSync, and the value Stop
            // returns is shown with three decimals beside the ms label, so 12.3456 appears as
            // 12.346. The button is disabled during free-run, so this never overlaps a timer grab.
            double time = 0;

            try
            {
                // 時間計測開始
                m_timer.Start();

                // 画像取得
                m_video.GrabImageSync(m_image);

                // 時間計測停止
                time = m_timer.Stop();
                TextBoxTime.Text = time.ToString("0.000");

                // 表示の更新
                cFviImageView1.Refresh();

            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// フリーラン開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonGrabContinue_Click(object sender, EventArgs e)
        {

            // フリーラン中はフリーランを終了する
            if (m_flgFreerun)
            {
                // フリーラン終了
                ButtonGrabContinue.Text = "Grab Continue";
                // Stopping restores the caption, re-enables Grab One, clears the flag and disables
                // timer1, so no further Tick runs.
                ButtonGrabOne.Enabled = true;
                m_flgFreerun = false;
                timer1.Enabled = false;
            }
            else
            {
                // フリーラン開始
                ButtonGrabContinue.Text = "Stop";
                // Starting disables Grab One, so a single grab cannot be requested while free-run
                // grabs are scheduled.
                ButtonGrabOne.Enabled = false;
                m_flgFreerun = true;

                // タイマーを100msで開始
                timer1.Interval = 100;
                // The 100 ms interval is the gap between the end of one grab and the next Tick,
                // because timer1_Tick stops the timer while it grabs.
                timer1.Start();
            }

            // Processes pending window messages before returning, so the caption and enabled-state
            // changes above are handled right away.
            Application.DoEvents();
        }
        /// <summary>
        /// フリーラン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // One free-run step. The timer is stopped for the length of the grab and re-armed
            // afterwards, so the next 100 ms wait starts only when the grab returns. A 250 ms grab
            // therefore gives roughly one frame every 350 ms.
            double time = 0;

            // タイマー停止
            timer1.Stop();

            // With no device open the tick only re-arms the timer, so free-run keeps polling until
            // a device opens or Stop is pressed.
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {

                    // 時間計測開始
                    m_timer.Start();

                    // 画像取得
                    m_video.GrabImageSync(m_image);

                    // 時間計測停止
                    time = m_timer.Stop();
                    TextBoxTime.Text = time.ToString("0.000");

                }

                // タイマー開始
                timer1.Enabled = true;
            }
            catch (FVIL.CFviException exp1)
            {
                // On a failure, free-run is turned off the same way the Stop button does it,
                // before the message box appears, so the timer stays off while the dialog is
                // shown.
                ButtonGrabContinue.Text = "Grab Continue";
                ButtonGrabOne.Enabled = true;
                m_flgFreerun = false;
                timer1.Enabled = false;

                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                ButtonGrabContinue.Text = "Grab Continue";
                ButtonGrabOne.Enabled = true;
                m_flgFreerun = false;
                timer1.Enabled = false;

                // The view is refreshed after this on every tick, whether the grab succeeded,
                // failed or was skipped.
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // 表示の更新
            cFviImageView1.Refresh();

        }
        /// <summary>
        /// TriggerMode変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The trigger value sent is the combo index itself, 0 to 3.
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // トリガーモードを切り替える
                    m_video.Trigger = (uint)ComboBoxTrigger.SelectedIndex;
                    // Blocks the UI thread for 350 ms after each trigger-mode change, the same
                    // pause used after the device is opened.
                    System.Threading.Thread.Sleep(350);
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// サイクルタイムモード変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxCycleTimeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // CycleTimeMode変更
                    CFviTriggerCycleTime tct = m_video.TriggerCycleTime;
                    // Read-modify-write: the current cycle-time settings are read, only Mode is
                    // changed, and the whole object is assigned back, so Time keeps its current
                    // value.
                    tct.Mode = (uint)ComboBoxCycleTimeMode.SelectedIndex;
                    m_video.TriggerCycleTime = tct;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// ビデオ露光時間変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownExposure_ValueChanged(object sender, EventArgs e)
        {
            // Sends the control value in whole microseconds as a uint; for example, 1500 in the
            // box sends ExposureTime = 1500.
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // ビデオ露光時間変更
                    m_video.ExposureTime = (uint)NumericUpDownExposure.Value;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// サイクルタイム変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownCycleTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // サイクルタイム変更
                    CFviTriggerCycleTime tct = m_video.TriggerCycleTime;
                    // Only Time changes; Mode keeps the value just read. The int cast drops any
                    // fraction, and the 1 to 64424509 range fits in int.
                    tct.Time = (int)NumericUpDownCycleTime.Value;
                    m_video.TriggerCycleTime = tct;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// LineSensorMode変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckLineSensorMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // LineSensorMode変更
                    CFviLineSensorMode lsm = m_video.LineSensorMode;
                    // Convert.ToUInt32 maps checked to 1 and unchecked to 0, which matches the
                    // LsEnable == 1 test used when loading from the device.
                    lsm.LsEnable = Convert.ToUInt32(CheckLineSensorMode.Checked);
                    // The whole line-sensor object is assigned back, so EncEnable keeps the value
                    // it was read with.
                    m_video.LineSensorMode = lsm;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// EncMode変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxEncMode_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncMode変更
                    CFviLineSensorMode lsm = m_video.LineSensorMode;
                    // Index 0 to 2 becomes EncEnable, and LsEnable is carried over from the value
                    // just read.
                    lsm.EncEnable = (uint)(ComboBoxEncMode.SelectedIndex);
                    // After this write, LineSensorMode is read again. The group's enabled state
                    // follows the EncEnable the device reports, not the combo index.
                    m_video.LineSensorMode = lsm;

                    // EncorderModeを変更するとEncParamを使用できるならば、有効にする
                    if (m_video.LineSensorMode.EncEnable != 0u)
                    {
                        GroupEncorderParam.Enabled = true;
                    }
                    else
                    {
                        GroupEncorderParam.Enabled = false;
                    }
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder信号変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Each encoder handler follows the same pattern: read the whole EncoderParam,
                    // change one field from its control, then assign it back, so the other fields
                    // keep the values just read from the device.
                    ep.Signal = (uint)(ComboBoxSignal.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder倍率変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxMlt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Multiplier index 0, 1 or 2 becomes Mlt.
                    ep.Mlt = (uint)(ComboBoxMlt.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder開始Z相差分変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Start-source index 0 to 2 becomes Start.
                    ep.Start = (uint)(ComboBoxStart.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder方向変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxPulse_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Direction index 0 or 1 becomes Pulse.
                    ep.Pulse = (uint)(ComboBoxPulse.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxInit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Index 0 or 1 becomes Init.
                    ep.Init = (uint)(ComboBoxInit.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder比較1変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownComp1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Cast to int, which drops any fraction; the 0 to 3276799 range fits.
                    ep.Comp1 = (int)NumericUpDownComp1.Value;
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder比較2変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDownComp2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Cast to uint, unlike the int cast used for Comp1.
                    ep.Comp2 = (uint)NumericUpDownComp2.Value;
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoderタイプ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxCntEnb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Type index 0 to 2 becomes Cntenb.
                    ep.Cntenb = (uint)(ComboBoxCntEnb.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Encoder相入れ換え変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSwapAB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // カメラがオープンしているならば
                if (m_flgVideoOpened)
                {
                    // EncParam変更
                    CFviEncoderParam2 ep = m_video.EncoderParam;
                    // Index 0 or 1 becomes Swapab.
                    ep.Swapab = (uint)(ComboBoxSwapAB.SelectedIndex);
                    m_video.EncoderParam = ep;
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// SIO接続
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSendSIO_Click(object sender, EventArgs e)
        {
            // Sends the text box content over the device's serial port and shows the reply. The
            // text is encoded as ASCII, so any non-ASCII character is sent as '?'. The port is
            // opened for this one exchange and closed in finally, even after an error.
            try
            {
                // 送信文字列
                List<Byte> sendData = new List<Byte>(System.Text.Encoding.ASCII.GetBytes(TextBoxSendData.Text));

                // Open
                m_video.Sio.Open();

                // Send
                List<Byte> revData = m_video.Sio.SendData(sendData,0);
                byte[] buffer = revData.ToArray();

                // 受信文字列
                TextBoxRecieveData.Text = "";
                // Each pass assigns the same decoded string, so the box ends up holding the whole
                // reply decoded once as ASCII. An empty reply skips the loop and leaves the box
                // cleared.
                for (int i = 0; i < revData.Count; i++)
                {
                    TextBoxRecieveData.Text = System.Text.Encoding.ASCII.GetString(buffer);
                }
            }
            catch (FVIL.CFviException exp1)
            {
                MessageBox.Show(string.Format("ErrorCode={0}", exp1.ErrorCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // m_video is null when no device object exists, for example after a reload whose
                // CreateInstance call threw.
                if (m_video != null)
                {
                    m_video.Sio.Close();
                }
            }
        }

        /// <summary>
        /// Zoom等倍ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMag1_Click(object sender, EventArgs e)
        {
            // Sets the magnification back to 1, whatever the current zoom.
            cFviImageView1.Display.Magnification = 1;

            // 表示の更新
            cFviImageView1.Refresh();
        }
        /// <summary>
        /// Zoomフィットボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFit_Click(object sender, EventArgs e)
        {
            // Lets the view pick a magnification that fits the image into its area. The Plus and
            // Minus steps then continue from whatever value this sets.
            cFviImageView1.FitImageSize();

            // 表示の更新
            cFviImageView1.Refresh();
        }
        /// <summary>
        /// Zoom＋ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonPlus_Click(object sender, EventArgs e)
        {
            double zoom = 0;

            // Steps up by 0.5 with no upper limit, so 1 becomes 1.5 and then 2.
            zoom = cFviImageView1.Display.Magnification;
            zoom += 0.5;
            cFviImageView1.Display.Magnification = zoom;

            // 表示の更新
            cFviImageView1.Refresh();
        }
        /// <summary>
        /// Zoom‐ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMinus_Click(object sender, EventArgs e)
        {
            double zoom = 0;

            // Steps down by 0.5 with a floor of 0.1: 1.5 becomes 1, then 0.5, then 0.1, and 0.1
            // stays at 0.1 because 0.1 minus 0.5 is negative. Plus from 0.1 then gives 0.6, not
            // 0.5.
            zoom = cFviImageView1.Display.Magnification;
            zoom -= 0.5;
            if (zoom <= 0)
            {
                zoom = 0.1;
            }
            cFviImageView1.Display.Magnification = zoom;

            // 表示の更新
            cFviImageView1.Refresh();
        }
        /// <summary>
        /// Ascopeチェックボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxAscope_CheckedChanged(object sender, EventArgs e)
        {

            // Turning the overlay on sets Active before Enable, and turning it off clears Enable
            // before Active, so the two properties change in mirrored order.
            if (CheckBoxAscope.Checked)
            {
                cFviImageView1.Display.OverlayAscope.Active = true;
                cFviImageView1.Display.OverlayAscope.Enable = true;

            }
            else
            {
                cFviImageView1.Display.OverlayAscope.Enable = false;
                cFviImageView1.Display.OverlayAscope.Active = false;
            }

            // 表示の更新
            cFviImageView1.Refresh();
        }
        /// <summary>
        /// Iniファイル選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonReLoadIni_Click(object sender, EventArgs e)
        {

            // フリーラン中はフリーランを終了する
            if (m_flgFreerun)
            {
                // フリーラン終了
                ButtonGrabContinue.Text = "Grab Continue";
                // Free-run is stopped first, because fnSetIniFile closes m_video and sets it to
                // null while the device is replaced.
                ButtonGrabOne.Enabled = true;
                m_flgFreerun = false;
                timer1.Enabled = false;
                // Handles the pending UI updates before the ini dialog opens. Cancelling that
                // dialog closes the whole form, not just the reload.
                Application.DoEvents();
            }

            // IniFile選択
            fnSetIniFile();
        }
        /// <summary>
        /// Save Imageボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSaveImage_Click(object sender, EventArgs e)
        {
            // ファイル選択
            SaveFileDialog dlg = new SaveFileDialog();

            // The filter is built from pipe-separated description and pattern pairs, giving seven
            // choices. The first entry, selected by default, lists every supported extension.
            dlg.Filter = "画像ファイル(*.bmp;*.dib;*.png;*.jpg;*.jpeg;*.tif;*.tiff;*.raw;*.pat)|*.bmp;*.dib;*.png;*.jpg;*.jpeg;*.tif;*.tiff;*.raw;*.pat";
            dlg.Filter += "|Bitmap ファイル (*.bmp;*.dib)|*.bmp;*.dib";
            dlg.Filter += "|Png ファイル (*.png)|*.png";
            dlg.Filter += "|Jpeg ファイル (*.jpg;*.jpeg)|*.jpg;*.jpeg";
            dlg.Filter += "|Tiff ファイル (*.tif;*.tiff)|*.tif;*.tiff";
            dlg.Filter += "|Raw ファイル (*.raw)|*.raw";
            dlg.Filter += "|すべてのファイル (*.*)|*.*";
            dlg.OverwritePrompt = true;    // 上書き確認

            // ファイルの参照ファイル
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Saves cFviImageView1.Image, which is m_image after Form1_Shown, so the file
                // holds the last grabbed frame.
                try
                {

                    // 保存
                    FVIL.File.Function.SaveImageFile(dlg.FileName, cFviImageView1.Image);

                }
                catch (FVIL.CFviException exp1)
                {
                    // 例外メッセージ作成
                    string msg = string.Format("ライブラリが例外を発行しました。code={0} func={1}", exp1.ErrorCode, exp1.Function);

                    // Codes 12 and 21 add a note that the image object is unsupported and should
                    // be saved as Raw. Other codes show only the code and the failing function.
                    switch (exp1.ErrorCode)
                    {
                        case 12:
                        case 21:

                            msg += "\r\nサポートされていない画像オブジェクトです。";
                            msg += "\r\nRaw 形式で保存してください。";

                            break;

                    }
                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception exp2)
                {
                    MessageBox.Show(exp2.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// FormClose時発行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_FVC071CHSAMPLE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // カメラがオープンしているならばクローズして、使用したメモリを開放する
            if (m_flgVideoOpened)
            {
                // 映像をクローズ
                m_video.Close();
                // Closes the device only when the flag says it is open. Clearing m_video and the
                // flag makes the settings handlers skip the device. This also runs when
                // fnSetIniFile or the licence check calls Close().
                m_video = null;
                m_flgVideoOpened = false;
            }

        }

        #endregion

    }
}
