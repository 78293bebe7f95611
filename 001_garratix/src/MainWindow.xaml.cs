/*
 * Lets the user confirm or edit the computer name, then registers it through
 * App.RequestAddComputer with the Token and DeployId set at startup, and writes the three-field
 * reply through App.ProcessResults. Request failures open an owned ErrorMessage window and disable
 * the name box and button until that window closes. Closing this window before App.Completed is
 * true asks for confirmation and, if accepted, sets exit code 1602.
 */
using System;
using System.Windows;
using System.Windows.Input;
using CookComputing.XmlRpc;
using WordPressSharp;
using WordPressSharp.Models;

namespace garratix
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            string hostname = MachineInfo.ComputerName();
            // Prefilled with the plain host name, not the FQDN.
            this.ComputerNameInput.Text = hostname;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The controls are disabled only while an error window is open, so clicks on this
            // window then give an audible cue.
            if(!this.ComputerNameInput.IsEnabled || !this.ConfirmButton.IsEnabled)
                System.Media.SystemSounds.Beep.Play();
        }

        private void ConfirmButton_OnClick(object sender, RoutedEventArgs e)
        {
            var token = App.Token;
            var deployId = App.DeployId;
            var computerName = ComputerNameInput.Text;
            string results = null;
            
            try
            {
                results = App.RequestAddComputer(token, deployId, computerName);
            }
            catch (CookComputing.XmlRpc.XmlRpcFaultException ex)
            {
                // The dialog is shown modeless with Show, so this handler returns at once; input
                // stays disabled until the dialog's Closing event fires.
                var err = new ErrorMessage(ex.Message);
                err.Top = 200;
                err.Left = 550;
                err.Owner = this;

                this.ComputerNameInput.IsEnabled = false;
                this.ConfirmButton.IsEnabled = false;

                err.Closing += ErrorDialog_Closing;
                err.Show();

                return;
            }
            catch (System.Net.WebException ex)
            {
                // This can happen if the default protocol is not accepted.
                // Attempt TLS 1.2 first.
                try
                {
                    // The setting is process-wide, so it stays for later clicks; if this attempt
                    // also fails, 1.1 or 1.2 is tried next.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    results = App.RequestAddComputer(token, deployId, computerName);
                }
                catch (CookComputing.XmlRpc.XmlRpcFaultException fault)
                {
                    var err = new ErrorMessage(fault.Message);
                    err.Top = 200;
                    err.Left = 550;
                    err.Owner = this;

                    this.ComputerNameInput.IsEnabled = false;
                    this.ConfirmButton.IsEnabled = false;

                    err.Closing += ErrorDialog_Closing;
                    err.Show();

                    return;
                }
                catch (System.Net.WebException)
                {
                    // If that doesn't work, try TLS 1.1 or greater
                    try
                    {
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 |
                                                               System.Net.SecurityProtocolType.Tls12;
                        // If this third attempt succeeds, execution falls through to the result
                        // checks below.
                        results = App.RequestAddComputer(token, deployId, computerName);
                    }
                    catch (System.Exception exc)
                    {
                        // Any failure of the last attempt, an XML-RPC fault included, gets the
                        // try-again text appended.
                        var err = new ErrorMessage(exc.Message + ".\nPlease try again later, or contact customer support.");
                        err.Top = 200;
                        err.Left = 550;
                        err.Owner = this;

                        this.ComputerNameInput.IsEnabled = false;
                        this.ConfirmButton.IsEnabled = false;

                        err.Closing += ErrorDialog_Closing;
                        err.Show();

                        return;
                    }
                }
                catch (System.Exception exc)
                {
                    var err = new ErrorMessage(exc.Message);
                    err.Top = 200;
                    err.Left = 550;
                    err.Owner = this;

                    this.ComputerNameInput.IsEnabled = false;
                    this.ConfirmButton.IsEnabled = false;

                    err.Closing += ErrorDialog_Closing;
                    err.Show();

                    return;
                }
            }
            catch (System.Exception ex)
            {
                var err = new ErrorMessage(ex.Message);
                err.Top = 200;
                err.Left = 550;
                err.Owner = this;

                this.ComputerNameInput.IsEnabled = false;
                this.ConfirmButton.IsEnabled = false;

                err.Closing += ErrorDialog_Closing;
                err.Show();

                return;
            }

            // A null reply ends the handler quietly, leaving the window open for another try.
            if (results == null)
            {
                return;
            }

            var strArr = results.Split(';');
            
			if (strArr.Length != 3)
			{
				// A reply that does not split into three fields is shown raw, and the window stays
				// open.
				MessageBox.Show(results);
				return;
			}
			
            // Close runs even if the registry writes did not finish; Completed is then false, so
            // the closing handler asks before exiting.
            App.ProcessResults(strArr);
            

            this.Close();
        }

        private void MainWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!App.Completed)
            {
                if (MessageBox.Show("Are you sure you want to cancel the install?", "Warning",
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // Set only after the user confirms cancelling; answering No cancels the close
                // instead.
                Environment.ExitCode = 1602;
            }
        }

        private void ErrorDialog_Closing(object sender, EventArgs e)
        {
            // Runs whenever an error window closes, by OK or otherwise, and re-enables input.
            this.ComputerNameInput.IsEnabled = true;
            this.ConfirmButton.IsEnabled = true;
        }

    }
}
