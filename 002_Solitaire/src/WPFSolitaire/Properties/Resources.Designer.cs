namespace WPFSolitaire.Properties {
    
    
    /// <summary>
    /// The strongly typed resources of Resources.resx: the shuffle sound and two bitmaps.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("WPFSolitaire.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream shuffle_cards {
            get {
                return ResourceManager.GetStream("shuffle_cards");
            }
        }
        
        internal static global::System.Drawing.Bitmap DefaultBackground {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DefaultBackground")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Happy {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Happy")));
            }
        }
    }
}
