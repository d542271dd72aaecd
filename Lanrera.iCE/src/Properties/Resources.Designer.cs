namespace Lanrera.iCE.Properties {
    /// <summary>
    ///A strongly-typed resource class for looking up app images.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        #region resource members

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        #endregion

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Lanrera.iCE.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _216x36_didyou_01 {
            get {
                object obj = ResourceManager.GetObject("_216x36_didyou_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _216x36_didyou_01A {
            get {
                object obj = ResourceManager.GetObject("_216x36_didyou_01A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _216x36_didyou_02 {
            get {
                object obj = ResourceManager.GetObject("_216x36_didyou_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _216x36_didyou_03 {
            get {
                object obj = ResourceManager.GetObject("_216x36_didyou_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _216x36_didyou_04 {
            get {
                object obj = ResourceManager.GetObject("_216x36_didyou_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _300x50_didyou_01 {
            get {
                object obj = ResourceManager.GetObject("_300x50_didyou_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _300x50_didyou_01A {
            get {
                object obj = ResourceManager.GetObject("_300x50_didyou_01A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _300x50_didyou_02 {
            get {
                object obj = ResourceManager.GetObject("_300x50_didyou_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _300x50_didyou_03 {
            get {
                object obj = ResourceManager.GetObject("_300x50_didyou_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _300x50_didyou_04 {
            get {
                object obj = ResourceManager.GetObject("_300x50_didyou_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
