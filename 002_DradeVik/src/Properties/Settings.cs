using System.Configuration;

namespace DradeVik.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes every setting on Save, and one that was never read or set
        /// goes out empty (a host name of "" at the next start): each is set to its own value first,
        /// so all of them are saved with their values.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
