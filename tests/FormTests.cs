/*
 * Drives the main window through Driver, typing lines into its box or setting its controls, then
 * checks the labels, gauge scales, lamps and stored settings. Each test builds its own Driver in a
 * using block, so settings are reset before and after it and no choice carries over to the next
 * test. The expected texts trace Driver.Line, whose fields give 1013 static pressure, 20.5 °C air
 * temperature, 4.2 Bar oil pressure and 10.57 L/h fuel flow.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGauges.Win.Gauges.State;
using Xunit;

namespace FenneRix.Tests
{
    public class FormTests
    {
        [Fact]
        public void LoadAppliesSavedSettingsAndClosingSavesThem()
        {
            // A saved port that is gone is passed over.
            using (Driver d = new Driver(s => { s["UNIT"] = "IMPERIAL"; s["Cylinders"] = "6"; s["FuelScaling"] = true; s["COMport"] = "/dev/ttyGone"; }))
            {
                Assert.True(d.Get<RadioButton>("rbtImperial").Checked);
                Assert.True(d.Get<RadioButton>("rbt6Cyl").Checked);
                Assert.True(d.Get<CheckBox>("chkUnscaledFuelData").Checked);
                // Preset imperial units already reach the scales at load: 145 psi is the metric
                // top of 10 Bar in psi.
                Assert.Equal(145, d.Get<ArcScaleComponent>("OilPressureScale").MaxValue);

                d.Get<RadioButton>("rbtMetric").Checked = true;
                d.Get<RadioButton>("rbt4Cyl").Checked = true;
                d.Get<CheckBox>("chkUnscaledFuelData").Checked = false;
                // Closing is what writes the choices back, and Reload re-reads the stored values
                // instead of those in memory, so the asserts show they were saved.
                d.Form.Close();
                Driver.Settings.Reload();
                Assert.Equal("METRIC", Driver.Settings["UNIT"]);
                Assert.Equal("4", Driver.Settings["Cylinders"]);
                Assert.Equal(false, Driver.Settings["FuelScaling"]);
            }
        }

        [Fact]
        public void TypedLineFillsLabelsFaultsAndLamps()
        {
            using (Driver d = new Driver())
            {
                // The first field gives the version "01" and a lamp code "04", and the second
                // field, 5, is expected to give the two sensor faults asserted below.
                d.Show(Driver.Line);
                Assert.Equal("01", d.Text("lblVersion"));
                Assert.Equal("2400 rpm", d.Get<LabelComponent>("lblGaugeEngSpeed").Text);
                Assert.Equal(2400, d.Get<ArcScaleComponent>("RPMScaleComponent").Value);
                Assert.Equal("Throttle position: 35%", d.Text("lblThrottlePosition"));
                Assert.Equal("1.01 Bar", d.Get<LabelComponent>("lblStatPressure").Text);
                Assert.Equal("20.5 °C", d.Text("lblAirTemp"));
                Assert.Equal("4.2 Bar", d.Get<LabelComponent>("lblOilPressure").Text);
                Assert.Equal("85.0 °C", d.Text("lblOilTemp"));
                Assert.Equal(85, d.Get<LinearScaleComponent>("OilTempScale1").Value);
                Assert.Equal("3.1 Bar", d.Get<LabelComponent>("lblFuelPressure").Text);
                Assert.Equal("Fuel flow: 10.57 L/h", d.Text("lblFuelFlow"));
                Assert.Equal("45.0 °C", d.Text("lblECUtemp"));
                Assert.Equal("ECU voltage: 13.8V", d.Text("lblEcuVoltage"));
                Assert.Equal(13.8f, d.Get<ArcScaleComponent>("EcuVoltageScale").Value);
                Assert.Equal("Airtemp sensor fault, Map sensor fault", d.Text("lblSensor"));
                Assert.Equal(Color.Firebrick, d.Get<Panel>("pnlAirTemp").BackColor);
                // Lamp code 04 puts the first lamp in state 3 and leaves the second at state 0.
                Assert.Equal(3, d.Get<StateIndicatorGauge>("stateIndicatorGauge1").Indicators[0].StateIndex);
                Assert.Equal(0, d.Get<StateIndicatorGauge>("stateIndicatorGauge2").Indicators[0].StateIndex);

                // A cleared fault clears its text and colour; "12" lights both lamps.
                d.Show("0112,0" + Driver.Line.Substring(6));
                Assert.Equal("", d.Text("lblSensor"));
                Assert.Equal(Color.White, d.Get<Panel>("pnlAirTemp").BackColor);
                Assert.Equal(3, d.Get<StateIndicatorGauge>("stateIndicatorGauge2").Indicators[0].StateIndex);
            }
        }

        [Fact]
        public void SwitchingUnitsConvertsLabelsAndLimits()
        {
            using (Driver d = new Driver())
            {
                d.Show(Driver.Line);
                d.Get<RadioButton>("rbtImperial").Checked = true;
                // The same reading converts: 20.5 × 9/5 + 32 = 68.9 °F, 4.2 Bar ≈ 60.92 psi and
                // 1013 ≈ 29.91 inHg.
                Assert.Equal("68.9 °F", d.Text("lblAirTemp"));
                Assert.Equal("60.92  psi", d.Get<LabelComponent>("lblOilPressure").Text);
                Assert.Equal("29.91  inHg", d.Get<LabelComponent>("lblStatPressure").Text);
                // Limits convert too: -58 °F is -50 °C, and 248 °F, where the fourth oil
                // temperature range starts, is the 120 °C that metric gives back below.
                Assert.Equal(145, d.Get<ArcScaleComponent>("OilPressureScale").MaxValue);
                Assert.Equal(-58, d.Get<LinearScaleComponent>("OilTempScale2").MinValue);
                Assert.Equal(248, d.Get<LinearScaleComponent>("OilTempScale1").Ranges[3].StartValue);

                d.Get<RadioButton>("rbtMetric").Checked = true;
                Assert.Equal("4.2 Bar", d.Get<LabelComponent>("lblOilPressure").Text);
                Assert.Equal(10, d.Get<ArcScaleComponent>("OilPressureScale").MaxValue);
                Assert.Equal(120, d.Get<LinearScaleComponent>("OilTempScale1").Ranges[3].StartValue);
            }
        }

        [Fact]
        public void ShortLinesAfterTheFirstAreSixCylinderDataAndScaleFuelFlow()
        {
            using (Driver d = new Driver())
            {
                d.Show(Driver.Line);
                // A line of 161 characters or more is not.
                d.Show(Driver.Line + "," + new string('0', 120));
                // 53 characters of Driver.Line, a comma and 120 zeros make 174, enough to hide the
                // cylinder group.
                Assert.False(d.Get<GroupBox>("gpbCylinders").Visible);

                d.Show(Driver.Line);
                Assert.True(d.Get<GroupBox>("gpbCylinders").Visible);
                Assert.False(d.Get<Control>("gaugeControl9").Enabled);
                // With the default four cylinders a short line scales fuel flow by 4/6: 10.57 × 4
                // / 6 ≈ 7.05, while six cylinders leave 10.57.
                Assert.Equal("Fuel flow: 7.05 L/h", d.Text("lblFuelFlow"));
                d.Get<RadioButton>("rbt6Cyl").Checked = true;
                d.Show(Driver.Line);
                Assert.Equal("Fuel flow: 10.57 L/h", d.Text("lblFuelFlow"));
                // Unscaled data gives 6.91 at six cylinders, and four again take 4/6 of it: 6.91 ×
                // 4 / 6 ≈ 4.61.
                d.Get<CheckBox>("chkUnscaledFuelData").Checked = true;
                d.Show(Driver.Line);
                Assert.Equal("Fuel flow: 6.91 L/h", d.Text("lblFuelFlow"));
                d.Get<RadioButton>("rbt4Cyl").Checked = true;
                d.Show(Driver.Line);
                Assert.Equal("Fuel flow: 4.61 L/h", d.Text("lblFuelFlow"));
            }
        }

        [Fact]
        public void BadFieldShowsTheFieldsBeforeItAndKeepsTheRest()
        {
            using (Driver d = new Driver())
            {
                d.Show(Driver.Line);
                // The throttle field xx cannot be read, so the rpm 3000 and lamp code 08 before it
                // show, while air temperature 30.0 and voltage 12.1 after it never reach their
                // labels, which keep 35%, 20.5 °C and 13.8V.
                d.Show("0108,0,3000,xx,1013,30.0,4.2,85.0,3.1,10.57,45.0,12.1");
                Assert.Equal("3000 rpm", d.Get<LabelComponent>("lblGaugeEngSpeed").Text);
                Assert.Equal(3, d.Get<StateIndicatorGauge>("stateIndicatorGauge2").Indicators[0].StateIndex);
                Assert.Equal("Throttle position: 35%", d.Text("lblThrottlePosition"));
                Assert.Equal("20.5 °C", d.Text("lblAirTemp"));
                Assert.Equal("ECU voltage: 13.8V", d.Text("lblEcuVoltage"));
            }
        }
    }
}
