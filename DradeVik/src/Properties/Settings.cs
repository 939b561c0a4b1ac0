using System;
using System.Configuration;
using System.IO;

namespace DradeVik.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// The factory configuration files and templates go by default to folders under the user's
        /// home (a DefaultSettingValue can't name it): ~/DradeVik/FactoryConfigurations/ and
        /// ~/DradeVik/FactoryTemplates/, each base ending in a separator, as the model folder is
        /// appended to it.
        /// </summary>
        public Settings()
        {
            string home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "DradeVik");
            Properties["FactoryMeterConfigFilePathBase"].DefaultValue = Path.Combine(home, "FactoryConfigurations") + Path.DirectorySeparatorChar;
            Properties["FactoryMeterTemplateFilePathBase"].DefaultValue = Path.Combine(home, "FactoryTemplates") + Path.DirectorySeparatorChar;
        }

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
