namespace _24uploader.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("_24uploader.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap flag_cze {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("flag_cze", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap flag_deu {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("flag_deu", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Icon ico24cz {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("ico24cz", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap logo1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logo1", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap nahravac {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nahravac", resourceCulture)));
            }
        }
        
        internal static string serverUrl {
            get {
                return ResourceManager.GetString("serverUrl", resourceCulture);
            }
        }
        
        internal static string sul {
            get {
                return ResourceManager.GetString("sul", resourceCulture);
            }
        }
    }
}
