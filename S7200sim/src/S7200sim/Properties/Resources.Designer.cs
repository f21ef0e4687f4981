namespace S7200sim.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("S7200sim.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap delete {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Export {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Export")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Run {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Run")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Stop {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Stop")));
            }
        }
    }
}
