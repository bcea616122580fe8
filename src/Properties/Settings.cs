/*
 * Holds the add-in's on/off options as per-user boolean settings. They are reached through one
 * shared Default instance, which Ribbon reads with GetPressed and writes with OnCheck. The
 * Chandassu tests show what some of them change: chkPadantyaGuru lets a short last syllable count
 * as long, and chkKramaSankye names an unnamed pattern by its number. Every property reads and
 * writes the base indexer under its own name, so that name is also a ribbon check box id.
 */
namespace ವ್ಯಾಕರಣ.Properties
{
    /// <summary>
    /// The add-in's user settings, set from the ribbon's check boxes and kept with Save().
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so that reads and writes through it are locked. All
        /// callers share it, so a box ticked on the ribbon is what the metre code reads next.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// A user-scoped setting is stored per user, and Save writes it to that user's config.
        /// Until a value is saved, the DefaultSettingValue "False" is what the getter returns.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkSanskrit
        {
            // The indexer returns object, so the cast needs the stored value to be a bool. The key
            // must match the property name, because Ribbon looks settings up by control id;
            // renaming one without the other breaks the lookup.
            get { return ((bool)(this["chkSanskrit"])); }
            set { this["chkSanskrit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddSandhi
        {
            get { return ((bool)(this["AddSandhi"])); }
            set { this["AddSandhi"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkChandassuMain
        {
            get { return ((bool)(this["chkChandassuMain"])); }
            set { this["chkChandassuMain"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkShitilaDwitva
        {
            get { return ((bool)(this["chkShitilaDwitva"])); }
            set { this["chkShitilaDwitva"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkPoorvaDwitva
        {
            get { return ((bool)(this["chkPoorvaDwitva"])); }
            set { this["chkPoorvaDwitva"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkKramaSankye
        {
            get { return ((bool)(this["chkKramaSankye"])); }
            set { this["chkKramaSankye"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkPadantyaGuru
        {
            get { return ((bool)(this["chkPadantyaGuru"])); }
            set { this["chkPadantyaGuru"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkPadaToPadayugma
        {
            get { return ((bool)(this["chkPadaToPadayugma"])); }
            set { this["chkPadaToPadayugma"] = value; }
        }
    }
}
