namespace Tests
{
    using System.Net;
    using garratix;
    using Xunit;

    public class GarratixTests
    {
        [Fact]
        public void MachineInfoNamesThisComputer()
        {
            Assert.Equal(Dns.GetHostName(), MachineInfo.ComputerName());
            // FQDN must equal the name DNS resolves for localhost.
            Assert.Equal(Dns.GetHostEntry("localhost").HostName, MachineInfo.FQDN());
        }
    }
}
