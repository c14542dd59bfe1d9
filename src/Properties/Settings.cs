namespace changesize.Properties {
    
    
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Form1 changes profiles and recentProfile in place. Assigning each collection to itself
        /// marks it as changed, so every settings provider writes it on Save.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            this.profiles = this.profiles;
            this.recentProfile = this.recentProfile;
        }
    }
}
