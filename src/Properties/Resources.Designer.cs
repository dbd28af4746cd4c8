//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx: the phrase files and their schema, the
// embedded archive and the window icon.
//------------------------------------------------------------------------------

namespace setup.Properties {
    using System;
    
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("setup.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string lang_english_xml {
            get {
                return ResourceManager.GetString("lang_english_xml");
            }
        }
        
        internal static string lang_russian_xml {
            get {
                return ResourceManager.GetString("lang_russian_xml");
            }
        }
        
        internal static string lang_xsd {
            get {
                return ResourceManager.GetString("lang_xsd");
            }
        }
        
        internal static System.Drawing.Icon MainIcon {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("MainIcon")));
            }
        }
        
        internal static byte[] setup_tc {
            get {
                return ((byte[])(ResourceManager.GetObject("setup_tc")));
            }
        }
    }
}
