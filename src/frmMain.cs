/*
 * Reads lines from a user-chosen serial port and shows them on the form's gauges, and saves the
 * port, unit, cylinder and fuel-scaling choices between runs. On load the port list is rebuilt
 * from the ports the system reports and the saved choices are restored over it. The Start button
 * toggles reading: StartSerialPort configures a port and starts ReadData on a background thread.
 * ReadData passes each line to ProcessData on the UI thread through BeginInvoke, and ProcessData
 * hands it to ShowData. The UI and reader threads share bReading and mySerialPort; clearing
 * bReading or replacing the port is how the reader is told to stop, and it then closes its own
 * port.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Collections;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win.Gauges.State;


namespace FenneRix
{
    public partial class frmMain : Form
    {
        private string msRecordingString = "";

        #region controls

        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Panel panel1;
        private ComboBox cboSerialPorts;
        private Button btnStart;
        private PictureBox picRefresh;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        private ArcScaleComponent arcScaleComponent1;
        private ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private LinearScaleComponent linearScaleComponent1;
        private LinearScaleComponent linearScaleComponent2;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent1;
        private LinearScaleLevelComponent linearScaleLevelComponent1;
        private LinearScaleLevelComponent linearScaleLevelComponent2;
        private LinearScaleComponent linearScaleComponent3;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent2;
        private GaugeControl ignition1;
        /// <summary>
        /// Updated by UpdateIgnitionState together with stateIndicatorGauge2, where state index 3
        /// marks an ignition as on and 0 as off.
        /// </summary>
        private StateIndicatorGauge stateIndicatorGauge1;
        private StateIndicatorComponent stateIndicatorComponent1;
        private GaugeControl gaugeControl4;
        private CircularGauge circularGauge2;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent3;
        private ArcScaleComponent RPMScaleComponent;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent4;
        private ArcScaleNeedleComponent arcScaleNeedleComponent3;
        private TextBox txtLine;
        private Label lblFuelFlow;
        private Button btnOK;
        private GaugeControl Ignition2;
        private StateIndicatorGauge stateIndicatorGauge2;
        private StateIndicatorComponent stateIndicatorComponent2;
        private Label label1;
        private Label label11;
        private Label label14;
        private Label lblEngSpeed;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent5;
        private ArcScaleComponent FuelPressureScaleComponent4;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent6;
        private ArcScaleNeedleComponent arcScaleNeedleComponent4;
        private GaugeControl gaugeControl3;
        private CircularGauge circularGauge4;
        private GroupBox gpbUnits;
        private RadioButton rbtImperial;
        private RadioButton rbtMetric;
        private LinearScaleLevelComponent linearScaleLevelComponent3;
        private LinearScaleComponent linearScaleComponent4;
        private LinearScaleEffectLayerComponent linearScaleEffectLayerComponent1;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent3;
        private LinearScaleComponent linearScaleComponent5;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent4;
        private LinearScaleLevelComponent linearScaleLevelComponent4;
        private LinearScaleEffectLayerComponent linearScaleEffectLayerComponent2;
        private Label label10;
        private Label lblSensor;
        private Label lblVersion;
        private Label label4;
        private Label label2;
        private Panel pnlRPM;
        private LabelComponent labelComponent1;
        private LabelComponent lblGaugeEngSpeed;
        private Panel pnlFuelPressure;
        private GaugeControl gaugeControl9;
        private CircularGauge circularGauge3;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent12;
        private ArcScaleComponent FuelPressureScale;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent13;
        private LabelComponent labelComponent2;
        private LabelComponent lblFuelPressure;
        private ArcScaleNeedleComponent arcScaleNeedleComponent8;
        private Panel pnlOilPressure;
        private GaugeControl gaugeControl10;
        private CircularGauge circularGauge5;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent7;
        private ArcScaleComponent OilPressureScale;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent8;
        private LabelComponent labelComponent3;
        private LabelComponent lblOilPressure;
        private ArcScaleNeedleComponent arcScaleNeedleComponent5;
        private Panel pnlStaticPressure;
        private GaugeControl gaugeControl1;
        private CircularGauge circularGauge6;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent9;
        private ArcScaleComponent StatPressureScale;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent10;
        private LabelComponent labelComponent4;
        private LabelComponent lblStatPressure;
        private ArcScaleNeedleComponent arcScaleNeedleComponent6;
        private TableLayoutPanel tblPanels;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent2;
        private ArcScaleComponent ThrottleScale;
        private LabelComponent labelComponent5;
        private LabelComponent lblThrottlePos;
        private ArcScaleNeedleComponent arcScaleNeedleComponent2;
        private Panel pnlOilTempContainer;
        private Label label5;
        private Label lblOilTemp;
        private Panel pnlAirTempContainer;
        private Label label6;
        private Label lblAirTemp;
        private Panel pnlAirTemp;
        private GaugeControl gaugeControl5;
        private LinearGauge linearGauge2;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent6;
        private LinearScaleComponent AirTempScale2;
        private LinearScaleLevelComponent linearScaleLevelComponent5;
        private LinearScaleComponent AirTempScale1;
        private Panel panel5;
        private Label label7;
        private Label lblECUtemp;
        private Panel pnlOilTemp;
        private Panel pnlEcuTemp;
        private GaugeControl gaugeControl2;
        private LinearGauge linearGauge1;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent5;
        private LinearScaleComponent OilTempScale2;
        private LinearScaleLevelComponent linearScaleLevelComponent6;
        private LinearScaleComponent OilTempScale1;
        private GaugeControl gaugeControl6;
        private LinearGauge linearGauge3;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent7;
        private LinearScaleComponent EcuTempScale2;
        private LinearScaleLevelComponent linearScaleLevelComponent7;
        private LinearScaleComponent EcuTempScale1;
        private TableLayoutPanel tableLayoutPanel1;
        private GaugeControl gaugeControl8;
        private Label lblEcuVoltage;
        private CircularGauge circularGauge7;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent14;
        private ArcScaleComponent EcuVoltageScale;
        private ArcScaleNeedleComponent arcScaleNeedleComponent9;
        private Panel pnlThrottlePositionContainer;
        private GaugeControl gaugeControl7;
        private CircularGauge circularGauge1;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent11;
        private ArcScaleComponent ThrottleScaleComp;
        private ArcScaleNeedleComponent arcScaleNeedleComponent7;
        private Label lblThrottlePosition;
        private GroupBox gpbRecord;
        private LinkLabel lnlRecordSession;
        private LinkLabel lnkOpenSession;
        private OpenFileDialog ofd;
        private Panel pnlRecord;
        private Label lblRecStop;
        private Label lblRecStart;
        private TrackBar trbRecord;
        private Label lblRecPosition;
        private System.Windows.Forms.Timer tmrPlayRecord;
        private PictureBox picPlay;
        private ImageList imlRecord;
        private PictureBox picStop;
        private SaveFileDialog sfd;
        private Panel pnlRecording;
        private PictureBox picStopRecording;
        private Label lblRecordingStarted;
        private Label label3;
        private GroupBox gpbCylinders;
        private RadioButton rbt6Cyl;
        private RadioButton rbt4Cyl;
        private Label label8;
        private CheckBox chkUnscaledFuelData;
        private Label label9;
        private Label label12;
        private PictureBox pictureBox2;

        #endregion controls


        #region global vars

        /// <summary>
        /// Holds Text and Value columns with the same port name in each. It is the data source of
        /// cboSerialPorts and is rebuilt on every LoadSerialPorts.
        /// </summary>
        DataTable DTports;
        /// <summary>
        /// Port names from the last scan. CheckSettings uses it to restore a saved port only if
        /// that port is still present.
        /// </summary>
        ArrayList arlPorts;
        /// <summary>
        /// The port of the most recent Start, replaced on each Start. ReadData keeps its own
        /// reference and stops once this field no longer points to it.
        /// </summary>
        private SerialPort mySerialPort;
        private string sSettingsPath = Application.StartupPath + "\\settings.ini";

        private string[] arrRecordedLines;
        decimal fMaxFuelPressure = 4;
        decimal fMaxOilPressure = 10;
        decimal fMaxStaticPressure = 2;

        decimal dMinEcuTemp = -50;
        decimal dMaxEcuTemp = 100;

        decimal dMinOilTemp = -50;
        decimal dMaxOilTemp = 150;

        decimal dMinAirTemp = -50;
        decimal dMaxAirTemp = 50;

         


        string msLastSensorStatus = "";
        /// <summary>
        /// Shared with the reader thread. It is set true before the thread starts and cleared by
        /// Stop, by form closing or by a read failure; the read loop checks it on each pass.
        /// </summary>
        bool bReading = false;
        /// <summary>
        /// Holds the text written by UpdateIgnitionState for the last ignition code, starting from
        /// the raw code "00".
        /// </summary>
        string sLastIgnition = "00";
        /// <summary>
        /// Reset to true by every StartSerialPort call, before the port check, so it is reset even
        /// on a Stop or a rejected Start.
        /// </summary>
        bool mbFirstLine = true;
        bool mbImperial = false;
        
        #region required range percentages

        short iEcuTempRange1Start = 65;
        short iEcuTempRange1Stop = 100;

        short iOilTempRange1Start = 0;
        short iOilTempRange1Stop = 50;
        short iOilTempRange2Start = 50;
        short iOilTempRange2Stop = 100;
        short iOilTempRange3Start = 100;
        short iOilTempRange3Stop = 120;
        short iOilTempRange4Start = 120;
        short iOilTempRange4Stop = 150;

        short iAirTempRange1Start = 45;
        short iAirTempRange1Stop = 50;

        decimal iOilPressRange1Start = 0;
        /// <summary>
        /// Parsed with InvariantCulture so "0.8" always means eight tenths, even where the
        /// machine's culture uses a comma as the decimal separator. The oil pressure bands run on
        /// without gaps: 0 to 0.8, 0.8 to 1.3, 1.3 to 7.5, 7.5 to 9, and 9 to 10, and 10 equals
        /// fMaxOilPressure.
        /// </summary>
        decimal iOilPressRange1Stop = decimal.Parse("0.8", System.Globalization.CultureInfo.InvariantCulture);
        decimal iOilPressRange2Start = decimal.Parse("0.8", System.Globalization.CultureInfo.InvariantCulture);
        decimal iOilPressRange2Stop = decimal.Parse("1.3", System.Globalization.CultureInfo.InvariantCulture);
        decimal iOilPressRange3Start = decimal.Parse("1.3", System.Globalization.CultureInfo.InvariantCulture);
        decimal iOilPressRange3Stop = decimal.Parse("7.5", System.Globalization.CultureInfo.InvariantCulture);
        decimal iOilPressRange4Start = decimal.Parse("7.5", System.Globalization.CultureInfo.InvariantCulture);
        decimal iOilPressRange4Stop = 9;
        decimal iOilPressRange5Start = 9;
        decimal iOilPressRange5Stop = 10;

        decimal iFuelPressRange1Start = 0;
        /// <summary>
        /// Fuel bands also join end to end: 0 to 1.5, 1.5 to 2.4, 2.4 to 3.8, and 3.8 to 4, and 4
        /// equals fMaxFuelPressure.
        /// </summary>
        decimal iFuelPressRange1Stop = decimal.Parse("1.5", System.Globalization.CultureInfo.InvariantCulture);
        decimal iFuelPressRange2Start = decimal.Parse("1.5", System.Globalization.CultureInfo.InvariantCulture);
        decimal iFuelPressRange2Stop = decimal.Parse("2.4", System.Globalization.CultureInfo.InvariantCulture);
        decimal iFuelPressRange3Start = decimal.Parse("2.4", System.Globalization.CultureInfo.InvariantCulture);
        decimal iFuelPressRange3Stop = decimal.Parse("3.8", System.Globalization.CultureInfo.InvariantCulture);
        decimal iFuelPressRange4Start = decimal.Parse("3.8", System.Globalization.CultureInfo.InvariantCulture);
        decimal iFuelPressRange4Stop = 4;

        #endregion required range percentages

        decimal dLineLength = 1;

        #endregion global vars

        #region record vars

        private string msRecordingPath = "";
        /// <summary>
        /// When true, both stopping the port and closing the form first ask whether to stop
        /// recording.
        /// </summary>
        bool mbRecording = false;
        private DateTime dStartRecord;
        private DateTime dStopRecord;
        private DateTime dStartRecording;


        #endregion




        public frmMain()
        {
            InitializeComponent();

      
        }


        /// <summary>
        /// Rescans the ports with a wait cursor. The rebuild rebinds the combo, so any earlier
        /// selection is replaced by the first port.
        /// </summary>
        private void picRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            LoadSerialPorts();

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// LoadSerialPorts has to run first, because CheckSettings reads arlPorts and selects a
        /// value in the list it binds.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            LoadSerialPorts();
            CheckSettings();

        }
        /// <summary>
        /// Restores saved choices only when they match a specific value, and otherwise leaves the
        /// designer defaults. For example, a saved UNIT other than "IMPERIAL" leaves rbtImperial as
        /// it was. A saved port missing from the current scan leaves the first port selected.
        /// </summary>
        private void CheckSettings()
        {
            //port
            if (FenneRix.Properties.Settings.Default.COMport != "")
            {
                string sPort = FenneRix.Properties.Settings.Default["COMport"].ToString();
                // Skips a saved port that is absent from the scan, so SelectedValue is never set
                // to a value the data source lacks.
                if (arlPorts.Contains(sPort))
                    cboSerialPorts.SelectedValue = sPort;
            }

            //unit

            if (FenneRix.Properties.Settings.Default.UNIT.ToString() == "IMPERIAL")
            {
                rbtImperial.Checked = true;
            }


            //cylinders
            if (FenneRix.Properties.Settings.Default.Cylinders.ToString() == "6")
            {
                rbt6Cyl.Checked = true;
            }

            //scaling
            if (FenneRix.Properties.Settings.Default.FuelScaling == true)
            {
                chkUnscaledFuelData.Checked = true;
            }

        }
        private void LoadSerialPorts()
        {
            //Get a list of serial port names.
            string[] ports = SerialPort.GetPortNames();
            // Both collections are built fresh on each call, so ports removed since the last scan
            // disappear from the list and from the CheckSettings lookup.
            arlPorts = new ArrayList();

            //need to add ports to datatable. For some reason, binding and then adding to the arraylist throws an error
            DTports = new DataTable();
            DTports.Columns.Add("Text", typeof(string));
            DTports.Columns.Add("Value", typeof(string));

            foreach (string port in ports)
            {
                //add serial port to temp table
                DTports.Rows.Add(new object[] { port, port });
                arlPorts.Add(port);
            }
            // The value and display members are named before DataSource is assigned, so binding
            // resolves them at once. SelectedValue then returns the port name as a string.
            cboSerialPorts.ValueMember = "Value";
            cboSerialPorts.DisplayMember = "Text";
            cboSerialPorts.DataSource = DTports;

            // With at least one port, the first one is selected so Start has a choice. With none,
            // SelectedIndex stays -1 and StartSerialPort rejects the click.
            if (cboSerialPorts.Items.Count > 0)
                cboSerialPorts.SelectedIndex = 0;


        }
        private void btnStart_Click(object sender, EventArgs e)
        {
            StartSerialPort();
        }

        /// <summary>
        /// The button caption serves as the state. "Start" opens a new port and starts the reader;
        /// any other caption stops it. ReadData also calls this method through BeginInvoke after a
        /// failure: with bReading already false and the caption "Stop", it takes the stop branch
        /// and only resets the button.
        /// </summary>
        private void StartSerialPort()
        {
            // Runs on every call, including stops and rejected starts, so the cylinder choice
            // stays hidden once any Start or Stop has been pressed.
            gpbCylinders.Visible = false;
            gaugeControl9.Enabled = gaugeControl10.Enabled = true;

            mbFirstLine = true;
            Thread thrRead;


            if (cboSerialPorts.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a serial port",
                                "Select port",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                return;
            }

            if (btnStart.Text == "Start")
            {

                try
                {

                    // The constructor does not open the port. Opening happens in ReadData, so an
                    // open failure is reported there and not by this catch.
                    mySerialPort = new System.IO.Ports.SerialPort(cboSerialPorts.SelectedValue.ToString());

                    // Configures 115200 baud, 8 data bits, even parity, one stop bit and no
                    // handshaking.
                    mySerialPort.BaudRate = 115200;
                    mySerialPort.DataBits = 8;
                    mySerialPort.Parity = System.IO.Ports.Parity.Even;
                    mySerialPort.StopBits = StopBits.One;
                    mySerialPort.Handshake = System.IO.Ports.Handshake.None;
                    // ReadLine returns the text up to each carriage return, so each CR-terminated
                    // record becomes one call to ProcessData.
                    mySerialPort.NewLine = "\r";

                    // Set before the thread starts so the first check of the read loop passes.
                    bReading = true;

                    thrRead = new Thread(ReadData);
                    thrRead.Start();

                    btnStart.Text = "Stop";
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Could not open serial port: " + Environment.NewLine + ex.Message,
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                }
            }
            else
            {
                // Answering No keeps the recording. While reading, it returns early so reading
                // carries on; once the reader has ended by itself, the button is still reset.
                if (mbRecording)
                {
                    // Asked only while recording. Answering Yes stops the recording through the
                    // same handler as its stop picture.
                    DialogResult dr;
                    dr = MessageBox.Show("Stop recording?", "Stop recording?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                        picStopRecording_Click(null, null);
                    else if (bReading) return;

                }

                // Only a signal: the reader closes the port itself once its pending ReadLine
                // returns or times out.
                bReading = false;
                btnStart.Text = "Start";
            }

        }


        /// <summary>
        /// Match the signatures of ProcessData and StartSerialPort, so the reader thread can queue
        /// both onto the UI thread with BeginInvoke.
        /// </summary>
        delegate void InvokeDelegate(string sData);
        delegate void InvokeStopPortDelegate();

        /// <summary>
        /// Runs on the background thread from StartSerialPort. It owns opening, reading, closing
        /// and disposing its port, and touches the form only through BeginInvoke and MessageBox.
        /// </summary>
        private void ReadData()
        {
            // This read's own port: a Stop and a quick Start put a new one in mySerialPort while
            // this thread may still be waiting on a line.
            SerialPort port = mySerialPort;

            // If no line arrives within 5000 ms, ReadLine throws TimeoutException, which ends the
            // loop below and resets the Start button, as does any other read failure.
            port.ReadTimeout = 5000;

            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not open port: " + Environment.NewLine + ex.Message,
                               "Error",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);

                // Clearing bReading keeps the loop below from running. The queued StartSerialPort
                // then resets the button, and the unopened port still reaches Close and Dispose.
                bReading = false;
                this.BeginInvoke(new InvokeStopPortDelegate(StartSerialPort));
            }

       

            // The loop only sees bReading go false, or its port replaced, after the current
            // ReadLine returns or times out, so a stop can take up to the 5 s timeout to close the port.
            while (bReading == true && port == mySerialPort)
            {
                try
                {
                    // ReadLine blocks this thread. BeginInvoke does not wait for the UI, so lines
                    // queue in arrival order on the UI message loop and are processed there one at
                    // a time.
                    this.BeginInvoke(new InvokeDelegate(ProcessData), port.ReadLine());
                }
                catch (Exception)
                {
                    // After a stop the button already reads "Start", and handing on would open
                    // the port again, or stop the read that replaced this one. A form already
                    // closed throws here too, and ends the loop the same way.
                    if (!bReading || port != mySerialPort)
                        break;
                    // Reached only by the read that is still current and still wanted. It stops
                    // the loop and has the UI thread run StartSerialPort, which takes its stop
                    // branch and shows "Start" again.
                    bReading = false;

                    this.BeginInvoke(new InvokeStopPortDelegate(StartSerialPort));
                  
                                   
                }
             
                    
            }

             // Close and Dispose run on this thread after the loop ends, on the local port, so
             // they do not touch a port that a later Start placed in mySerialPort.
             port.Close();
            port.Dispose();
        }

        /// <summary>
        /// Runs on the UI thread. It strips trailing commas before display; for example, "12,34,,"
        /// becomes "12,34". An empty line stays empty.
        /// </summary>
        public void ProcessData(string sData)
        {

            sData = sData.TrimEnd(',');

            ShowData(sData);


        }


        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Offers to stop an active recording; answering No leaves it as is and closing
            // continues. Clearing bReading then lets the reader leave its loop after its pending
            // read returns. The port setting is written only when a port is selected, so an empty
            // list keeps the previously saved port.
            DialogResult dr;
            if (mbRecording)
            {
                dr = MessageBox.Show("Stop recording?", "Stop recording?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                    picStopRecording_Click(null, null);
            }


            //close the port gracefully
            bReading = false;

            //save settings

            //unit
            string sUnit = "METRIC";
            // Written as "IMPERIAL" or "METRIC". CheckSettings checks only for "IMPERIAL", so
            // "METRIC" leaves the default selection on load.
            if (rbtImperial.Checked) sUnit = "IMPERIAL";
            FenneRix.Properties.Settings.Default.UNIT = sUnit;

            //cylinders
            string sCyls = "4";
            // Stored as the string "4" or "6", matching the "6" that CheckSettings checks for.
            if (rbt6Cyl.Checked) sCyls = "6";
            FenneRix.Properties.Settings.Default.Cylinders = sCyls;


            //scaling
            FenneRix.Properties.Settings.Default.FuelScaling = chkUnscaledFuelData.Checked;

            //port
            if (cboSerialPorts.SelectedIndex >= 0)
                FenneRix.Properties.Settings.Default.COMport = cboSerialPorts.SelectedValue.ToString();

            // Persists every value assigned above, so settings changed during the run are saved
            // only when the form closes.
            FenneRix.Properties.Settings.Default.Save();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the typed text straight to ShowData. This bypasses the serial port and the
        /// trailing-comma trim in ProcessData.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ShowData(txtLine.Text);
        }

        /// <summary>
        /// Sets each indicator from a two-character code, as the case comments show: "04" is
        /// ignition 1 only, "08" ignition 2 only, and "12" both (4 plus 8). Any other code,
        /// including the initial "00", turns both off.
        /// </summary>
        private void UpdateIgnitionState(string sIgnition)
        {
            switch (sIgnition)
            {
                case "04": //Ignition 1 only on
                    sIgnition = "Ign 1 on";
                    stateIndicatorGauge1.Indicators[0].StateIndex = 3;
                    stateIndicatorGauge2.Indicators[0].StateIndex = 0;
                    break;
                case "08": //Igntiion 2 only on
                    sIgnition = "Ign 2 on";
                    stateIndicatorGauge1.Indicators[0].StateIndex = 0;
                    stateIndicatorGauge2.Indicators[0].StateIndex = 3;
                    break;
                case "12": // Ignition 1 and 2 on
                    sIgnition = "Ign 1 and 2 on";
                    stateIndicatorGauge1.Indicators[0].StateIndex = 3;
                    stateIndicatorGauge2.Indicators[0].StateIndex = 3;
                    break;
                default:
                    stateIndicatorGauge1.Indicators[0].StateIndex = 0;
                    stateIndicatorGauge2.Indicators[0].StateIndex = 0;
                    break;
            }
            // Known codes are stored as their label text and any other code is stored as received.
            // For example, "08" is stored as "Ign 2 on", while "00" stays "00".
            sLastIgnition = sIgnition;
        }

    }
}
