/*
 * Exposes one application-scoped boolean setting, SuperUser, read and written through the settings
 * base under that key and defaulting to false.
 */
using System.Configuration;
using System.Windows.Forms;

namespace DradeVik
{
    internal class DradeVikCustomAppSettings : ApplicationSettingsBase
    {
        [ApplicationScopedSetting()]
        [DefaultSettingValue("False")]
        public bool SuperUser
        {
            get
            {
                return (((bool)(this["SuperUser"])));
            }
            set
            {
                this["SuperUser"] = value;
            }
        }

    }
}
