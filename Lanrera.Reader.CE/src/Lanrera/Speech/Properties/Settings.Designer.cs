namespace Lanrera.Speech.Properties {
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SpeechTempFolder {
            get {
                return ((string)(this["SpeechTempFolder"]));
            }
            set {
                this["SpeechTempFolder"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.o" +
            "rg/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <strin" +
            "g>\"ca\"</string>\r\n  <string>\"ca-es\"</string>\r\n  <string>\"da\"</string>\r\n  <string>\"d" +
            "a-dk\"</string>\r\n  <string>\"de\"</string>\r\n  <string>\"de-de\"</string>\r\n  <string>\"en" +
            "\"</string>\r\n  <string>\"en-au\"</string>\r\n  <string>\"en-ca\"</string>\r\n  <string>\"en-gb" +
            "\"</string>\r\n  <string>\"en-in\"</string>\r\n  <string>\"en-us\"</string>\r\n  <string>\"es" +
            "\"</string>\r\n  <string>\"es-es\"</string>\r\n  <string>\"es-mx\"</string>\r\n  <string>\"fi" +
            "\"</string>\r\n  <string>\"fi-fi\"</string>\r\n  <string>\"fr\"</string>\r\n  <string>\"fr-ca" +
            "\"</string>\r\n  <string>\"fr-fr\"</string>\r\n  <string>\"it\"</string>\r\n  <string>\"it-it" +
            "\"</string>\r\n  <string>\"ja\"</string>\r\n  <string>\"ja-jp\"</string>\r\n  <string>\"ko\"<" +
            "/string>\r\n  <string>\"ko-kr\"</string>\r\n  <string>\"nb-no\"</string>\r\n  <string>\"nl\"" +
            "</string>\r\n  <string>\"nl-nl\"</string>\r\n  <string>\"no\"</string>\r\n  <string>\"pl\"</" +
            "string>\r\n  <string>\"pl-pl\"</string>\r\n  <string>\"pt\"</string>\r\n  <string>\"pt-br\"<" +
            "/string>\r\n  <string>\"pt-pt\"</string>\r\n  <string>\"ru\"</string>\r\n  <string>\"ru-ru\"<" +
            "/string>\r\n  <string>\"sv\"</string>\r\n  <string>\"sv-se\"</string>\r\n  <string>\"zh-chs" +
            "\"</string>\r\n  <string>\"zh-cht\"</string>\r\n  <string>\"zh-cn\"</string>\r\n  <string>" +
            "\"zh-hk\"</string>\r\n  <string>\"zh-tw\"</string>\r\n</ArrayOfString>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection LanguagesForSpeech {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["LanguagesForSpeech"]));
            }
            set {
                this["LanguagesForSpeech"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LameFolder {
            get {
                return ((string)(this["LameFolder"]));
            }
            set {
                this["LameFolder"] = value;
            }
        }
    }
}
