namespace Lanrera.iCE {
    /// <summary>
    ///A strongly-typed resource class for looking up app strings.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResource {
        #region resource members

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        #endregion

        internal AppResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Lanrera.iCE.AppResource", typeof(AppResource).Assembly);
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

        internal static string AmznAssociateTag {
            get {
                return ResourceManager.GetString("AmznAssociateTag", resourceCulture);
            }
        }

        internal static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        internal static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        internal static string FbAppId {
            get {
                return ResourceManager.GetString("FbAppId", resourceCulture);
            }
        }
        
        internal static string LinkBuy {
            get {
                return ResourceManager.GetString("LinkBuy", resourceCulture);
            }
        }
        
        internal static string LinkBuyPremiumVoices {
            get {
                return ResourceManager.GetString("LinkBuyPremiumVoices", resourceCulture);
            }
        }
        
        internal static string LinkBuyTranslateCredits {
            get {
                return ResourceManager.GetString("LinkBuyTranslateCredits", resourceCulture);
            }
        }
        
        internal static string LinkCheckUpdate {
            get {
                return ResourceManager.GetString("LinkCheckUpdate", resourceCulture);
            }
        }
        
        internal static string LinkGuides {
            get {
                return ResourceManager.GetString("LinkGuides", resourceCulture);
            }
        }
        
        internal static string LinkLookupAd {
            get {
                return ResourceManager.GetString("LinkLookupAd", resourceCulture);
            }
        }
        
        internal static string LinkSettingsAd1 {
            get {
                return ResourceManager.GetString("LinkSettingsAd1", resourceCulture);
            }
        }
        
        internal static string LinkSettingsAd2 {
            get {
                return ResourceManager.GetString("LinkSettingsAd2", resourceCulture);
            }
        }
        
        internal static string LinkSettingsHelp {
            get {
                return ResourceManager.GetString("LinkSettingsHelp", resourceCulture);
            }
        }
        
        internal static string LinkSupport {
            get {
                return ResourceManager.GetString("LinkSupport", resourceCulture);
            }
        }
        
        internal static string LinkTranslate {
            get {
                return ResourceManager.GetString("LinkTranslate", resourceCulture);
            }
        }
        
        internal static string LinkWelcome {
            get {
                return ResourceManager.GetString("LinkWelcome", resourceCulture);
            }
        }
        
        internal static string YtPlaylist {
            get {
                return ResourceManager.GetString("YtPlaylist", resourceCulture);
            }
        }
        
        internal static string YtQuickTour {
            get {
                return ResourceManager.GetString("YtQuickTour", resourceCulture);
            }
        }
    }
}
