namespace TelraTia.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TelraTia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string strAbout {
            get {
                return ResourceManager.GetString("strAbout", resourceCulture);
            }
        }
        
        public static string strAccessPassword {
            get {
                return ResourceManager.GetString("strAccessPassword", resourceCulture);
            }
        }
        
        public static string strAccessPasswordDescription {
            get {
                return ResourceManager.GetString("strAccessPasswordDescription", resourceCulture);
            }
        }
        
        public static string strAdvanced {
            get {
                return ResourceManager.GetString("strAdvanced", resourceCulture);
            }
        }
        
        public static string strAppName {
            get {
                return ResourceManager.GetString("strAppName", resourceCulture);
            }
        }
        
        public static string strBehavior {
            get {
                return ResourceManager.GetString("strBehavior", resourceCulture);
            }
        }
        
        public static string strCancelButton {
            get {
                return ResourceManager.GetString("strCancelButton", resourceCulture);
            }
        }
        
        public static string strChangePassButton {
            get {
                return ResourceManager.GetString("strChangePassButton", resourceCulture);
            }
        }
        
        public static string strCheckUpdatesButton {
            get {
                return ResourceManager.GetString("strCheckUpdatesButton", resourceCulture);
            }
        }
        
        public static string strEnableBetaUpdates {
            get {
                return ResourceManager.GetString("strEnableBetaUpdates", resourceCulture);
            }
        }
        
        public static string strEnablePasswordChange {
            get {
                return ResourceManager.GetString("strEnablePasswordChange", resourceCulture);
            }
        }
        
        public static string strEnableRemoteAccessToggle {
            get {
                return ResourceManager.GetString("strEnableRemoteAccessToggle", resourceCulture);
            }
        }
        
        public static string strEnableUpdatesOpt {
            get {
                return ResourceManager.GetString("strEnableUpdatesOpt", resourceCulture);
            }
        }
        
        public static string strGeneral {
            get {
                return ResourceManager.GetString("strGeneral", resourceCulture);
            }
        }
        
        public static string strHardwareAccelearation {
            get {
                return ResourceManager.GetString("strHardwareAccelearation", resourceCulture);
            }
        }
        
        public static string strHelpTabItem {
            get {
                return ResourceManager.GetString("strHelpTabItem", resourceCulture);
            }
        }
        
        public static string strHostSide {
            get {
                return ResourceManager.GetString("strHostSide", resourceCulture);
            }
        }
        
        public static string strIdleTimer {
            get {
                return ResourceManager.GetString("strIdleTimer", resourceCulture);
            }
        }
        
        public static string strInputPriority {
            get {
                return ResourceManager.GetString("strInputPriority", resourceCulture);
            }
        }
        
        public static string strJoinSide {
            get {
                return ResourceManager.GetString("strJoinSide", resourceCulture);
            }
        }
        
        public static string strLanguageDutchOpt {
            get {
                return ResourceManager.GetString("strLanguageDutchOpt", resourceCulture);
            }
        }
        
        public static string strLanguageEnglishOpt {
            get {
                return ResourceManager.GetString("strLanguageEnglishOpt", resourceCulture);
            }
        }
        
        public static string strLanguageFrenchOpt {
            get {
                return ResourceManager.GetString("strLanguageFrenchOpt", resourceCulture);
            }
        }
        
        public static string strLanguageGermanOpt {
            get {
                return ResourceManager.GetString("strLanguageGermanOpt", resourceCulture);
            }
        }
        
        public static string strLanguageMenuOpt {
            get {
                return ResourceManager.GetString("strLanguageMenuOpt", resourceCulture);
            }
        }
        
        public static string strLanguagePortugueseOpt {
            get {
                return ResourceManager.GetString("strLanguagePortugueseOpt", resourceCulture);
            }
        }
        
        public static string strLanguageSpanishOpt {
            get {
                return ResourceManager.GetString("strLanguageSpanishOpt", resourceCulture);
            }
        }
        
        public static string strLanguageTitile {
            get {
                return ResourceManager.GetString("strLanguageTitile", resourceCulture);
            }
        }
        
        public static string strLockScreen {
            get {
                return ResourceManager.GetString("strLockScreen", resourceCulture);
            }
        }
        
        public static string strMinutes {
            get {
                return ResourceManager.GetString("strMinutes", resourceCulture);
            }
        }
        
        public static string strNotifWindow {
            get {
                return ResourceManager.GetString("strNotifWindow", resourceCulture);
            }
        }
        
        public static string strOnlineStatus {
            get {
                return ResourceManager.GetString("strOnlineStatus", resourceCulture);
            }
        }
        
        public static string strOptionsTabItem {
            get {
                return ResourceManager.GetString("strOptionsTabItem", resourceCulture);
            }
        }
        
        public static string strOverviewTabItem {
            get {
                return ResourceManager.GetString("strOverviewTabItem", resourceCulture);
            }
        }
        
        public static string strPassword {
            get {
                return ResourceManager.GetString("strPassword", resourceCulture);
            }
        }
        
        public static string strPerformance {
            get {
                return ResourceManager.GetString("strPerformance", resourceCulture);
            }
        }
        
        public static string strProxy {
            get {
                return ResourceManager.GetString("strProxy", resourceCulture);
            }
        }
        
        public static string strProxyServerAddressAndPort {
            get {
                return ResourceManager.GetString("strProxyServerAddressAndPort", resourceCulture);
            }
        }
        
        public static string strProxySettings {
            get {
                return ResourceManager.GetString("strProxySettings", resourceCulture);
            }
        }
        
        public static string strProxyType {
            get {
                return ResourceManager.GetString("strProxyType", resourceCulture);
            }
        }
        
        public static string strRemoteAccess {
            get {
                return ResourceManager.GetString("strRemoteAccess", resourceCulture);
            }
        }
        
        public static string strRemoteAccessDescription {
            get {
                return ResourceManager.GetString("strRemoteAccessDescription", resourceCulture);
            }
        }
        
        public static string strSaveButton {
            get {
                return ResourceManager.GetString("strSaveButton", resourceCulture);
            }
        }
        
        public static string strSecurity {
            get {
                return ResourceManager.GetString("strSecurity", resourceCulture);
            }
        }
        
        public static string strSecuritySettingsTitle {
            get {
                return ResourceManager.GetString("strSecuritySettingsTitle", resourceCulture);
            }
        }
        
        public static string strSettingsAndSecurity {
            get {
                return ResourceManager.GetString("strSettingsAndSecurity", resourceCulture);
            }
        }
        
        public static string strSettingsAndSecurityDescription {
            get {
                return ResourceManager.GetString("strSettingsAndSecurityDescription", resourceCulture);
            }
        }
        
        public static string strSettingsButton {
            get {
                return ResourceManager.GetString("strSettingsButton", resourceCulture);
            }
        }
        
        public static string strSettingsTitle {
            get {
                return ResourceManager.GetString("strSettingsTitle", resourceCulture);
            }
        }
        
        public static string strShowIconByClock {
            get {
                return ResourceManager.GetString("strShowIconByClock", resourceCulture);
            }
        }
        
        public static string strSoftwareUpdatesTitle {
            get {
                return ResourceManager.GetString("strSoftwareUpdatesTitle", resourceCulture);
            }
        }
        
        public static string strTurnOffButton {
            get {
                return ResourceManager.GetString("strTurnOffButton", resourceCulture);
            }
        }
        
        public static string strTurnOnButton {
            get {
                return ResourceManager.GetString("strTurnOnButton", resourceCulture);
            }
        }
        
        public static string strUpdate {
            get {
                return ResourceManager.GetString("strUpdate", resourceCulture);
            }
        }
        
        public static string strUsername {
            get {
                return ResourceManager.GetString("strUsername", resourceCulture);
            }
        }
        
        public static string strVersionTitle {
            get {
                return ResourceManager.GetString("strVersionTitle", resourceCulture);
            }
        }
        
        public static string strWallpaperUIEffects {
            get {
                return ResourceManager.GetString("strWallpaperUIEffects", resourceCulture);
            }
        }
        
        public static string strWarningMessage {
            get {
                return ResourceManager.GetString("strWarningMessage", resourceCulture);
            }
        }
        
        public static string strWarningMessageTitle {
            get {
                return ResourceManager.GetString("strWarningMessageTitle", resourceCulture);
            }
        }
    }
}
