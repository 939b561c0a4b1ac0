namespace Lanbelor.Communications.Modbus.Properties {
    
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono writes a user setting that still holds its default value as empty: each one is set
        /// to its own value first, so that all of them are saved as they stand.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                if (property.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null) {
                    this[property.Name] = this[property.Name];
                }
            }
            base.Save();
        }
    }
}
