/*
 * Four user-scoped values live in the application settings store; each property reads and writes
 * its key through the base indexer, and the default shown applies until a value is saved.
 */
using System.Configuration;

namespace FenneRix.Properties
{
    /// <summary>
    /// The choices kept between runs, saved per user when the main window closes.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so its members lock on use from any thread.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string COMport
        {
            get { return (string)this["COMport"]; }
            set { this["COMport"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("METRIC")]
        public string UNIT
        {
            get { return (string)this["UNIT"]; }
            set { this["UNIT"] = value; }
        }

        /// <summary>
        /// Kept as a string, so the default is the text "4", not a number.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("4")]
        public string Cylinders
        {
            get { return (string)this["Cylinders"]; }
            set { this["Cylinders"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool FuelScaling
        {
            get { return (bool)this["FuelScaling"]; }
            set { this["FuelScaling"] = value; }
        }
    }
}
