namespace Velmevan.Properties {


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Velmevan.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap nastavi {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("nastavi")));
            }
        }

        internal static System.Drawing.Bitmap odustani1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("odustani1")));
            }
        }
    }
}
