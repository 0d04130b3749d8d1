using System.Configuration;

namespace MulticastTV.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider serializes a setting that was never read from a value it has
        /// not loaded (an empty colour or font, a crash for a key), and one that still holds its
        /// default as an empty value. So every value is loaded, and defaults keep their text.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in this.PropertyValues)
            {
                object loaded = value.PropertyValue;
                if (value.UsingDefaultValue)
                    value.SerializedValue = value.Property.DefaultValue;
            }
            base.Save();
        }
    }
}
