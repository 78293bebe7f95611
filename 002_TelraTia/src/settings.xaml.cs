/*
 * Shows and edits host settings in a WPF window, keeping two copies of most options: the
 * application's user settings and values under the Server key in the 32-bit registry view of HKLM.
 * The constructor reads the registry first, then loadSettings fills the controls from stored
 * settings, so stored settings win where both set the same control. Saving copies controls into
 * settings and builds one REG ADD argument string per registry value through WriteRegistryKey. It
 * joins those strings into a single command run elevated through cmd.exe, and writes small text
 * files under the common application data folder holding the language and tray icon state. Closing
 * by the window frame asks whether to discard or save, while the Save and Close buttons set _close
 * to skip that prompt.
 */
using Microsoft.Win32;
using TelraTia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TelraTia
{
    /// <summary>
    /// Settings
    /// </summary>
    public partial class Settings : System.Windows.Window {
        /// <summary>
        /// Set by the Save and Close buttons so OnClosing skips its discard-or-save prompt; it
        /// stays false when the window is closed any other way.
        /// </summary>
        private bool _close = false;
        /// <summary>
        /// Backing value of the log level spinner, kept in step with txtNum both by NumValue's
        /// setter and by txtNum_TextChanged, which parses the text back into it.
        /// </summary>
        private int _numValue;
        private int _idleNumValue;
        /// <summary>
        /// Culture chosen in ChangeLanguage; it stays null until the user saves with a language
        /// item selected.
        /// </summary>
        public CultureInfo language;

        public Settings() {
            // The UI culture is set before InitializeComponent so localized resources in the
            // window load in the stored language, e.g. "de".
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(TelraTia.Properties.Settings.Default.storedCulture);
            InitializeComponent();
            txtNum.Text = _numValue.ToString();
            try {
                // Reads the 32-bit registry view, the same view the /reg:32 switch targets when
                // saving. OpenSubKey returns null if the key is absent, which both readers turn
                // into defaults; a value of another type throws on the int cast and is swallowed
                // by the catch below.
                RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                key = key.OpenSubKey("Software\\lannofen\\Server");
                GetRemoveWallpaper(key);
                int num = getLogLevel(key);
                // This text and the wallpaper checkbox are overwritten by loadSettings on the next
                // line.
                this.txtNum.Text = num.ToString();
            } catch (Exception ex) { }
            loadSettings();
        }
        /// <summary>
        /// Copies each stored setting into its control. Setting txtNum.Text raises
        /// txtNum_TextChanged, which parses the stored text into _numValue, so NumValue follows the
        /// saved log level.
        /// </summary>
        private void loadSettings() {
            chkDisableHardwareAccelerationOpt.IsChecked = TelraTia.Properties.Settings.Default.hardwareAcceleration;
            chkDisableWallpaperOpt.IsChecked =  TelraTia.Properties.Settings.Default.wallpaperUIEffects;
            chkDisableNotifWIndowOpt.IsChecked = TelraTia.Properties.Settings.Default.notifWindow;
            chkShowIconByClock.IsChecked = TelraTia.Properties.Settings.Default.showIconByClock;

            bool hostInput = TelraTia.Properties.Settings.Default.hostInputPriority;
            // The two radio buttons are always set as opposites, mirroring the pair of flags
            // setSettingValues stores.
            radioLocalInputPriorityOpt1.IsChecked = hostInput;
            radioLocalInputPriorityOpt2.IsChecked = !hostInput;
            chkBoxEnableUpdates.IsChecked = TelraTia.Properties.Settings.Default.allowAutoUpdate;
            chkEnableBetaUpdates.IsChecked = TelraTia.Properties.Settings.Default.allowBetaUpdate;
            txtNum.Text = TelraTia.Properties.Settings.Default.logLevelNum;
            setStoredCulture();
            chkEnablePasswordChange.IsChecked = TelraTia.Properties.Settings.Default.allowChangePassword;
            chkEnableRemoteAccessToggle.IsChecked = TelraTia.Properties.Settings.Default.enableRemoteAccessToggle;
            chkLockScreenOpt.IsChecked = TelraTia.Properties.Settings.Default.lockScreenOnDisconnect;

            // These combo boxes are restored by their displayed text, while SetProxyType and
            // SetAuthType later read SelectedItem and its Name.
            cbProxyType.Text = TelraTia.Properties.Settings.Default.proxyType;
            txtBoxAddress.Text = TelraTia.Properties.Settings.Default.serverAddress;
            txtBoxPort.Text = TelraTia.Properties.Settings.Default.serverPort;
            txtBoxUsername.Text = TelraTia.Properties.Settings.Default.proxyUsername;
            txtBoxPassword.Text = TelraTia.Properties.Settings.Default.proxyPassword;

            authTypesCombo.Text = TelraTia.Properties.Settings.Default.authType;
        }
        /// <summary>
        /// Maps the stored culture code to the localized display string of the matching language
        /// item, e.g. "fr" to strLanguageFrenchOpt; an unknown code leaves the combo box unchanged.
        /// </summary>
        private void setStoredCulture() {
            String storedculture = TelraTia.Properties.Settings.Default.storedCulture;
            switch (storedculture) {
                case "en":
                    cbLang.Text = TelraTia.Properties.Resources.strLanguageEnglishOpt;
                    break;
                case "es":
                    cbLang.Text = TelraTia.Properties.Resources.strLanguageSpanishOpt;
                    break;
                case "fr":
                    cbLang.Text = TelraTia.Properties.Resources.strLanguageFrenchOpt;
                    break;
                case "nl":
                    cbLang.Text = TelraTia.Properties.Resources.strLanguageDutchOpt;
                    break;
                case "de":
                    cbLang.Text = TelraTia.Properties.Resources.strLanguageGermanOpt;
                    break;
                case "pt":
                    cbLang.Text = TelraTia.Properties.Resources.strLanguagePortugueseOpt;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Setting NumValue also rewrites txtNum, which raises TextChanged and parses the same
        /// number back, so the field and the box agree after each step.
        /// </summary>
        private int NumValue {
            get {
                return this._numValue;
            }
            set {
                this._numValue = value;
                this.txtNum.Text = value.ToString();
            }
        }

        /// <summary>
        /// Returns the LogLevel DWORD, or 0 when the key is null or the value is absent.
        /// </summary>
        private int getLogLevel(RegistryKey regdir) {
            int num = 0;
            if (regdir != null) {
                object value = regdir.GetValue("LogLevel");
                num = (value != null) ? ((int)value) : 0;
            }
            return num;
        }
        /// <summary>
        /// Checks the wallpaper box only when RemoveWallpaper is 1; a missing key or value counts
        /// as 1, so the box starts checked, and any other number unchecks it.
        /// </summary>
        private void GetRemoveWallpaper(RegistryKey regdir) {
            int num = 1;
            if (regdir != null) {
                object value = regdir.GetValue("RemoveWallpaper");
                num = (value != null) ? ((int)value) : 1;
            }
            this.chkDisableWallpaperOpt.IsChecked = (num == 1);
        }

        private void cmdUp_Click(object sender, RoutedEventArgs e) {
            // The arrow buttons step by one through NumValue, stopping here at 9 and in
            // cmdDown_Click at 0, so the text box is rewritten on each step.
            if (NumValue == 9) {
                return;
            }
            NumValue++;
        }

        private void cmdDown_Click(object sender, RoutedEventArgs e) {
            if (NumValue == 0) {
                return;
            }
            NumValue--;
        }

        private void txtNum_TextChanged(object sender, TextChangedEventArgs e) {
            // Guards the case where the handler runs before the txtNum field is assigned.
            if (this.txtNum == null) {
                return;
            }
            // On failure TryParse sets _numValue to 0 and the box is rewritten to "0"; e.g. empty
            // text becomes "0". That write raises this handler again, which then parses cleanly
            // and stops.
            if (!int.TryParse(txtNum.Text, out this._numValue)) {
                txtNum.Text = this._numValue.ToString();
            }
        }
        /// <summary>
        /// Builds the arguments for one REG ADD command without the words REG ADD, e.g.
        /// ("LogLevel", "REG_DWORD", "3") gives HKLM\Software\lannofen\Server /f /v LogLevel /t
        /// REG_DWORD /reg:32 /d "3". /f overwrites without asking and /reg:32 writes the 32-bit
        /// view that the constructor reads.
        /// </summary>
        private string WriteRegistryKey(string registryName, string regType, string dataValue)
        {
            string keyPath = "HKLM\\Software\\lannofen\\Server";
            // Double quotes are stripped so the value cannot end the surrounding /d "..." quote
            // early; null is treated as empty.
            string safeValue = (dataValue ?? "").Replace("\"", "");
            // Each % becomes "^%": the quote closes, cmd reads ^% as a literal percent rather than
            // the start of a variable, and the quote reopens; backslashes just before it are
            // doubled. E.g. 50% becomes 50"^%".
            safeValue = System.Text.RegularExpressions.Regex.Replace(safeValue, "(\\\\*)%", "$1$1\"^%\"");
            // Trailing backslashes are doubled so they do not escape the closing quote appended
            // below, e.g. C:\logs\ becomes C:\logs\\.
            safeValue = System.Text.RegularExpressions.Regex.Replace(safeValue, "(\\\\+)$", "$1$1");
            return keyPath + " /f /v " + registryName + " /t " + regType + " /reg:32 /d \"" + safeValue + "\"";
        }

        /// <summary>
        /// Writes DisconnectAction as 1 when the lock screen box is checked and 0 otherwise,
        /// including its null state.
        /// </summary>
        public string SetValueDisconnectAction()
        {
            string registryName = "DisconnectAction";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (this.chkLockScreenOpt.IsChecked == true)
                {
                    text = this.WriteRegistryKey(registryName, regType, "1");
                }
                else
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// The number comes from NumValue, i.e. whatever txtNum last parsed to.
        /// </summary>
        private string SetLogLevel()
        {
            string registryName = "LogLevel";
            string regType = "REG_DWORD";
            return this.WriteRegistryKey(registryName, regType, this.NumValue.ToString());
        }

        /// <summary>
        /// Inverted mapping: checking the disable hardware acceleration box writes UseMirrorDriver
        /// 0, and leaving it unchecked writes 1.
        /// </summary>
        private string SetUseMirrorDriver()
        {
            string registryName = "UseMirrorDriver";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (this.chkDisableHardwareAccelerationOpt.IsChecked == true)
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
                else
                {
                    text = this.WriteRegistryKey(registryName, regType, "1");
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// Checked writes RemoveWallpaper 1, matching GetRemoveWallpaper, which reads 1 as checked.
        /// </summary>
        private string SetRemoveWallpaper()
        {
            string registryName = "RemoveWallpaper";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (this.chkDisableWallpaperOpt.IsChecked == true)
                {
                    text = this.WriteRegistryKey(registryName, regType, "1");
                }
                else
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// Checked writes DisableNotifWindow 1, unchecked or null writes 0.
        /// </summary>
        private string SetNotifWindow()
        {
            string registryName = "DisableNotifWindow";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (this.chkDisableNotifWIndowOpt.IsChecked == true)
                {
                    text = this.WriteRegistryKey(registryName, regType, "1");
                }
                else
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// Writes 1 when the first radio button is checked and 0 when it is unchecked; a null state
        /// matches neither branch and returns an empty string.
        /// </summary>
        private string SetLocalInputPriority()
        {
            string registryName = "LocalInputPriority";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (this.radioLocalInputPriorityOpt1.IsChecked == false)
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
                else
                {
                    if (this.radioLocalInputPriorityOpt1.IsChecked == true)
                    {
                        text = this.WriteRegistryKey(registryName, regType, "1");
                    }
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// Builds the same DisconnectAction text as SetValueDisconnectAction when the box is
        /// checked or unchecked; a null state returns an empty string instead of 0.
        /// </summary>
        private string SetLockScreen()
        {
            string registryName = "DisconnectAction";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (this.chkLockScreenOpt.IsChecked == false)
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
                else
                {
                    if (this.chkLockScreenOpt.IsChecked == true)
                    {
                        text = this.WriteRegistryKey(registryName, regType, "1");
                    }
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// Maps the selected item's Name to AuthType: access gives 1, accesswin 2, winonly 3. No
        /// selection or any other name returns an empty string.
        /// </summary>
        private string SetAuthType()
        {
            ComboBoxItem comboBoxItem = this.authTypesCombo.SelectedItem as ComboBoxItem;
            if (comboBoxItem == null)
            {
                return "";
            }
            string registryName = "AuthType";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (comboBoxItem.Name.Equals("access"))
                {
                    text = this.WriteRegistryKey(registryName, regType, "1");
                }
                else
                {
                    if (comboBoxItem.Name.Equals("accesswin"))
                    {
                        text = this.WriteRegistryKey(registryName, regType, "2");
                    }
                    else
                    {
                        if (comboBoxItem.Name.Equals("winonly"))
                        {
                            text = this.WriteRegistryKey(registryName, regType, "3");
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// Maps pnone to proxy_type 0, phttps to 1 and psocks5 to 2; no selection or any other name
        /// returns an empty string.
        /// </summary>
        private string SetProxyType()
        {
            ComboBoxItem comboBoxItem = this.cbProxyType.SelectedItem as ComboBoxItem;
            if (comboBoxItem == null)
            {
                return "";
            }
            string registryName = "proxy_type";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                if (comboBoxItem.Name.Equals("pnone"))
                {
                    text = this.WriteRegistryKey(registryName, regType, "0");
                }
                else
                {
                    if (comboBoxItem.Name.Equals("phttps"))
                    {
                        text = this.WriteRegistryKey(registryName, regType, "1");
                    }
                    else
                    {
                        if (comboBoxItem.Name.Equals("psocks5"))
                        {
                            text = this.WriteRegistryKey(registryName, regType, "2");
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// The address is written as REG_SZ text after WriteRegistryKey's quote and percent
        /// handling.
        /// </summary>
        private string SetProxyAddress()
        {
            TextBox textBox = this.txtBoxAddress;
            if (textBox == null)
            {
                return "";
            }
            string registryName = "proxy_address";
            string regType = "REG_SZ";
            string text = "";
            try
            {
                text = this.WriteRegistryKey(registryName, regType, textBox.Text);
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// The port text goes into a REG_DWORD unchanged; no parsing happens in this method.
        /// </summary>
        private string SetProxyPort()
        {
            TextBox textBox = this.txtBoxPort;
            if (textBox == null)
            {
                return "";
            }
            string registryName = "proxy_port";
            string regType = "REG_DWORD";
            string text = "";
            try
            {
                text = this.WriteRegistryKey(registryName, regType, textBox.Text);
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// The username is written as typed into a REG_SZ value.
        /// </summary>
        private string SetProxyUser()
        {
            TextBox textBox = this.txtBoxUsername;
            if (textBox == null)
            {
                return "";
            }
            string registryName = "proxy_user";
            string regType = "REG_SZ";
            string text = "";
            try
            {
                text = this.WriteRegistryKey(registryName, regType, textBox.Text);
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }

        /// <summary>
        /// The password is written as typed into a REG_SZ value, the same way as the username.
        /// </summary>
        private string SetProxyPassword()
        {
            TextBox textBox = this.txtBoxPassword;
            if (textBox == null)
            {
                return "";
            }
            string registryName = "proxy_password";
            string regType = "REG_SZ";
            string text = "";
            try
            {
                text = this.WriteRegistryKey(registryName, regType, textBox.Text);
            }
            catch (NullReferenceException ex)
            {
            }
            return text;
        }
        /// <summary>
        /// Input filter for numeric boxes: marks the event handled when the typed text holds any
        /// non-digit, so WPF does not insert it; e.g. "7" passes, while "-" and "a" are dropped.
        /// </summary>
        private void PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// True only when no character outside 0-9 occurs; an empty string also counts as allowed.
        /// </summary>
        private static bool IsTextAllowed(string text)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]");
            return !regex.IsMatch(text);
        }

        /// <summary>
        /// Collects one REG ADD argument string per value and runs them all in a single elevated
        /// cmd.exe, so the user sees one elevation prompt.
        /// </summary>
        private void SaveRegistryValues()
        {
            List<string> list = new List<string>();
            list.Add(this.SetValueDisconnectAction());
            list.Add(this.SetLogLevel());
            list.Add(this.SetUseMirrorDriver());
            list.Add(this.SetRemoveWallpaper());
            list.Add(this.SetNotifWindow());
            list.Add(this.SetLockScreen());
            list.Add(this.SetLocalInputPriority());
            list.Add(this.SetProxyType());
            list.Add(this.SetProxyAddress());
            list.Add(this.SetProxyPort());
            list.Add(this.SetProxyUser());
            list.Add(this.SetProxyPassword());
            list.Add(this.SetAuthType());
            // The first entry seeds the command and each later one is appended after &, which
            // makes cmd run them one after another. Entries whose text equals the first are
            // skipped, which drops SetLockScreen's repeat of DisconnectAction.
            string cmdLine = "cmd.exe /C REG ADD " + list[0];
            foreach (string regAddArgs in list)
            {
                if (regAddArgs != list[0])
                {
                    cmdLine = cmdLine + " & REG ADD " + regAddArgs;
                }
            }
            // The runas verb works only with UseShellExecute true and asks Windows to elevate; the
            // hidden window keeps the console out of sight.
            var startInfo = new ProcessStartInfo()
            {
                UseShellExecute = true,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                Verb = "runas",
                FileName = "cmd.exe",
                Arguments = cmdLine
            };
            // Start returns without waiting for the REG commands. A Win32Exception, raised for
            // example when the user declines elevation, is swallowed, so no value is written and
            // the method carries on.
            try
            {
                new Process
                {
                    StartInfo = startInfo
                }.Start();
            }
            catch (Win32Exception)
            {
            }
            // With a log level above 0, the log folder is created if needed and opened to local
            // users.
            if (NumValue > 0) {
                String logFolderPath = createFilePath();
                this.GrantAccess(logFolderPath);
            }
        }

        /// <summary>
        /// Adds an allow rule giving the built-in Users group Modify rights; ObjectInherit and
        /// ContainerInherit with NoPropagateInherit make it apply to files and subfolders directly
        /// inside the folder, not deeper. Any failure is ignored.
        /// </summary>
        private void GrantAccess(string fullPath)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(fullPath);
                DirectorySecurity accessControl = directoryInfo.GetAccessControl();
                accessControl.AddAccessRule(new FileSystemAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.Modify, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                directoryInfo.SetAccessControl(accessControl);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Copies control state into the in-memory settings; nothing persists until Save is called.
        /// IsChecked.Value throws if a checkbox is in its null third state.
        /// </summary>
        private void setSettingValues()
        {
            TelraTia.Properties.Settings.Default.hardwareAcceleration = chkDisableHardwareAccelerationOpt.IsChecked.Value;
            TelraTia.Properties.Settings.Default.wallpaperUIEffects = chkDisableWallpaperOpt.IsChecked.Value;
            TelraTia.Properties.Settings.Default.notifWindow = chkDisableNotifWIndowOpt.IsChecked.Value;
            TelraTia.Properties.Settings.Default.showIconByClock = chkShowIconByClock.IsChecked.Value;
            // The two input priority flags are always stored as opposites.
            if (radioLocalInputPriorityOpt1.IsChecked.Value)
            {
                TelraTia.Properties.Settings.Default.hostInputPriority = true;
                TelraTia.Properties.Settings.Default.joinInputPriority = false;
            }
            else
            {
                TelraTia.Properties.Settings.Default.hostInputPriority = false;
                TelraTia.Properties.Settings.Default.joinInputPriority = true;
            }
            TelraTia.Properties.Settings.Default.allowAutoUpdate = chkBoxEnableUpdates.IsChecked.Value;
            TelraTia.Properties.Settings.Default.allowBetaUpdate = chkEnableBetaUpdates.IsChecked.Value;
            // The log level is kept as the box's text, which loadSettings later restores into
            // txtNum.
            TelraTia.Properties.Settings.Default.logLevelNum = txtNum.Text;
            TelraTia.Properties.Settings.Default.allowChangePassword = chkEnablePasswordChange.IsChecked.Value;
            TelraTia.Properties.Settings.Default.enableRemoteAccessToggle = chkEnableRemoteAccessToggle.IsChecked.Value;
            TelraTia.Properties.Settings.Default.lockScreenOnDisconnect = chkLockScreenOpt.IsChecked.Value;

            TelraTia.Properties.Settings.Default.proxyType = cbProxyType.Text;
            TelraTia.Properties.Settings.Default.serverAddress = txtBoxAddress.Text;
            TelraTia.Properties.Settings.Default.serverPort = txtBoxPort.Text;
            TelraTia.Properties.Settings.Default.proxyUsername = txtBoxUsername.Text;
            TelraTia.Properties.Settings.Default.proxyPassword = txtBoxPassword.Text;

            TelraTia.Properties.Settings.Default.authType = authTypesCombo.Text;
        }
        /// <summary>
        /// Settings are set and saved before the registry write, the tray application's settings
        /// get the icon flag, and the icon file is written. The thread then sleeps five seconds
        /// before VncCommands.ReloadVncRegistry; this blocks the UI and is the only delay between
        /// the unawaited REG process and the reload. storedCulture from ChangeLanguage is persisted
        /// by the two Save calls here.
        /// </summary>
        private void SaveChanges()
        {
            setSettingValues();
            TelraTia.Properties.Settings.Default.Save();
            SaveRegistryValues();
            bool isVisible = TelraTia.Properties.Settings.Default.showIconByClock;

            // Set the item in the lannofentray
            LannoFen_Host_Tray.Properties.Settings.Default.showIcon = isVisible;
            LannoFen_Host_Tray.Properties.Settings.Default.Save();

            GenerateIconStateFile(isVisible);

            System.Threading.Thread.Sleep(5000);
            VncCommands.ReloadVncRegistry();
        }
        /// <summary>
        /// Reload replaces in-memory settings with the last saved ones, undoing unsaved changes
        /// from setSettingValues or ChangeLanguage.
        /// </summary>
        private void discardChanges()
        {
            TelraTia.Properties.Settings.Default.Reload();
        }
        /// <summary>
        /// Uses the selected item's Name as the culture name, so each language item's Name must be
        /// a valid culture code such as "nl". The choice is stored in memory for this app and the
        /// tray app, written to lang.txt at once, and persisted only when SaveChanges runs
        /// afterward, as button_Save_Click does.
        /// </summary>
        private void ChangeLanguage()
        {
            ComboBoxItem comboBoxItem = this.cbLang.SelectedItem as ComboBoxItem;
            if (comboBoxItem == null)
            {
                return;
            }
            string name = comboBoxItem.Name;
            this.language = Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
            TelraTia.Properties.Settings.Default.storedCulture = name;
            LannoFen_Host_Tray.Properties.Settings.Default.storedCulture = name;
            GenerateLangFile(name);
        }
        /// <summary>
        /// The folder is CommonApplicationData\LannoFenWindow; GetDirectoryName strips the last
        /// part and re-appending it rebuilds the same path.
        /// </summary>
        private String createFilePath()
        {
            String logFolderPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "LannoFenWindow");
            if (!Directory.Exists(logFolderPath))
            {
                Directory.CreateDirectory(logFolderPath);
            }
            return Path.GetDirectoryName(logFolderPath) + "\\LannoFenWindow";
        }
        /// <summary>
        /// Same pattern for the LannoFen folder, returning the path of the named file inside it,
        /// e.g. for "lang.txt".
        /// </summary>
        private String getFilePath(String filePath)
        {
            String logFolderPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "LannoFen");
            if (!Directory.Exists(logFolderPath))
            {
                Directory.CreateDirectory(logFolderPath);
            }
            return Path.GetDirectoryName(logFolderPath) + "\\LannoFen\\" + filePath;
        }

        /// <summary>
        /// Replaces lang.txt with the culture code. UTF8Encoding(true) only affects GetPreamble;
        /// GetBytes adds no byte order mark, so the file holds just the code, e.g. "es". Errors go
        /// to the console and are otherwise ignored.
        /// </summary>
        private void GenerateLangFile(String lang)
        {
            String path = getFilePath("lang.txt");
            try
            {
                // Delete current file.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                using (FileStream fs = File.Create(path))
                {
                    var encoding = new System.Text.UTF8Encoding(true);
                    byte[] content = encoding.GetBytes(lang);
                    fs.Write(content, 0, content.Length);
                    fs.Close();
                }
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.ToString());
            }
        }

        /// <summary>
        /// Same delete-and-recreate as GenerateLangFile; bool.ToString writes "True" or "False".
        /// </summary>
        private void GenerateIconStateFile(bool isVisible)
        {
            String path = getFilePath("icon.txt");
            try
            {
                // Delete current file.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                using (FileStream fs = File.Create(path))
                {
                    var encoding = new System.Text.UTF8Encoding(true);
                    byte[] content = encoding.GetBytes(isVisible.ToString());
                    fs.Write(content, 0, content.Length);
                    fs.Close();
                }
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.ToString());
            }
        }
        /// <summary>
        /// ChangeLanguage runs first so its storedCulture values are included in the saves inside
        /// SaveChanges; _close is set before Close so OnClosing does not prompt.
        /// </summary>
        private void button_Save_Click(object sender, RoutedEventArgs e)
        {
            ChangeLanguage();
            SaveChanges();
            this._close = true;
            base.Close();
        }
        /// <summary>
        /// Discards unsaved edits and closes without the prompt.
        /// </summary>
        private void button_Close_Click(object sender, RoutedEventArgs e)
        {
            discardChanges();
            this._close = true;
            base.Close();
        }

        /// <summary>
        /// When closed any other way the user is asked: Yes discards and No saves. Closing is never
        /// cancelled, and this path does not call ChangeLanguage, so a new language selection is
        /// not applied.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this._close)
            {
                base.OnClosing(e);
                return;
            }
            MessageBoxResult messageBoxResult = MessageBox.Show(TelraTia.Properties.Resources.strWarningMessage, TelraTia.Properties.Resources.strWarningMessageTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                discardChanges();
            }
            else
            {
                SaveChanges();
            }
            base.OnClosing(e);
        }
    }
}
