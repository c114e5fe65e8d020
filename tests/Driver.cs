using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FenneRix.Tests
{
    /// <summary>
    /// Opens the main window as Program does, from default settings or the ones a test presets,
    /// and reaches its private controls and handlers.
    /// </summary>
    sealed class Driver : IDisposable
    {
        public const string Line = "0104,5,2400,35,1013,20.5,4.2,85.0,3.1,10.57,45.0,13.8";

        public static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(frmMain).Assembly
            .GetType("FenneRix.Properties.Settings").GetProperty("Default").GetValue(null);

        public readonly frmMain Form;

        public Driver(Action<ApplicationSettingsBase> preset = null)
        {
            Settings.Reset();
            preset?.Invoke(Settings);
            Form = new frmMain();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string sField)
        {
            return (T)typeof(frmMain).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string sControl)
        {
            return Get<Control>(sControl).Text;
        }

        public void Call(string sHandler, params object[] args)
        {
            typeof(frmMain).GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        /// <summary>
        /// Types a line into the box and presses OK.
        /// </summary>
        public void Show(string sLine)
        {
            Get<TextBox>("txtLine").Text = sLine;
            Get<Button>("btnOK").PerformClick();
        }

        /// <summary>
        /// Once a modal dialog opens, hands it to answer, from a timer that runs inside the
        /// dialog's own loop.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Types a file name into an open or save dialog and accepts it.
        /// </summary>
        public static void Accept(Form dialog, string sFile)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public void Dispose()
        {
            // A recording that a failed test left running would ask at closing, with nobody to answer.
            typeof(frmMain).GetField("mbRecording", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, false);
            Form.Close();
            Form.Dispose();
            Settings.Reset();
        }
    }
}
