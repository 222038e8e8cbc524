/*
 * Holds the user-scoped settings through ApplicationSettingsBase. One synchronized instance,
 * exposed as Default, backs typed properties that read and write the base indexer by name. Save
 * pushes every value through the indexer before the base class persists them. The default of
 * dynamicData is a JSON document with a calibrations list and a profiles list.
 */
using System;
using System.Configuration;

namespace tgui.Properties
{
    /// <summary>
    /// The user's stored settings. dynamicData holds the headmount lens presets ("calibrations")
    /// and the app profiles ("profiles") that the wizard and the headmount lists read.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its indexer can be used from several threads. Every
        /// caller shares this one object through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Every value is set before saving: Mono writes a setting still at its default as empty.
        /// </summary>
        public override void Save()
        {
            // Properties lists each setting this class declares, so a new property with a
            // UserScopedSetting attribute is covered without changing this loop.
            foreach (SettingsProperty property in Properties)
            {
                // Reading then writing the same name loads the value, or its default when nothing
                // was stored, and marks it as assigned.
                this[property.Name] = this[property.Name];
            }
            // Runs after the loop so the base class writes the values just assigned.
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string configFile { get { return (string)this["configFile"]; } set { this["configFile"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string latestVersion { get { return (string)this["latestVersion"]; } set { this["latestVersion"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string validated { get { return (string)this["validated"]; } set { this["validated"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string license { get { return (string)this["license"]; } set { this["license"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string id { get { return (string)this["id"]; } set { this["id"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string steamVRFolder { get { return (string)this["steamVRFolder"]; } set { this["steamVRFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string onceFlags { get { return (string)this["onceFlags"]; } set { this["onceFlags"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string updateDetailsFlag { get { return (string)this["updateDetailsFlag"]; } set { this["updateDetailsFlag"] = value; } }

        /// <summary>
        /// The default text is converted to DateTime on first read, so it must stay in a form the
        /// setting's converter accepts.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("2000-01-01")]
        public DateTime validationDate { get { return (DateTime)this["validationDate"]; } set { this["validationDate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("2000-01-01")]
        public DateTime lastCheck { get { return (DateTime)this["lastCheck"]; } set { this["lastCheck"] = value; } }

        /// <summary>
        /// Integer counters read 0 until a value is stored.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int validationAttempts { get { return (int)this["validationAttempts"]; } set { this["validationAttempts"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int welcomeMessage { get { return (int)this["welcomeMessage"]; } set { this["welcomeMessage"] = value; } }

        /// <summary>
        /// Each calibration carries a name, an absValues flag and thirteen numbers. Cardboard_5in,
        /// with absValues false, uses values up to 1800000, while the two entries with true stay at
        /// or below 2000. Each profile pairs a name with a sensor key and a video key. Readers must
        /// parse this text as JSON.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(@"{
""calibrations"": [
 {""name"": ""Custom_Any"", ""absValues"": true, ""scaleX"": 2000, ""scaleY"": 2000, ""scaleInX"": 1000, ""scaleInY"": 1000, ""screenCenterX"": 500, ""screenCenterY"": 500, ""lensCenterX"": 500, ""lensCenterY"": 500, ""warpX"": 1000, ""warpY"": 220, ""warpZ"": 240, ""warpW"": 0, ""chroma"": 0},
 {""name"": ""Cardboard_5in"", ""absValues"": false, ""scaleX"": 1800000, ""scaleY"": 1800000, ""scaleInX"": 1000000, ""scaleInY"": 1000000, ""screenCenterX"": 500000, ""screenCenterY"": 500000, ""lensCenterX"": 500000, ""lensCenterY"": 500000, ""warpX"": 1000000, ""warpY"": 220000, ""warpZ"": 240000, ""warpW"": 0, ""chroma"": 0},
 {""name"": ""Cardboard_6in"", ""absValues"": true, ""scaleX"": 1000, ""scaleY"": 1000, ""scaleInX"": 1000, ""scaleInY"": 1000, ""screenCenterX"": 500, ""screenCenterY"": 500, ""lensCenterX"": 500, ""lensCenterY"": 500, ""warpX"": 1000, ""warpY"": 1000, ""warpZ"": 1000, ""warpW"": 1000, ""chroma"": 1000}
],
""profiles"": [
 {""name"": ""Desktop"", ""sensor"": ""mouse"", ""video"": ""c_bitmap""},
 {""name"": ""Game"", ""sensor"": ""freetrack_a"", ""video"": ""d_bitmap""}
]
}")]
        public string dynamicData { get { return (string)this["dynamicData"]; } set { this["dynamicData"] = value; } }
    }
}
