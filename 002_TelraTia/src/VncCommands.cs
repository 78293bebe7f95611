using System;
using System.Diagnostics;
using System.IO;

namespace TelraTia
{
    public static class VncCommands
    {
        /// <summary>
        /// Makes the running VNC server read its settings under HKLM\Software\lannofen\Server again.
        /// </summary>
        public static void ReloadVncRegistry()
        {
            // tvnserver.exe must sit in this application's base directory. The process is not
            // awaited, and its exit code is never checked.
            Process process = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tvnserver.exe"),
                    Arguments = "-controlservice -reload"
                }
            };

            process.Start();
        }
    }
}
