namespace MelvoRix.Properties {

    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("MelvoRix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap atualizar {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("atualizar");
            }
        }
    }
}
