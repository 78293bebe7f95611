/*
 * Supplies the name used to register this machine. Two static methods each try a DNS lookup first
 * and fall back to environment variables when the lookup throws or yields nothing.
 */
using System;
using System.Net;

namespace garratix
{
    internal class MachineInfo
    {
        public static string ComputerName()
        {
            var hostname = "";
            try
            {
                hostname = Dns.GetHostName();
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(hostname))
            {
                // Null when COMPUTERNAME is also unset.
                hostname = Environment.GetEnvironmentVariable("COMPUTERNAME");
            }

            return hostname;
        }

        public static string FQDN()
        {
            var fqdn = "";
            try
            {
                fqdn = Dns.GetHostEntry("localhost").HostName;
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(fqdn))
            {
                // A null variable joins as empty, so HOST with no USERDNSDOMAIN gives "HOST.".
                fqdn = Environment.GetEnvironmentVariable("COMPUTERNAME") + "." +
                       Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            }

            return fqdn;
        }
    }
}
