/*
 * Runs the main window against a shell script that sends the lines of a file on Port, and checks
 * starting, stopping on silence, stopping by hand and closing while lines arrive. PumpUntil keeps
 * window messages moving while it waits, so the handlers that update labels and the Start button
 * can run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGauges.Win.Base;
using Xunit;

namespace FenneRix.Tests
{
    /// <summary>
    /// Needs the engine computer stand-in of stubs/serial and its modem-line library in LD_PRELOAD.
    /// </summary>
    public class SerialTests
    {
        const string Port = "/dev/ttyUSB7";

        /// <summary>
        /// Polls every 20 ms, pumping messages between polls, and returns at the deadline without
        /// failing, so callers assert the condition again.
        /// </summary>
        static void PumpUntil(Func<bool> condition, int iSeconds)
        {
            DateTime dEnd = DateTime.Now.AddSeconds(iSeconds);
            while (!condition() && DateTime.Now < dEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void StartReadsThePortUntilItFallsSilentOrIsStopped()
        {
            string sLines = Path.GetTempFileName();
            File.WriteAllLines(sLines, new[] { "0104,0,1000,10,1013,20.0,4.0,80.0,3.0,9.00,40.0,13.5",
                "0112,0,2000,20,1013,20.0,4.0,80.0,3.0,9.00,40.0,13.6", "0112,0,3000,30,1013,20.0,4.0,80.0,3.0,9.00,40.0,13.7" });
            string sEngine = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/serial/engine.sh");
            // Arguments are the line file, the port path and 0.3; the window opens only once the
            // port exists.
            Process engine = Process.Start(sEngine, sLines + " " + Port + " 0.3");
            try
            {
                PumpUntil(() => File.Exists(Port), 5);
                using (Driver d = new Driver())
                {
                    d.Get<ComboBox>("cboSerialPorts").SelectedValue = Port;
                    Button btnStart = d.Get<Button>("btnStart");
                    btnStart.PerformClick();
                    Assert.Equal("Stop", btnStart.Text);
                    LabelComponent lblEngSpeed = d.Get<LabelComponent>("lblGaugeEngSpeed");
                    // 3000 rpm comes from the last line, so all three have been read.
                    PumpUntil(() => lblEngSpeed.Text == "3000 rpm", 5);
                    Assert.Equal("3000 rpm", lblEngSpeed.Text);
                    Assert.Equal("Throttle position: 30%", d.Text("lblThrottlePosition"));
                    Assert.Equal("Stop", btnStart.Text);

                    // Once the script falls silent, the button turns back to Start by itself.
                    PumpUntil(() => btnStart.Text == "Start", 8);
                    Assert.Equal("Start", btnStart.Text);

                    // Stopped by hand, a read that then times out does not start again.
                    lblEngSpeed.Text = "";
                    btnStart.PerformClick();
                    PumpUntil(() => lblEngSpeed.Text == "3000 rpm", 5);
                    btnStart.PerformClick();
                    // Waits the full 7 seconds for a Stop that must not return.
                    PumpUntil(() => btnStart.Text == "Stop", 7);
                    Assert.Equal("Start", btnStart.Text);

                    // Closed while lines still arrive, the window leaves a reader that closes its port.
                    btnStart.PerformClick();
                    PumpUntil(() => lblEngSpeed.Text == "1000 rpm", 5);
                    d.Form.Close();
                    Thread.Sleep(1000);
                    Assert.False(d.Get<SerialPort>("mySerialPort").IsOpen);
                }
            }
            finally
            {
                // Kills the script through the kill command before the line file is deleted.
                Process.Start("kill", engine.Id.ToString()).WaitForExit();
                engine.WaitForExit();
                File.Delete(sLines);
            }
        }
    }
}
