using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ManagedDirectDrawTest.Properties {
    internal class Resources {
        private static ResourceManager _resMgr;
        private static System.Globalization.CultureInfo _resCulture;

        internal Resources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if ((_resMgr == null)) {
                    _resMgr = new ResourceManager("ManagedDirectDrawTest.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resMgr;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return _resCulture;
            }
            set {
                _resCulture = value;
            }
        }
    }
}
