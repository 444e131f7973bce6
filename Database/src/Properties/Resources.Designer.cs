namespace Database.Properties {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Database.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string keyboard_locales {
            get {
                return ResourceManager.GetString("keyboard_locales", resourceCulture);
            }
        }
        
        internal static string locales {
            get {
                return ResourceManager.GetString("locales", resourceCulture);
            }
        }
        
        internal static string regs {
            get {
                return ResourceManager.GetString("regs", resourceCulture);
            }
        }
        
        internal static string screensavers {
            get {
                return ResourceManager.GetString("screensavers", resourceCulture);
            }
        }
        
        internal static string servicesHome {
            get {
                return ResourceManager.GetString("servicesHome", resourceCulture);
            }
        }
        
        internal static string servicesPro {
            get {
                return ResourceManager.GetString("servicesPro", resourceCulture);
            }
        }
        
        internal static string tapicodes {
            get {
                return ResourceManager.GetString("tapicodes", resourceCulture);
            }
        }
        
        internal static string timezones {
            get {
                return ResourceManager.GetString("timezones", resourceCulture);
            }
        }
        
        internal static string wallpapers {
            get {
                return ResourceManager.GetString("wallpapers", resourceCulture);
            }
        }
        
        internal static string winlanguages {
            get {
                return ResourceManager.GetString("winlanguages", resourceCulture);
            }
        }
        
        internal static string winLanguagesAdditional {
            get {
                return ResourceManager.GetString("winLanguagesAdditional", resourceCulture);
            }
        }
    }
}
