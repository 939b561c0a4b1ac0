namespace NorvaZa.Properties {
    
    
    internal sealed partial class Settings {
    }
}
