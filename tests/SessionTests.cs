/*
 * Records typed lines to a temporary file through the save dialog, replays them through the open
 * dialog, and checks that any other file is refused. Driver.Answer comes before each handler that
 * opens a modal dialog, since the handler returns only once the dialog closes, and its timer
 * answers from inside that dialog's loop. Replay is stepped by calling the private scroll, play,
 * tick and stop handlers directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGauges.Win.Base;
using Xunit;

namespace FenneRix.Tests
{
    public class SessionTests
    {
        /// <summary>
        /// Readings differ only in engine speed, so each replayed step shows by its rpm label.
        /// </summary>
        static string Line(int iSpeed)
        {
            return "0104,0," + iSpeed + ",35,1013,20.5,4.2,85.0,3.1,10.57,45.0,13.8";
        }

        [Fact]
        public void RecordedSessionReplaysWithItsReadingsTimesAndCylinders()
        {
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".session");
            try
            {
                using (Driver d = new Driver())
                {
                    Driver.Answer(dialog => Driver.Accept(dialog, sFile));
                    d.Call("lnlRecordSession_LinkClicked", null, null);
                    Assert.True(d.Get<Panel>("pnlRecording").Visible);
                    d.Show(Line(1000));
                    d.Show(Line(2000));
                    // Six cylinders are chosen mid-recording; after four are set below, replay
                    // must bring six back from the file.
                    d.Get<RadioButton>("rbt6Cyl").Checked = true;
                    d.Show(Line(3000));
                    d.Call("picStopRecording_Click", null, EventArgs.Empty);
                    Assert.False(d.Get<Panel>("pnlRecording").Visible);
                    // Cancelled, the save dialog starts no recording, though it still holds the file name.
                    Driver.Answer(dialog => dialog.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
                    d.Call("lnlRecordSession_LinkClicked", null, null);
                    Assert.False(d.Get<Panel>("pnlRecording").Visible);
                    // Read after the cancelled dialog, this start time must still match the one
                    // replay shows.
                    DateTime dStart = d.Get<DateTime>("dStartRecording");

                    d.Get<RadioButton>("rbt4Cyl").Checked = true;
                    Driver.Answer(dialog => Driver.Accept(dialog, sFile));
                    d.Call("lnkOpenSession_LinkClicked", null, null);
                    LabelComponent lblEngSpeed = d.Get<LabelComponent>("lblGaugeEngSpeed");
                    TrackBar trbRecord = d.Get<TrackBar>("trbRecord");
                    Assert.True(d.Get<Panel>("pnlRecord").Visible);
                    Assert.Equal(dStart.ToLongTimeString(), d.Text("lblRecStart"));
                    Assert.True(DateTime.Parse(d.Text("lblRecStop")) >= DateTime.Parse(d.Text("lblRecStart")));
                    Assert.True(d.Get<RadioButton>("rbt6Cyl").Checked);
                    // Three readings give track positions 0 to 2, and opening shows the first.
                    Assert.Equal(2, trbRecord.Maximum);
                    Assert.Equal("1000 rpm", lblEngSpeed.Text);

                    // Setting Value does not raise Scroll, so the handler is called to show
                    // reading 1.
                    trbRecord.Value = 1;
                    d.Call("trbRecord_Scroll", null, EventArgs.Empty);
                    Assert.Equal("2000 rpm", lblEngSpeed.Text);
                    // Play starts the timer, one tick moves to the next reading, and a second Play
                    // stops it.
                    d.Call("picPlay_Click", null, EventArgs.Empty);
                    Assert.True(d.Get<Timer>("tmrPlayRecord").Enabled);
                    d.Call("tmrPlayRecord_Tick", null, EventArgs.Empty);
                    Assert.Equal("3000 rpm", lblEngSpeed.Text);
                    d.Call("picPlay_Click", null, EventArgs.Empty);
                    Assert.False(d.Get<Timer>("tmrPlayRecord").Enabled);

                    // Stop hides the replay panel and rewinds to 0.
                    d.Call("picStop_Click", null, EventArgs.Empty);
                    Assert.False(d.Get<Panel>("pnlRecord").Visible);
                    Assert.Equal(0, trbRecord.Value);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void FileThatIsNotARecordingIsRefused()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllLines(sFile, new[] { "not", "a recording" });
            string sCaption = null;
            try
            {
                using (Driver d = new Driver())
                {
                    // The second Answer is set only after the open dialog is accepted, to catch
                    // the message box that follows, keep its caption and close it.
                    Driver.Answer(dialog =>
                    {
                        Driver.Accept(dialog, sFile);
                        Driver.Answer(box => { sCaption = box.Text; box.Close(); });
                    });
                    d.Call("lnkOpenSession_LinkClicked", null, null);
                    Assert.Equal("Error", sCaption);
                    Assert.False(d.Get<Panel>("pnlRecord").Visible);
                    Assert.True(d.Get<Button>("btnStart").Visible);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }
    }
}
