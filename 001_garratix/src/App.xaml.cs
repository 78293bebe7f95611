/*
 * Starts the deployment tool from its command-line arguments. It either shows a window where a
 * user confirms the computer name, or in silent mode registers the computer straight away.
 * Registration sends the token, deploy id and computer name to a WordPress site over XML-RPC,
 * retrying with other TLS settings after a WebException, and expects a reply of three
 * semicolon-separated fields. Those fields are written to the 32-bit registry view, and the static
 * Completed flag records that the writes finished. Token and DeployId are set at startup and read
 * later by MainWindow, so startup must run first; handled failures on the silent path exit with
 * code 82.
 */
using System.Windows;
using NLog;
using static garratix.MachineInfo;

namespace garratix
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Net;
    using CookComputing.XmlRpc;
    using Microsoft.Win32;
    using WordPressSharp;
    using WordPressSharp.Models;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Set from the first argument at startup; MainWindow reads it when the user confirms.
        /// </summary>
        public static string Token = null;
        public static string DeployId;
        /// <summary>
        /// Becomes true only at the end of SetRegistryKeys, after all five values are written;
        /// DoActions and MainWindow's closing handler use it to tell success from failure.
        /// </summary>
        public static bool Completed = false;
        private static readonly Logger Logger = LogManager.GetLogger("deployment");
        /// <summary>
        /// Set only on the silent paths, from the plain host name or the FQDN, before DoActions
        /// reads it.
        /// </summary>
        private static string _computerName;

        /// <summary>
        /// App opening.
        /// </summary>
        /// <param name="sender">Event handler stuff</param>
        /// <param name="e">Actual event.</param>
        private void app_Startup(object sender, StartupEventArgs e)
        {
            // Token and deploy id are both required; with fewer arguments the app shuts down with
            // code 82 before any window or request.
            if (e.Args.Length < 2)
            {
                this.Shutdown(82);
                return;
            }
            Token = e.Args[0];
            DeployId = e.Args[1];

            // Open as GUI
            if (e.Args.Length == 2)
            {
                Logger.Debug("Starting as GUI Application.");
                var cw = new MainWindow();
                cw.Show();
            }

            // 0 = Token
            // 1 = DeployId
            // 2 = /Silent
            if (e.Args.Length == 3)
            {
                Logger.Debug("Starting Silently.");
                // Only the argument count picks the mode; the text of the third and fourth
                // arguments is never compared, so any value there works. Three arguments use the
                // plain host name.
                _computerName = ComputerName();
                DoActions();
            }

            // 0 = Token
            // 1 = DeployId
            // 2 = /Silent
            // 3 = /FQDN
            if (e.Args.Length == 4)
            {
                Logger.Debug("Starting Silently.");
                // Four arguments send the fully qualified name instead. With more than four
                // arguments none of these branches runs and no request is made.
                _computerName = FQDN();
                DoActions();
            }
        }

        private static void DoActions()
        {
            string token = Token;
            var deployId = DeployId;
            var computerName = _computerName;
            string results = null;

            Logger.Debug("Attempting to create Computer with Name: " + computerName);
            Logger.Debug("\t and DeployID: " + deployId);
            // Only whether a token was given is logged, not its value.
            Logger.Debug("\t and Token: " + (string.IsNullOrEmpty(token) ? "(none)" : "(provided)"));

            try
            {
                // Every failure branch below calls Environment.Exit, so control reaches the result
                // checks only after a request returned.
                results = RequestAddComputer(token, deployId, computerName);
            }
            catch (CookComputing.XmlRpc.XmlRpcFaultException e)
            {
                Logger.Error("Oh no! We failed to create the computer.");
                Logger.Error("Make sure that the computer name does not already exist in your command center:");
                Logger.Error(e.Message);
                Environment.Exit(82);
            }
            catch (System.Net.WebException e)
            {
                // This can happen if TLS 1.1 is not available.
                // Attempt to force TLS 1.1 or greater.
                try
                {
                    // SecurityProtocol is process-wide, so the protocol chosen here stays in force
                    // for any later request in this process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 |
                                                           SecurityProtocolType.Tls12;
                    results = RequestAddComputer(token, deployId, computerName);
                }
                catch (CookComputing.XmlRpc.XmlRpcFaultException ex)
                {
                    Logger.Error("Oh no! We failed to create the computer.");
                    Logger.Error("Make sure that the computer name does not already exist in your command center:");
                    Logger.Error(ex.Message);
                    Environment.Exit(82);
                }
                catch (System.Net.WebException webEx)
                {
                    // If that doesn't work, try TLS 1.2 alone
                    try
                    {
                        // The order on this path is default, then 1.1 or 1.2, then 1.2 alone, the
                        // reverse of MainWindow's retry order.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        results = RequestAddComputer(token, deployId, computerName);
                    }
                    catch (CookComputing.XmlRpc.XmlRpcFaultException ex)
                    {
                        Logger.Error("Oh no! We failed to create the computer.");
                        Logger.Error("Make sure that the computer name does not already exist in your command center:");
                        Logger.Error(ex.Message);
                        Environment.Exit(82);
                    }
                    catch (System.Net.WebException)
                    {
                        // This feels weird, but if both attempts failed, just print the message from the 1.1 test.
                        Logger.Error(webEx.Message + ".\nPlease try again later, or contact customer support.");
                        Environment.Exit(82);
                    }
                    catch (System.Exception bex)
                    {
                        Logger.Error("Oh no! We failed to create computer with error:");
                        Logger.Error(bex.Message);
                        Environment.Exit(82);
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.Error("Oh no! We failed to create computer with error:");
                    Logger.Error(ex.Message);
                    Environment.Exit(82);
                }
            }
            catch (System.Exception e)
            {
                Logger.Error("Oh no! We failed to create computer with error:");
                Logger.Error(e.Message);
                Environment.Exit(82);
            }

            Logger.Debug(results == null ? "No results received." : "Results received.");
            if (results == null)
            {
                Logger.Warn("Results did not come back properly.");
                Environment.Exit(82);
            }

            // The reply must split into exactly three fields: user name, password and
            // comma-separated subscriptions. For example "u1;p1;a,b" gives three, while "u1;p1",
            // or a password containing ';', exits with 82.
            var strArr = results.Split(';');
            if (strArr.Length != 3)
            {
                Logger.Warn("Results were returned as follows: " + results);
                Environment.Exit(82);
            }

            Logger.Debug("Writing registry");
            ProcessResults(strArr);
            // SetRegistryKeys returns without writing when a key cannot be opened or created;
            // Completed then stays false and the process exits with 82.
            if (!Completed)
            {
                Environment.Exit(82);
            }
            Logger.Debug("Exiting application successfully.");
            Environment.Exit(0);
        }

        /// <summary>
        /// Shared by the silent path and MainWindow: builds a Deployment from the three values,
        /// sends it through a client for a fixed site with blog id 1, and returns the reply string.
        /// Exceptions pass to the caller, which handles the TLS retries.
        /// </summary>
        public static string RequestAddComputer(string token, string deployId, string computerName)
        {
            var deploy = new Deployment { DeployId = deployId, Token = token, NiceName = computerName };
            var config = new WordPressSiteConfig { BaseUrl = "https://lannofen.com", BlogId = 1 };
            using (var client = new WordPressClient(config))
            {
                return client.NewComputerDeploy(deploy);
            }
        }
        
        public static void ProcessResults(IList<string> strArr)
        {
        	// Expects at least three entries, in the order user, password, subscriptions.
        	if (strArr[0] != null && strArr[1] != null && strArr[2] != null)
        	{
                SetRegistryKeys(strArr[0], strArr[1], strArr[2]);
        	}
        }

        // username    string      Username for the computer's remote command center account.
        // password    string      Password for the remote command center account.
        // subscriptions  string  Comma-separated list of subscriptions.
        private static void SetRegistryKeys(string user, string pass, string subscriptions)
        {
            // The account value is the user name with a fixed domain suffix.
            var account = user + "@lannofen.com";
            // For example "a,b" becomes ["a","b"], stored below as a multi-string value; an empty
            // string gives one empty entry.
            var subs = subscriptions.Split(',');
            // The 32-bit view is used, so on 64-bit Windows these keys land under the WOW6432Node
            // redirect.
            var hklm32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            var clientKey = hklm32.OpenSubKey(@"SOFTWARE\lannofen\monitor\client", true);

            if (clientKey == null)
            {
                Logger.Info("Registry did not exist. Creating Registry key SOFTWARE\\lannofen\\monitor\\client");
                // CreateSubKey also creates any missing parent keys, so the parent key opened next
                // exists after this step.
                clientKey = hklm32.CreateSubKey(@"SOFTWARE\lannofen\monitor\client");
                if (clientKey == null)
                {
                    Logger.Error("Failed to create lannofen registry key.");
                    return;
                }
            }

            var lannofen = hklm32.OpenSubKey(@"SOFTWARE\lannofen", true);
            if (lannofen == null)
            {
                Logger.Error("Failed to open lannofen registry key. Either it does not exist or we do not have permissions.");
                return;
            }

            // Write the new keys.
            lannofen.SetValue("user_id", user, RegistryValueKind.String);
            // The credentials go on the parent key, while account, name and subscriptions go on
            // the client subkey.
            lannofen.SetValue("user_pass", pass, RegistryValueKind.String);
            clientKey.SetValue("account", account, RegistryValueKind.String);
            clientKey.SetValue("name", user, RegistryValueKind.String);
            clientKey.SetValue("subscriptions", subs, RegistryValueKind.MultiString);
            // Set only after every write above returns; if a SetValue throws, the flag is left
            // unset.
            Completed = true;
            Logger.Debug("Registry key values set successfully.");
        }
    }
}
