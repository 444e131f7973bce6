namespace EvdaDex.SetStudioEngineApplication.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EvdaDex.SetStudioEngineApplication.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap MiniEngine {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MiniEngine")));
            }
        }
        
        internal static System.Drawing.Bitmap SS_Engine_Main_Background {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SS_Engine_Main_Background")));
            }
        }
        
        internal static System.Drawing.Bitmap SS_Engine_Main_Background_Clean {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SS_Engine_Main_Background_Clean")));
            }
        }
    }
}
