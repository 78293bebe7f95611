/*
 * Builds sc.exe command lines for four fixed service names and runs them together in one elevated,
 * hidden cmd.exe process. GetServiceCommand makes each single command, StopServices and
 * DisableServices each join four of them with " & ", and the two public entry points chain those
 * groups in the order the services need.
 */
using System.Diagnostics;
using System.ServiceProcess;
using System.Security.Principal;

namespace TelraTia
{
    public static class ServiceHelper
    {
        /// <summary>
        /// With stopService true, startStatus is ignored and the line is "sc.exe &lt;action&gt;
        /// &lt;name&gt;". Otherwise " start= &lt;status&gt;" is appended, so ("config", "R2PCHost",
        /// "disabled", false) gives "sc.exe config R2PCHost start= disabled".
        /// </summary>
        public static string GetServiceCommand(string commandAction, string serviceName, string startStatus, bool stopService)
        {
            string cmdLine = "";
            if (!stopService)
            {
                cmdLine = "sc.exe " + commandAction + " " + serviceName + " start= " + startStatus;
            }
            else
            {
                cmdLine = "sc.exe " + commandAction + " " + serviceName;
            }

            return cmdLine;
        }

        /// <summary>
        /// The action is passed through unchanged, so StartServices reuses this with "start". The "
        /// &amp; " separator makes cmd run each command in turn even when an earlier one fails, for
        /// example when a service is already stopped.
        /// </summary>
        public static string StopServices(string commandAction) 
        {
            string cmdLine = "";
            string r2PCWServer = "R2PCWServer";
            string r2PCHost = "R2PCHost";
            string r2PCUpdater = "R2PCUpdater";
            string r2PCSecureTunnel = "R2PCSecureTunnel"; 
            string cmdLineWServer = GetServiceCommand(commandAction, r2PCWServer, "", true);
            string cmdLineHost = GetServiceCommand(commandAction, r2PCHost, "", true);
            string cmdLineUpdater = GetServiceCommand(commandAction, r2PCUpdater, "", true);
            string cmdLineTunnel = GetServiceCommand(commandAction, r2PCSecureTunnel, "", true);

            cmdLine = cmdLineWServer + " & " + cmdLineHost + " & " + cmdLineUpdater + " & " + cmdLineTunnel;

            return cmdLine;
        }

        /// <summary>
        /// Always uses "config" and sets the given start type on all four services; callers pass
        /// "disabled" or "auto".
        /// </summary>
        public static string DisableServices(string scStatus)
        {
            string cmdLine = "";
            string commandAction = "config";
            string r2PCWServer = "R2PCWServer";
            string r2PCHost = "R2PCHost";
            string r2PCUpdater = "R2PCUpdater";
            string r2PCSecureTunnel = "R2PCSecureTunnel";
            string cmdLineWServer = GetServiceCommand(commandAction, r2PCWServer, scStatus, false);
            string cmdLineHost = GetServiceCommand(commandAction, r2PCHost, scStatus, false);
            string cmdLineUpdater = GetServiceCommand(commandAction, r2PCUpdater, scStatus, false);
            string cmdLineTunnel = GetServiceCommand(commandAction, r2PCSecureTunnel, scStatus, false);

            cmdLine = cmdLineWServer + " & " + cmdLineHost + " & " + cmdLineUpdater + " & " + cmdLineTunnel;

            return cmdLine;
        }

        public static void StopAndDisableServices()
        {
            string commandStop = "stop";
            string disableStatus = "disabled";

            string stopCmd = StopServices(commandStop);

            string disableCmd = DisableServices(disableStatus);

            // Stop comes before disable, so each service is halted and then prevented from
            // starting again.
            string fullCmdLine = "cmd.exe /C  " + stopCmd + " & " + disableCmd;

            // With UseShellExecute true, the "runas" verb asks for elevation, which sc stop and
            // config normally need.
            Process process = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Verb = "runas",
                    FileName = "cmd.exe",
                    Arguments = fullCmdLine
                }
            };

            // Returns as soon as the process is launched, without waiting for it or checking its
            // exit code.
            process.Start();
        }
        public static void StartServices()
        {
            string commandStart = "start";
            string enableStatus = "auto";
            string enableCmd = DisableServices(enableStatus);

            string startCmd = StopServices(commandStart);

            // Services are set to auto before start because sc cannot start a disabled service.
            string fullCmdLine = "cmd.exe /C  " + enableCmd + " & " + startCmd;

            Process process = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Verb = "runas",
                    FileName = "cmd.exe",
                    Arguments = fullCmdLine
                }
            };

            process.Start();
        }
    }
}
