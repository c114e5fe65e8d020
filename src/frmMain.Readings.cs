using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;
using System.Drawing;
using System.IO.Ports;
using System.IO;

namespace FenneRix
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Field layout by comma index: 0 holds the version (chars 0-1) and ignition code (chars
        /// 2-3), 1 the sensor fault bits, 2 rpm, 3 throttle percent, 4 static pressure in
        /// thousandths of a bar, then air temp, oil pressure, oil temp, fuel pressure, fuel flow,
        /// ECU temp and voltage at 5 to 11. Any exception from a short line or a bad number is
        /// swallowed, so the fields after the failing one keep their previous display.
        /// </summary>
        private void ShowData(string sLine)
        {
            try
            {
                // mbFirstLine is tested before it is cleared, so the very first line after a
                // session is opened or played never switches on the 6-cylinder panel; later lines
                // shorter than 161 characters do.
                if (sLine.Length<161 && !gpbCylinders.Visible && !mbFirstLine)
                {
                    // it's a 6 cylinder message 
                    gpbCylinders.Visible = true;
                    gaugeControl9.Enabled = gaugeControl10.Enabled = false;
                }
                mbFirstLine = false;

                // The raw line is stored before any parsing, so lines that later fail to parse are
                // still written to the session file.
                if (mbRecording)
                    msRecordingString = msRecordingString + sLine + Environment.NewLine;

                string[] arrCSV = sLine.Split(new char[] { ',' });
                lblVersion.Text = arrCSV[0].Substring(0, 2);
                string sIgnition = arrCSV[0].Substring(2, 2);
                // UpdateIgnitionState runs only when the two-character ignition code differs from
                // sLastIgnition.
                if (sLastIgnition != sIgnition)
                    UpdateIgnitionState(sIgnition);
                string sSensors = arrCSV[1];
                string sErrors = "";
                // Example: "5" becomes "101", is padded to "000000101" and cut to the last six
                // characters, "000101", so character 5 is bit 0 and character 0 is bit 5.
                sSensors = Convert.ToString(System.Convert.ToInt16(sSensors), 2);// first convert to int so the binary conversion way handle negative numbers correctly.
                sSensors = "000000" + sSensors;
                sSensors = sSensors.Substring(sSensors.Length - 6, 6);
                // Panels and the fault label are only refreshed when the six-bit pattern changes;
                // every panel is reset to white first so a fault that has cleared loses its red.
                if (sSensors != msLastSensorStatus)
                {
                    pnlStaticPressure.BackColor = pnlThrottlePositionContainer.BackColor = pnlAirTempContainer.BackColor = pnlAirTemp.BackColor = pnlOilTempContainer.BackColor = pnlOilTemp.BackColor = Color.White;
                    msLastSensorStatus = sSensors;
                    if (sSensors.Substring(5, 1) == "1")
                    {
                        sErrors = sErrors + "Airtemp sensor fault, ";
                        pnlAirTempContainer.BackColor = pnlAirTemp.BackColor = Color.Firebrick;
                    }
                    if (sSensors.Substring(4, 1) == "1")
                    {
                        sErrors = sErrors + "Throttle position sensor fault, ";
                        pnlThrottlePositionContainer.BackColor = Color.Firebrick;
                    }
                    if (sSensors.Substring(3, 1) == "1")
                    {
                        sErrors = sErrors + "Map sensor fault, ";
                        pnlStaticPressure.BackColor = Color.Firebrick;
                    }
                    if (sSensors.Substring(2, 1) == "1")
                    {
                        sErrors = sErrors + "Oiltemp sensor fault, ";
                        pnlOilTempContainer.BackColor = pnlOilTemp.BackColor = Color.Firebrick;
                    }
                    // Bits 4 and 5 are further oil temperature fault kinds and paint the same oil
                    // temperature panels as bit 3.
                    if (sSensors.Substring(1, 1) == "1")
                    {
                        sErrors = sErrors + "Oiltemp sensor fault (shorted), ";
                        pnlOilTempContainer.BackColor = pnlOilTemp.BackColor = Color.Firebrick;
                    }
                    if (sSensors.Substring(0, 1) == "1")
                    {
                        sErrors = sErrors + "Oiltemp sensor fault (intermittent), ";
                        pnlOilTempContainer.BackColor = pnlOilTemp.BackColor = Color.Firebrick;
                    }
                    // The trailing ", " left by the last fault is trimmed; with no faults the
                    // label becomes empty.
                    lblSensor.Text = sErrors.TrimEnd(' ').TrimEnd(',');
                }
                Int16 iGaugeES = System.Convert.ToInt16(arrCSV[2]);
                lblGaugeEngSpeed.Text = iGaugeES + " rpm";
                RPMScaleComponent.Value = iGaugeES;
                Int16 iGaugeTPos = System.Convert.ToInt16(arrCSV[3]);
                lblThrottlePosition.Text = "Throttle position: " + iGaugeTPos + "%";
                ThrottleScaleComp.Value = iGaugeTPos;
                // The raw value is in thousandths of a bar, so "1013" becomes 1.013 bar.
                decimal dGaugeSP = System.Convert.ToDecimal(arrCSV[4]) / 1000;
                lblStatPressure.Text = GetAtmPressure(dGaugeSP);
                StatPressureScale.Value = GetAtmPressureValue(dGaugeSP);
                // Parsing with the invariant culture accepts a '.' decimal separator whatever the
                // system locale is.
                decimal dGaugeAT = Decimal.Parse(arrCSV[5], System.Globalization.CultureInfo.InvariantCulture);
                              
                lblAirTemp.Text = GetTemperature(dGaugeAT);
                AirTempScale1.Value = AirTempScale2.Value = GetTemperatureValue(dGaugeAT);

                decimal dGaugeOP = Decimal.Parse(arrCSV[6], System.Globalization.CultureInfo.InvariantCulture);

                lblOilPressure.Text = GetPressure(dGaugeOP);
                OilPressureScale.Value = GetPressureValue(dGaugeOP);
                decimal dGaugeOT = Decimal.Parse(arrCSV[7], System.Globalization.CultureInfo.InvariantCulture);

                lblOilTemp.Text = GetTemperature(dGaugeOT);
                OilTempScale1.Value = OilTempScale2.Value = GetTemperatureValue(dGaugeOT);
                decimal dGaugeFP = Decimal.Parse(arrCSV[8], System.Globalization.CultureInfo.InvariantCulture);

                lblFuelPressure.Text =  GetPressure(dGaugeFP);
                FuelPressureScale.Value = GetPressureValue(dGaugeFP);
                decimal dGaugeFF = Decimal.Parse(arrCSV[9], System.Globalization.CultureInfo.InvariantCulture);
                // Fuel flow is rescaled only when the 6-cylinder panel is shown; otherwise the raw
                // value is displayed.
                if (gpbCylinders.Visible) // 6 cyl 
                {
                    if (chkUnscaledFuelData.Checked)
                    {

                        // Unscaled data is multiplied by 461/1057 for a 4-cylinder engine or
                        // 691/1057 for a 6-cylinder one, so 10.57 becomes 4.61 or 6.91.
                        if (rbt4Cyl.Checked) // using 6cyl flow data but 4 cyl engine
                            dGaugeFF = dGaugeFF * 461 / 1057;
                        if (rbt6Cyl.Checked)
                            dGaugeFF = dGaugeFF * 691 / 1057;
                    }
                    else
                    {
                        // Scaled data is already for six cylinders, so only a 4-cylinder engine is
                        // adjusted: 12 L/h becomes 12 / 6 * 4 = 8 L/h.
                        if (rbt4Cyl.Checked) // using 6cyl flow data but 4 cyl engine
                            dGaugeFF = dGaugeFF / 6 * 4;
                    }
                }

                // Fuel flow is shown as text only; no gauge scale is set for it.
                lblFuelFlow.Text = "Fuel flow: "+GetFlow(dGaugeFF);
                decimal dGaugeCPUT = Decimal.Parse(arrCSV[10], System.Globalization.CultureInfo.InvariantCulture);
                lblECUtemp.Text = GetTemperature(dGaugeCPUT);
                EcuTempScale1.Value = EcuTempScale2.Value = GetTemperatureValue(dGaugeCPUT);
                decimal dGaugeVoltage = Decimal.Parse(arrCSV[11], System.Globalization.CultureInfo.InvariantCulture);
                lblEcuVoltage.Text = "ECU voltage: " + dGaugeVoltage + "V";
                EcuVoltageScale.Value = (float)dGaugeVoltage;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The flag is updated before btnOK_Click runs so that handler sees the new unit choice.
        /// </summary>
        private void rbtUnit_CheckedChanged(object sender, EventArgs e)
        {
            mbImperial = rbtImperial.Checked;
            btnOK_Click(null, null);
        }

        /// <summary>
        /// Converts litres per hour to US gallons per hour in imperial mode and rounds to two
        /// decimals, so 10 L/h shows as 2.64 gallons/h.
        /// </summary>
        private string GetFlow(decimal dLH)
        {
            decimal dGaugeFF = dLH;
            string sUnit = "L/h";
            if (mbImperial)
            {
                dGaugeFF = dLH * 0.264172052m;
                sUnit = " gallons/h";
            }

            return Math.Round(dGaugeFF, 2) + " " + sUnit;
        }

        /// <summary>
        /// GetAtmPressure and GetAtmPressureValue use the same bar-to-inHg factor, one for the
        /// label and one for the gauge; both must change together or needle and text disagree.
        /// Example: 1.013 bar is 29.91 inHg.
        /// </summary>
        private string GetAtmPressure(decimal dBar)
        {
            decimal dGaugeP = dBar;
            string sUnit = "Bar";
            if (mbImperial)
            {
                dGaugeP = dBar * 29.5301m;
                sUnit = " inHg";
            }
            return Math.Round(dGaugeP, 2) + " " + sUnit;
        }
        private float GetAtmPressureValue(decimal dBar)
        {
            decimal dGaugeP = dBar;
            if (mbImperial)
            {
                dGaugeP = dBar * 29.5301m;
            }
            return (float) Math.Round(dGaugeP, 2);
        }        

        /// <summary>
        /// Label text for oil and fuel pressure; in imperial mode bar becomes psi, so 2 bar shows
        /// as 29.01 psi.
        /// </summary>
        private string GetPressure(decimal dBar)
        {
            decimal dGaugeP = dBar;
            string sUnit = "Bar";
            if (mbImperial)
            {
                //to psi 
                dGaugeP = dBar * 14.503773800722m;
                sUnit = " psi";
            }
            return Math.Round(dGaugeP, 2) + " " + sUnit;
        }

        /// <summary>
        /// Gauge counterpart of GetPressure with the same factor and rounding, returned as a float
        /// for the scale; SetLimits also uses it for pressure bounds and ranges.
        /// </summary>
        private float GetPressureValue(decimal dBar)
        {
            decimal dGaugeP = dBar;
            if (mbImperial)
            {
                //to psi 
                dGaugeP = dBar * 14.503773800722m;
            }
            return (float)Math.Round(dGaugeP, 2);
        }

        /// <summary>
        /// Rounds to one decimal; in imperial mode 90 °C shows as 194 °F.
        /// </summary>
        private string GetTemperature(decimal dCelcius)
        {
            decimal dGaugeT = dCelcius;
            string sUnit = "°C";
            if (mbImperial )
            {
                //to Fahrenheit 
                //*9/5)+32
                dGaugeT = dCelcius * 1.8m + 32;
                sUnit = "°F";
            }
            return Math.Round(dGaugeT,1)+ " "+ sUnit;

        }
        /// <summary>
        /// Gauge counterpart of GetTemperature; in metric mode it returns its input unchanged apart
        /// from rounding, which lets SetLimits pass every range bound through it in either mode.
        /// </summary>
        private float GetTemperatureValue(decimal dCelcius)
        {
            decimal dGaugeT = dCelcius;
            if (mbImperial)
            {
                //to Fahrenheit 
                //*9/5)+32
                dGaugeT = dCelcius * 1.8m + 32;
            }
            return (float)Math.Round(dGaugeT,1);

        }
        /// <summary>
        /// Unlike rbtUnit_CheckedChanged, this handler only recomputes gauge limits and does not
        /// call btnOK_Click.
        /// </summary>
        private void rbtMetric_CheckedChanged(object sender, EventArgs e)
        {
            mbImperial = rbtImperial.Checked;
            SetLimits();
        }

        /// <summary>
        /// In imperial mode the gauge bounds are converted and rounded to whole numbers; in metric
        /// mode they are cast to float unchanged. The coloured ranges below are converted in both
        /// branches. Each scale must already hold the range indexes used here (one ECU temp range,
        /// four oil temp, one air temp, five oil pressure, four fuel pressure); only the first
        /// scale of each temperature pair gets ranges.
        /// </summary>
        private void SetLimits()
        {
            if (mbImperial)
            {
                // to imperial
                FuelPressureScale.MaxValue = Convert.ToInt32(GetPressureValue(fMaxFuelPressure));
                OilPressureScale.MaxValue = Convert.ToInt32(GetPressureValue(fMaxOilPressure));
                StatPressureScale.MaxValue = Convert.ToInt32(GetAtmPressureValue(fMaxStaticPressure));
               
                EcuTempScale1.MinValue = EcuTempScale2.MinValue = Convert.ToInt32(GetTemperatureValue(dMinEcuTemp));
                EcuTempScale1.MaxValue = EcuTempScale2.MaxValue = Convert.ToInt32(GetTemperatureValue(dMaxEcuTemp));

                OilTempScale1.MinValue = OilTempScale2.MinValue = Convert.ToInt32(GetTemperatureValue(dMinOilTemp));
                OilTempScale1.MaxValue = OilTempScale2.MaxValue = Convert.ToInt32(GetTemperatureValue(dMaxOilTemp));

                AirTempScale1.MinValue = AirTempScale2.MinValue = Convert.ToInt32(GetTemperatureValue(dMinAirTemp));
                AirTempScale1.MaxValue = AirTempScale2.MaxValue = Convert.ToInt32(GetTemperatureValue(dMaxAirTemp));
            }
                else
            {
                FuelPressureScale.MaxValue = (float)fMaxFuelPressure;
                OilPressureScale.MaxValue =(float)fMaxOilPressure;
                StatPressureScale.MaxValue = (float)fMaxStaticPressure;

                EcuTempScale1.MinValue = EcuTempScale2.MinValue = (float)dMinEcuTemp;
                EcuTempScale1.MaxValue = EcuTempScale2.MaxValue = (float)dMaxEcuTemp;
                OilTempScale1.MinValue = OilTempScale2.MinValue = (float)dMinOilTemp;
                OilTempScale1.MaxValue = OilTempScale2.MaxValue = (float)dMaxOilTemp;
                AirTempScale1.MinValue = AirTempScale2.MinValue = (float)dMinAirTemp;
                AirTempScale1.MaxValue = AirTempScale2.MaxValue = (float)dMaxAirTemp;
            }
            
            EcuTempScale1.Ranges[0].StartValue = GetTemperatureValue(iEcuTempRange1Start);
            EcuTempScale1.Ranges[0].EndValue = GetTemperatureValue(iEcuTempRange1Stop);

            OilTempScale1.Ranges[0].StartValue = GetTemperatureValue(iOilTempRange1Start);
            OilTempScale1.Ranges[0].EndValue = GetTemperatureValue(iOilTempRange1Stop);
            OilTempScale1.Ranges[1].StartValue = GetTemperatureValue(iOilTempRange2Start);
            OilTempScale1.Ranges[1].EndValue = GetTemperatureValue(iOilTempRange2Stop);
            OilTempScale1.Ranges[2].StartValue = GetTemperatureValue(iOilTempRange3Start);
            OilTempScale1.Ranges[2].EndValue = GetTemperatureValue(iOilTempRange3Stop);
            OilTempScale1.Ranges[3].StartValue = GetTemperatureValue(iOilTempRange4Start);
            OilTempScale1.Ranges[3].EndValue = GetTemperatureValue(iOilTempRange4Stop);

            AirTempScale1.Ranges[0].StartValue = GetTemperatureValue(iAirTempRange1Start);
            AirTempScale1.Ranges[0].EndValue = GetTemperatureValue(iAirTempRange1Stop);
            

            OilPressureScale.Ranges[0].StartValue = GetPressureValue(iOilPressRange1Start);
            OilPressureScale.Ranges[0].EndValue= GetPressureValue(iOilPressRange1Stop);
            OilPressureScale.Ranges[1].StartValue = GetPressureValue(iOilPressRange2Start);
            OilPressureScale.Ranges[1].EndValue = GetPressureValue(iOilPressRange2Stop);
            OilPressureScale.Ranges[2].StartValue = GetPressureValue(iOilPressRange3Start);
            OilPressureScale.Ranges[2].EndValue = GetPressureValue(iOilPressRange3Stop);
            OilPressureScale.Ranges[3].StartValue = GetPressureValue(iOilPressRange4Start);
            OilPressureScale.Ranges[3].EndValue = GetPressureValue(iOilPressRange4Stop);
            OilPressureScale.Ranges[4].StartValue = GetPressureValue(iOilPressRange5Start);
            OilPressureScale.Ranges[4].EndValue = GetPressureValue(iOilPressRange5Stop);

            FuelPressureScale.Ranges[0].StartValue = GetPressureValue(iFuelPressRange1Start);
            FuelPressureScale.Ranges[0].EndValue = GetPressureValue(iFuelPressRange1Stop);
            FuelPressureScale.Ranges[1].StartValue = GetPressureValue(iFuelPressRange2Start);
            FuelPressureScale.Ranges[1].EndValue = GetPressureValue(iFuelPressRange2Stop);
            FuelPressureScale.Ranges[2].StartValue = GetPressureValue(iFuelPressRange3Start);
            FuelPressureScale.Ranges[2].EndValue = GetPressureValue(iFuelPressRange3Stop);
            FuelPressureScale.Ranges[3].StartValue = GetPressureValue(iFuelPressRange4Start);
            FuelPressureScale.Ranges[3].EndValue = GetPressureValue(iFuelPressRange4Stop);

        }


        private void tblPanels_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtLine_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A session file holds a header line, a start-ticks line with an optional "#cylinders:N"
        /// suffix, an empty line, the data lines and a final end-ticks line; the header is dropped
        /// at once and the rest is trimmed below.
        /// </summary>
        private void lnkOpenSession_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The cylinder panel is hidden and mbFirstLine set so the first replayed line
                // cannot turn on 6-cylinder mode by its length.
                gpbCylinders.Visible = false;
                gaugeControl9.Enabled = gaugeControl10.Enabled = true;
                mbFirstLine = true;
                string sFileName = ofd.FileName;
                if (File.Exists(sFileName))
                {
                    if (bReading)
                        StartSerialPort();
                    try
                    {
                        pnlRecord.Visible = true;
                        
                        arrRecordedLines = File.ReadAllLines(sFileName);
                        arrRecordedLines = arrRecordedLines.Skip(1).ToArray();
                        string sMode = "";
                        string sStartTicks = "";
                        // A mode is read only when '#' sits after the ticks; for
                        // "638...#cylinders:6" sMode is "6" and sStartTicks the part before '#'.
                        // Any other non-empty mode shows the panel without changing the radio
                        // buttons.
                        if (arrRecordedLines[0].IndexOf('#') >0)
                        {
                            sMode = (arrRecordedLines[0].Split(new Char[] { '#' })[1]).Split(new Char[] { ':' })[1];
                            sStartTicks = arrRecordedLines[0].Split(new Char[] { '#' })[0];
                            if (sMode != "")
                            {
                                gpbCylinders.Visible = true;
                                if (sMode == "4")
                                    rbt4Cyl.Checked = true;
                                else if (sMode == "6")
                                    rbt6Cyl.Checked = true;
                            }
                            else
                            {
                                gpbCylinders.Visible = false;
                            }
                        }
                        else
                        {
                            sStartTicks = arrRecordedLines[0];
                        }
                        // A start or end line that is not a number throws here and is reported as
                        // an invalid file by the catch.
                        dStartRecord = new DateTime(Convert.ToInt64(sStartTicks));//line one must be start time
                        dStopRecord = new DateTime(Convert.ToInt64(arrRecordedLines[arrRecordedLines.Count() - 1]));//last line must be end time
                        lblRecPosition.Text = lblRecStart.Text = dStartRecord.ToLongTimeString();
                        lblRecStop.Text = dStopRecord.ToLongTimeString();
                        gpbRecord.Text = "Session recording started on " + dStartRecord.ToShortDateString() + " " + dStartRecord.ToShortTimeString();
                        // Removes the start-ticks line and the empty line after it; the next line
                        // drops the end-ticks line, leaving only data lines.
                        arrRecordedLines = arrRecordedLines.Skip(2).ToArray();
                        arrRecordedLines = arrRecordedLines.Take(arrRecordedLines.Count() - 1).ToArray();
                        TimeSpan ts = dStopRecord.Subtract(dStartRecord);
                        // Seconds per line, e.g. 600 seconds over 1200 lines gives 0.5; with no
                        // data lines the double division yields infinity, Convert.ToDecimal throws
                        // and the file is rejected.
                        dLineLength =Convert.ToDecimal (ts.TotalSeconds / arrRecordedLines.Count());
                        trbRecord.Minimum = 0;
                        trbRecord.Maximum = arrRecordedLines.Count() - 1;
                        // Shows the first data line straight away.
                        trbRecord_Scroll(null, null);
                        btnStart.Visible = false;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Invalid file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Resets the replay controls and hides the replay panel after a rejected
                        // file.
                        picStop_Click(null, null);
                        return;
                    }
                }
            }
        }

        private void trbRecord_Scroll(object sender, EventArgs e)
        {
            // Position is start plus index times seconds per line, rounded to whole seconds; index
            // 3 at 0.5 seconds per line gives 1.5, which rounds to 2.
            lblRecPosition.Text = dStartRecord.AddSeconds(Convert.ToInt32(trbRecord.Value * dLineLength)).ToLongTimeString();
            ShowData(arrRecordedLines[trbRecord.Value]);
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void picPlay_Click(object sender, EventArgs e)
        {
            // Tag "0" means paused and "1" playing; each click toggles between them.
            if (picPlay.Tag == "0")
            {
                // Replay restarts the first-line rule so the first line shown cannot switch
                // cylinder mode.
                mbFirstLine = true;
                picPlay.Image = imlRecord.Images[1];
                picPlay.Tag = "1";
                // The timer steps one line per tick at the recorded rate, so 0.5 seconds per line
                // gives 500 ms.
                tmrPlayRecord.Interval = Convert.ToInt32(dLineLength * 1000);
                tmrPlayRecord.Start();
            }
            else
            {
                //pause
                picPlay.Image = imlRecord.Images[0];
                tmrPlayRecord.Stop();
                picPlay.Tag = "0";
            }
        }

        private void tmrPlayRecord_Tick(object sender, EventArgs e)
        {
            // At the last line the timer keeps running but changes nothing until pause or stop.
            if (trbRecord.Value < trbRecord.Maximum)
            {
                trbRecord.Value += 1;
                trbRecord_Scroll(null, null);
            }
        }

        private void picStop_Click(object sender, EventArgs e)
        {
            // Also called after a rejected file, so it must work before any session has been
            // loaded.
            tmrPlayRecord.Stop();
            trbRecord.Value = 0;
            gpbRecord.Text = "Session";
            picPlay.Image = imlRecord.Images[0];
            picPlay.Tag = "0";
            pnlRecord.Visible = false;
            btnStart.Visible = true;
        }

        private void lnlRecordSession_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sfd.Title = "Save FenneRix session";
            // Recording only starts when a file is picked, not when the dialog is cancelled.
            // ShowData then appends every incoming line to msRecordingString.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The start time is kept in memory and written as ticks only when recording stops.
                dStartRecording = DateTime.Now;
                lblRecordingStarted.Text = dStartRecording.ToShortDateString() + " " + dStartRecording.ToShortTimeString();
                msRecordingPath = sfd.FileName;
                pnlRecording.Visible = true;
                mbRecording = true;
            }
        }

        /// <summary>
        /// Writes the session in the layout that lnkOpenSession_LinkClicked reads: a header line,
        /// the start ticks with the cylinder mode when it is known, an empty line, the recorded
        /// lines and the end ticks.
        /// </summary>
        private void picStopRecording_Click(object sender, EventArgs e)
        {
            string sStart = dStartRecording.Ticks.ToString();
            // The cylinder mode is written only while the 6-cylinder panel is visible; the loader
            // shows that panel for any mode it finds.
            if (gpbCylinders.Visible)
                sStart = sStart + "#cylinders:" + (rbt6Cyl.Checked ? "6" : "4");
            // Each stored line already ends with a newline, so the end ticks, taken at the moment
            // of this click, land on their own last line.
            File.WriteAllText(msRecordingPath, "FenneRix session" + Environment.NewLine + sStart + Environment.NewLine + Environment.NewLine
                + msRecordingString + DateTime.Now.Ticks + Environment.NewLine);
            // Clearing the buffer makes the next recording start empty, since starting a recording
            // does not clear it.
            msRecordingString = "";
            mbRecording = false;
            pnlRecording.Visible = false;
        }
    }
}
