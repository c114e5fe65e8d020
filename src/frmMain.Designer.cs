using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win.Gauges.State;

namespace FenneRix
{
    partial class frmMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top bar holds the port, the typed line, the units, the cylinders and the ignition
        /// lamps; the session box sits on the right and the gauges fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.picRefresh = new PictureBox();
            this.cboSerialPorts = new ComboBox();
            this.btnStart = new Button();
            this.lblSensor = new Label();
            this.txtLine = new TextBox();
            this.btnOK = new Button();
            this.gpbUnits = new GroupBox();
            this.rbtMetric = new RadioButton();
            this.rbtImperial = new RadioButton();
            this.gpbCylinders = new GroupBox();
            this.rbt4Cyl = new RadioButton();
            this.rbt6Cyl = new RadioButton();
            this.chkUnscaledFuelData = new CheckBox();
            this.label4 = new Label();
            this.lblVersion = new Label();
            this.ignition1 = new GaugeControl();
            this.stateIndicatorGauge1 = new StateIndicatorGauge();
            this.stateIndicatorComponent1 = new StateIndicatorComponent();
            this.Ignition2 = new GaugeControl();
            this.stateIndicatorGauge2 = new StateIndicatorGauge();
            this.stateIndicatorComponent2 = new StateIndicatorComponent();
            this.gpbRecord = new GroupBox();
            this.lnlRecordSession = new LinkLabel();
            this.lnkOpenSession = new LinkLabel();
            this.pnlRecording = new Panel();
            this.label3 = new Label();
            this.lblRecordingStarted = new Label();
            this.picStopRecording = new PictureBox();
            this.pnlRecord = new Panel();
            this.lblRecStart = new Label();
            this.lblRecPosition = new Label();
            this.lblRecStop = new Label();
            this.trbRecord = new TrackBar();
            this.picPlay = new PictureBox();
            this.picStop = new PictureBox();
            this.imlRecord = new ImageList(this.components);
            this.tmrPlayRecord = new Timer(this.components);
            this.ofd = new OpenFileDialog();
            this.sfd = new SaveFileDialog();
            this.tblPanels = new TableLayoutPanel();
            this.pnlRPM = new Panel();
            this.gaugeControl4 = new GaugeControl();
            this.circularGauge2 = new CircularGauge();
            this.RPMScaleComponent = new ArcScaleComponent();
            this.lblGaugeEngSpeed = new LabelComponent();
            this.pnlThrottlePositionContainer = new Panel();
            this.gaugeControl7 = new GaugeControl();
            this.circularGauge1 = new CircularGauge();
            this.ThrottleScaleComp = new ArcScaleComponent();
            this.lblThrottlePosition = new Label();
            this.pnlStaticPressure = new Panel();
            this.gaugeControl1 = new GaugeControl();
            this.circularGauge6 = new CircularGauge();
            this.StatPressureScale = new ArcScaleComponent();
            this.lblStatPressure = new LabelComponent();
            this.pnlOilPressure = new Panel();
            this.gaugeControl10 = new GaugeControl();
            this.circularGauge5 = new CircularGauge();
            this.OilPressureScale = new ArcScaleComponent();
            this.lblOilPressure = new LabelComponent();
            this.pnlFuelPressure = new Panel();
            this.gaugeControl9 = new GaugeControl();
            this.circularGauge3 = new CircularGauge();
            this.FuelPressureScale = new ArcScaleComponent();
            this.lblFuelPressure = new LabelComponent();
            this.pnlOilTempContainer = new Panel();
            this.label5 = new Label();
            this.pnlOilTemp = new Panel();
            this.gaugeControl2 = new GaugeControl();
            this.linearGauge1 = new LinearGauge();
            this.OilTempScale1 = new LinearScaleComponent();
            this.OilTempScale2 = new LinearScaleComponent();
            this.lblOilTemp = new Label();
            this.pnlAirTempContainer = new Panel();
            this.label6 = new Label();
            this.pnlAirTemp = new Panel();
            this.gaugeControl5 = new GaugeControl();
            this.linearGauge2 = new LinearGauge();
            this.AirTempScale1 = new LinearScaleComponent();
            this.AirTempScale2 = new LinearScaleComponent();
            this.lblAirTemp = new Label();
            this.panel5 = new Panel();
            this.label7 = new Label();
            this.pnlEcuTemp = new Panel();
            this.gaugeControl6 = new GaugeControl();
            this.linearGauge3 = new LinearGauge();
            this.EcuTempScale1 = new LinearScaleComponent();
            this.EcuTempScale2 = new LinearScaleComponent();
            this.lblECUtemp = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gaugeControl8 = new GaugeControl();
            this.circularGauge7 = new CircularGauge();
            this.EcuVoltageScale = new ArcScaleComponent();
            this.lblEcuVoltage = new Label();
            this.lblFuelFlow = new Label();

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 82;
            this.panel1.Controls.AddRange(new Control[] { this.picRefresh, this.cboSerialPorts, this.btnStart, this.lblSensor, this.txtLine, this.btnOK, this.gpbUnits, this.gpbCylinders, this.label4, this.lblVersion, this.ignition1, this.Ignition2 });
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.BorderStyle = BorderStyle.FixedSingle;
            this.picRefresh.Location = new Point(8, 8);
            this.picRefresh.Size = new Size(26, 26);
            this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
            this.cboSerialPorts.Name = "cboSerialPorts";
            this.cboSerialPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSerialPorts.Location = new Point(40, 10);
            this.cboSerialPorts.Size = new Size(130, 24);
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Location = new Point(176, 8);
            this.btnStart.Size = new Size(75, 28);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.ForeColor = Color.Firebrick;
            this.lblSensor.Location = new Point(260, 8);
            this.lblSensor.Size = new Size(330, 34);
            this.txtLine.Name = "txtLine";
            this.txtLine.Location = new Point(8, 48);
            this.txtLine.Size = new Size(520, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Location = new Point(534, 46);
            this.btnOK.Size = new Size(56, 28);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.gpbUnits.Name = "gpbUnits";
            this.gpbUnits.Text = "Units";
            this.gpbUnits.Location = new Point(600, 2);
            this.gpbUnits.Size = new Size(110, 76);
            this.gpbUnits.Controls.AddRange(new Control[] { this.rbtMetric, this.rbtImperial });
            this.rbtMetric.Name = "rbtMetric";
            this.rbtMetric.Text = "Metric";
            this.rbtMetric.Location = new Point(8, 20);
            this.rbtMetric.Size = new Size(95, 24);
            this.rbtMetric.Checked = true;
            this.rbtMetric.CheckedChanged += new System.EventHandler(this.rbtMetric_CheckedChanged);
            this.rbtImperial.Name = "rbtImperial";
            this.rbtImperial.Text = "Imperial";
            this.rbtImperial.Location = new Point(8, 46);
            this.rbtImperial.Size = new Size(95, 24);
            this.rbtImperial.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            this.gpbCylinders.Name = "gpbCylinders";
            this.gpbCylinders.Text = "6 cylinder data";
            this.gpbCylinders.Location = new Point(716, 2);
            this.gpbCylinders.Size = new Size(170, 76);
            this.gpbCylinders.Visible = false;
            this.gpbCylinders.Controls.AddRange(new Control[] { this.rbt4Cyl, this.rbt6Cyl, this.chkUnscaledFuelData });
            this.rbt4Cyl.Name = "rbt4Cyl";
            this.rbt4Cyl.Text = "4 cyl";
            this.rbt4Cyl.Location = new Point(8, 20);
            this.rbt4Cyl.Size = new Size(70, 24);
            this.rbt4Cyl.Checked = true;
            this.rbt6Cyl.Name = "rbt6Cyl";
            this.rbt6Cyl.Text = "6 cyl";
            this.rbt6Cyl.Location = new Point(84, 20);
            this.rbt6Cyl.Size = new Size(70, 24);
            this.chkUnscaledFuelData.Name = "chkUnscaledFuelData";
            this.chkUnscaledFuelData.Text = "Unscaled fuel data";
            this.chkUnscaledFuelData.Location = new Point(8, 46);
            this.chkUnscaledFuelData.Size = new Size(158, 24);
            this.label4.Name = "label4";
            this.label4.Text = "ECU version";
            this.label4.Location = new Point(896, 12);
            this.label4.Size = new Size(90, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Location = new Point(896, 36);
            this.lblVersion.Size = new Size(90, 20);
            this.ignition1.Name = "ignition1";
            this.ignition1.Text = "Ign 1";
            this.ignition1.Location = new Point(990, 4);
            this.ignition1.Size = new Size(60, 74);
            this.ignition1.Gauges.Add(this.stateIndicatorGauge1);
            this.stateIndicatorGauge1.Indicators.Add(this.stateIndicatorComponent1);
            this.Ignition2.Name = "Ignition2";
            this.Ignition2.Text = "Ign 2";
            this.Ignition2.Location = new Point(1056, 4);
            this.Ignition2.Size = new Size(60, 74);
            this.Ignition2.Gauges.Add(this.stateIndicatorGauge2);
            this.stateIndicatorGauge2.Indicators.Add(this.stateIndicatorComponent2);

            this.imlRecord.ImageSize = new Size(24, 24);
            this.imlRecord.Images.Add(new Bitmap(24, 24));
            this.imlRecord.Images.Add(new Bitmap(24, 24));
            this.tmrPlayRecord.Tick += new System.EventHandler(this.tmrPlayRecord_Tick);
            this.gpbRecord.Name = "gpbRecord";
            this.gpbRecord.Text = "Session";
            this.gpbRecord.Dock = DockStyle.Right;
            this.gpbRecord.Width = 250;
            this.gpbRecord.Controls.AddRange(new Control[] { this.lnlRecordSession, this.lnkOpenSession, this.pnlRecording, this.pnlRecord });
            this.lnlRecordSession.Name = "lnlRecordSession";
            this.lnlRecordSession.Text = "Record session";
            this.lnlRecordSession.Location = new Point(10, 22);
            this.lnlRecordSession.Size = new Size(200, 20);
            this.lnlRecordSession.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnlRecordSession_LinkClicked);
            this.lnkOpenSession.Name = "lnkOpenSession";
            this.lnkOpenSession.Text = "Open session";
            this.lnkOpenSession.Location = new Point(10, 46);
            this.lnkOpenSession.Size = new Size(200, 20);
            this.lnkOpenSession.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkOpenSession_LinkClicked);
            this.pnlRecording.Name = "pnlRecording";
            this.pnlRecording.Location = new Point(6, 72);
            this.pnlRecording.Size = new Size(238, 56);
            this.pnlRecording.Visible = false;
            this.pnlRecording.Controls.AddRange(new Control[] { this.label3, this.lblRecordingStarted, this.picStopRecording });
            this.label3.Name = "label3";
            this.label3.Text = "Recording since";
            this.label3.Location = new Point(4, 4);
            this.label3.Size = new Size(180, 20);
            this.lblRecordingStarted.Name = "lblRecordingStarted";
            this.lblRecordingStarted.Location = new Point(4, 28);
            this.lblRecordingStarted.Size = new Size(180, 20);
            this.picStopRecording.Name = "picStopRecording";
            this.picStopRecording.BorderStyle = BorderStyle.FixedSingle;
            this.picStopRecording.Location = new Point(196, 10);
            this.picStopRecording.Size = new Size(32, 32);
            this.picStopRecording.Click += new System.EventHandler(this.picStopRecording_Click);
            this.pnlRecord.Name = "pnlRecord";
            this.pnlRecord.Location = new Point(6, 136);
            this.pnlRecord.Size = new Size(238, 120);
            this.pnlRecord.Visible = false;
            this.pnlRecord.Controls.AddRange(new Control[] { this.lblRecStart, this.lblRecPosition, this.lblRecStop, this.trbRecord, this.picPlay, this.picStop });
            this.lblRecStart.Name = "lblRecStart";
            this.lblRecStart.Location = new Point(4, 4);
            this.lblRecStart.Size = new Size(76, 20);
            this.lblRecPosition.Name = "lblRecPosition";
            this.lblRecPosition.Location = new Point(82, 4);
            this.lblRecPosition.Size = new Size(76, 20);
            this.lblRecStop.Name = "lblRecStop";
            this.lblRecStop.Location = new Point(160, 4);
            this.lblRecStop.Size = new Size(76, 20);
            this.trbRecord.Name = "trbRecord";
            this.trbRecord.Location = new Point(4, 28);
            this.trbRecord.Size = new Size(230, 45);
            this.trbRecord.Scroll += new System.EventHandler(this.trbRecord_Scroll);
            this.picPlay.Name = "picPlay";
            this.picPlay.BorderStyle = BorderStyle.FixedSingle;
            this.picPlay.Location = new Point(4, 80);
            this.picPlay.Size = new Size(32, 32);
            this.picPlay.Image = this.imlRecord.Images[0];
            this.picPlay.Tag = "0";
            this.picPlay.Click += new System.EventHandler(this.picPlay_Click);
            this.picStop.Name = "picStop";
            this.picStop.BorderStyle = BorderStyle.FixedSingle;
            this.picStop.Location = new Point(44, 80);
            this.picStop.Size = new Size(32, 32);
            this.picStop.Click += new System.EventHandler(this.picStop_Click);

            this.tblPanels.Name = "tblPanels";
            this.tblPanels.Dock = DockStyle.Fill;
            this.tblPanels.ColumnCount = 5;
            this.tblPanels.RowCount = 2;
            for (int i = 0; i < 5; i++)
                this.tblPanels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tblPanels.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblPanels.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblPanels.Controls.AddRange(new Control[] { this.pnlRPM, this.pnlThrottlePositionContainer, this.pnlStaticPressure, this.pnlOilPressure, this.pnlFuelPressure,
                this.pnlOilTempContainer, this.pnlAirTempContainer, this.panel5, this.tableLayoutPanel1, this.lblFuelFlow });
            foreach (Control cell in this.tblPanels.Controls)
            {
                cell.Dock = DockStyle.Fill;
                cell.BackColor = Color.White;
                cell.Padding = new Padding(4);
            }

            this.pnlRPM.Name = "pnlRPM";
            this.pnlRPM.Controls.Add(this.gaugeControl4);
            this.gaugeControl4.Name = "gaugeControl4";
            this.gaugeControl4.Text = "Engine speed";
            this.gaugeControl4.Dock = DockStyle.Fill;
            this.gaugeControl4.Gauges.Add(this.circularGauge2);
            this.circularGauge2.Scales.Add(this.RPMScaleComponent);
            this.circularGauge2.Labels.Add(this.lblGaugeEngSpeed);
            this.RPMScaleComponent.MaxValue = 8000F;

            this.pnlThrottlePositionContainer.Name = "pnlThrottlePositionContainer";
            this.pnlThrottlePositionContainer.Controls.AddRange(new Control[] { this.gaugeControl7, this.lblThrottlePosition });
            this.gaugeControl7.Name = "gaugeControl7";
            this.gaugeControl7.Text = "Throttle";
            this.gaugeControl7.Dock = DockStyle.Fill;
            this.gaugeControl7.Gauges.Add(this.circularGauge1);
            this.circularGauge1.Scales.Add(this.ThrottleScaleComp);
            this.ThrottleScaleComp.MaxValue = 100F;
            this.lblThrottlePosition.Name = "lblThrottlePosition";
            this.lblThrottlePosition.Dock = DockStyle.Bottom;

            this.pnlStaticPressure.Name = "pnlStaticPressure";
            this.pnlStaticPressure.Controls.Add(this.gaugeControl1);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Text = "Static pressure";
            this.gaugeControl1.Dock = DockStyle.Fill;
            this.gaugeControl1.Gauges.Add(this.circularGauge6);
            this.circularGauge6.Scales.Add(this.StatPressureScale);
            this.circularGauge6.Labels.Add(this.lblStatPressure);
            this.StatPressureScale.MaxValue = 2F;

            this.pnlOilPressure.Name = "pnlOilPressure";
            this.pnlOilPressure.Controls.Add(this.gaugeControl10);
            this.gaugeControl10.Name = "gaugeControl10";
            this.gaugeControl10.Text = "Oil pressure";
            this.gaugeControl10.Dock = DockStyle.Fill;
            this.gaugeControl10.Gauges.Add(this.circularGauge5);
            this.circularGauge5.Scales.Add(this.OilPressureScale);
            this.circularGauge5.Labels.Add(this.lblOilPressure);
            this.OilPressureScale.MaxValue = 10F;
            this.OilPressureScale.Ranges.AddRange(new ScaleRange[] { new ScaleRange(0F, 0.8F, Color.Red), new ScaleRange(0.8F, 1.3F, Color.Gold),
                new ScaleRange(1.3F, 7.5F, Color.LimeGreen), new ScaleRange(7.5F, 9F, Color.Gold), new ScaleRange(9F, 10F, Color.Red) });

            this.pnlFuelPressure.Name = "pnlFuelPressure";
            this.pnlFuelPressure.Controls.Add(this.gaugeControl9);
            this.gaugeControl9.Name = "gaugeControl9";
            this.gaugeControl9.Text = "Fuel pressure";
            this.gaugeControl9.Dock = DockStyle.Fill;
            this.gaugeControl9.Gauges.Add(this.circularGauge3);
            this.circularGauge3.Scales.Add(this.FuelPressureScale);
            this.circularGauge3.Labels.Add(this.lblFuelPressure);
            this.FuelPressureScale.MaxValue = 4F;
            this.FuelPressureScale.Ranges.AddRange(new ScaleRange[] { new ScaleRange(0F, 1.5F, Color.Red), new ScaleRange(1.5F, 2.4F, Color.Gold),
                new ScaleRange(2.4F, 3.8F, Color.LimeGreen), new ScaleRange(3.8F, 4F, Color.Red) });

            this.pnlOilTempContainer.Name = "pnlOilTempContainer";
            this.pnlOilTempContainer.Controls.AddRange(new Control[] { this.pnlOilTemp, this.label5, this.lblOilTemp });
            this.label5.Name = "label5";
            this.label5.Text = "Oil temperature";
            this.label5.Dock = DockStyle.Top;
            this.pnlOilTemp.Name = "pnlOilTemp";
            this.pnlOilTemp.Dock = DockStyle.Fill;
            this.pnlOilTemp.Padding = new Padding(4);
            this.pnlOilTemp.Controls.Add(this.gaugeControl2);
            this.gaugeControl2.Name = "gaugeControl2";
            this.gaugeControl2.Dock = DockStyle.Fill;
            this.gaugeControl2.Gauges.Add(this.linearGauge1);
            this.linearGauge1.Scales.AddRange(new LinearScaleComponent[] { this.OilTempScale1, this.OilTempScale2 });
            this.OilTempScale1.MinValue = this.OilTempScale2.MinValue = -50F;
            this.OilTempScale1.MaxValue = this.OilTempScale2.MaxValue = 150F;
            this.OilTempScale1.Ranges.AddRange(new ScaleRange[] { new ScaleRange(0F, 50F, Color.Gold), new ScaleRange(50F, 100F, Color.LimeGreen),
                new ScaleRange(100F, 120F, Color.Gold), new ScaleRange(120F, 150F, Color.Red) });
            this.lblOilTemp.Name = "lblOilTemp";
            this.lblOilTemp.Dock = DockStyle.Bottom;

            this.pnlAirTempContainer.Name = "pnlAirTempContainer";
            this.pnlAirTempContainer.Controls.AddRange(new Control[] { this.pnlAirTemp, this.label6, this.lblAirTemp });
            this.label6.Name = "label6";
            this.label6.Text = "Air temperature";
            this.label6.Dock = DockStyle.Top;
            this.pnlAirTemp.Name = "pnlAirTemp";
            this.pnlAirTemp.Dock = DockStyle.Fill;
            this.pnlAirTemp.Padding = new Padding(4);
            this.pnlAirTemp.Controls.Add(this.gaugeControl5);
            this.gaugeControl5.Name = "gaugeControl5";
            this.gaugeControl5.Dock = DockStyle.Fill;
            this.gaugeControl5.Gauges.Add(this.linearGauge2);
            this.linearGauge2.Scales.AddRange(new LinearScaleComponent[] { this.AirTempScale1, this.AirTempScale2 });
            this.AirTempScale1.MinValue = this.AirTempScale2.MinValue = -50F;
            this.AirTempScale1.MaxValue = this.AirTempScale2.MaxValue = 50F;
            this.AirTempScale1.Ranges.Add(new ScaleRange(45F, 50F, Color.Red));
            this.lblAirTemp.Name = "lblAirTemp";
            this.lblAirTemp.Dock = DockStyle.Bottom;

            this.panel5.Name = "panel5";
            this.panel5.Controls.AddRange(new Control[] { this.pnlEcuTemp, this.label7, this.lblECUtemp });
            this.label7.Name = "label7";
            this.label7.Text = "ECU temperature";
            this.label7.Dock = DockStyle.Top;
            this.pnlEcuTemp.Name = "pnlEcuTemp";
            this.pnlEcuTemp.Dock = DockStyle.Fill;
            this.pnlEcuTemp.Controls.Add(this.gaugeControl6);
            this.gaugeControl6.Name = "gaugeControl6";
            this.gaugeControl6.Dock = DockStyle.Fill;
            this.gaugeControl6.Gauges.Add(this.linearGauge3);
            this.linearGauge3.Scales.AddRange(new LinearScaleComponent[] { this.EcuTempScale1, this.EcuTempScale2 });
            this.EcuTempScale1.MinValue = this.EcuTempScale2.MinValue = -50F;
            this.EcuTempScale1.MaxValue = this.EcuTempScale2.MaxValue = 100F;
            this.EcuTempScale1.Ranges.Add(new ScaleRange(65F, 100F, Color.Red));
            this.lblECUtemp.Name = "lblECUtemp";
            this.lblECUtemp.Dock = DockStyle.Bottom;

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Controls.Add(this.gaugeControl8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEcuVoltage, 0, 1);
            this.gaugeControl8.Name = "gaugeControl8";
            this.gaugeControl8.Text = "ECU voltage";
            this.gaugeControl8.Dock = DockStyle.Fill;
            this.gaugeControl8.Gauges.Add(this.circularGauge7);
            this.circularGauge7.Scales.Add(this.EcuVoltageScale);
            this.EcuVoltageScale.MaxValue = 20F;
            this.lblEcuVoltage.Name = "lblEcuVoltage";
            this.lblEcuVoltage.Dock = DockStyle.Fill;

            this.lblFuelFlow.Name = "lblFuelFlow";
            this.lblFuelFlow.Font = new Font(this.Font.FontFamily, 14F);
            this.lblFuelFlow.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFuelFlow.Text = "Fuel flow";

            this.Name = "frmMain";
            this.Text = "FenneRix";
            this.ClientSize = new Size(1200, 700);
            this.Controls.AddRange(new Control[] { this.tblPanels, this.gpbRecord, this.panel1 });
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
        }
    }
}
