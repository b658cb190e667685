using System.Configuration;
using System.Windows.Forms;

namespace Melvatia.Descrambler.Properties
{
    /// <summary>
    /// The user's settings and search history, kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        public AutoCompleteStringCollection AlphabetsHistory
        {
            get { return this.GetHistory("AlphabetsHistory"); }
        }

        [UserScopedSetting]
        public AutoCompleteStringCollection RegularExpressionPatternHistory
        {
            get { return this.GetHistory("RegularExpressionPatternHistory"); }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int HistorySize
        {
            get { return (int)this["HistorySize"]; }
            set { this["HistorySize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SaveHistory
        {
            get { return (bool)this["SaveHistory"]; }
            set { this["SaveHistory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool CacheEnabled
        {
            get { return (bool)this["CacheEnabled"]; }
            set { this["CacheEnabled"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int UnfilteredCacheCount
        {
            get { return (int)this["UnfilteredCacheCount"]; }
            set { this["UnfilteredCacheCount"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int FilteredCacheCount
        {
            get { return (int)this["FilteredCacheCount"]; }
            set { this["FilteredCacheCount"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Word")]
        public string MatchesSortByColumn
        {
            get { return (string)this["MatchesSortByColumn"]; }
            set { this["MatchesSortByColumn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Ascending")]
        public SortOrder MatchesSortOrder
        {
            get { return (SortOrder)this["MatchesSortOrder"]; }
            set { this["MatchesSortOrder"] = value; }
        }

        /// <summary>
        /// Saves every setting. Mono writes a setting that still holds its default as an empty
        /// value, which reads back as a value of its own, so each one is set before saving.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in this.Properties)
            {
                this[property.Name] = this[property.Name];
            }

            base.Save();
        }

        /// <summary>
        /// A history with no saved value reads as null; it starts empty instead.
        /// </summary>
        private AutoCompleteStringCollection GetHistory(string name)
        {
            if (this[name] == null)
            {
                this[name] = new AutoCompleteStringCollection();
            }

            return (AutoCompleteStringCollection)this[name];
        }
    }
}
