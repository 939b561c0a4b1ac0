namespace DradeVik.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DradeVik.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap About_Box_Image {
            get {
                object obj = ResourceManager.GetObject("About_Box_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_dravavex {
            get {
                object obj = ResourceManager.GetObject("bmp_dravavex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bmp_dravavex_small {
            get {
                object obj = ResourceManager.GetObject("bmp_dravavex_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap commserr {
            get {
                object obj = ResourceManager.GetObject("commserr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap commsok {
            get {
                object obj = ResourceManager.GetObject("commsok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DTS305_small {
            get {
                object obj = ResourceManager.GetObject("DTS305_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_Download {
            get {
                object obj = ResourceManager.GetObject("icon_Download", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_DTS_305 {
            get {
                object obj = ResourceManager.GetObject("icon_DTS_305", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_M {
            get {
                object obj = ResourceManager.GetObject("icon_M", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_Lanbelor {
            get {
                object obj = ResourceManager.GetObject("icon_Lanbelor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_Lanbelor_16 {
            get {
                object obj = ResourceManager.GetObject("icon_Lanbelor_16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_Lanbelor_32 {
            get {
                object obj = ResourceManager.GetObject("icon_Lanbelor_32", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon icon_Upload {
            get {
                object obj = ResourceManager.GetObject("icon_Upload", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_Calibrate_Inputs {
            get {
                object obj = ResourceManager.GetObject("img_Calibrate_Inputs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_Calibrate_Outputs {
            get {
                object obj = ResourceManager.GetObject("img_Calibrate_Outputs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_Configure_Inputs {
            get {
                object obj = ResourceManager.GetObject("img_Configure_Inputs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_Configure_Outputs {
            get {
                object obj = ResourceManager.GetObject("img_Configure_Outputs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_Download {
            get {
                object obj = ResourceManager.GetObject("img_Download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_Upload {
            get {
                object obj = ResourceManager.GetObject("img_Upload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LanbelorLogo {
            get {
                object obj = ResourceManager.GetObject("LanbelorLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Spalsh_Screen {
            get {
                object obj = ResourceManager.GetObject("Spalsh_Screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap transparent {
            get {
                object obj = ResourceManager.GetObject("transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Wye3Image {
            get {
                object obj = ResourceManager.GetObject("Wye3Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
