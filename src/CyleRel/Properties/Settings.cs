namespace CyleRel.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono's settings provider writes a setting that was never assigned as an empty value, so
        /// after one Save every untouched setting would read back empty. Assigning each value to
        /// itself first makes Save write what the program reads.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
