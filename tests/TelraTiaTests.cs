namespace Tests
{
    using TelraTia;
    using TelraTia.Properties;
    using Xunit;

    public class TelraTiaTests
    {
        [Fact]
        public void StopServicesStopsTheFourServicesInOrder()
        {
            Assert.Equal(
                "sc.exe stop R2PCWServer & sc.exe stop R2PCHost & sc.exe stop R2PCUpdater & sc.exe stop R2PCSecureTunnel",
                ServiceHelper.StopServices("stop"));
        }

        [Fact]
        public void DisableServicesSetsTheStartTypeOfEach()
        {
            Assert.Equal(
                "sc.exe config R2PCWServer start= disabled & sc.exe config R2PCHost start= disabled & " +
                "sc.exe config R2PCUpdater start= disabled & sc.exe config R2PCSecureTunnel start= disabled",
                ServiceHelper.DisableServices("disabled"));
        }

        [Fact]
        public void WindowStringsResolveFromEmbeddedResources()
        {
            Assert.Equal("English", Resources.strLanguageEnglishOpt);
            Assert.All(
                new[]
                {
                    Resources.strLanguageGermanOpt, Resources.strLanguageSpanishOpt, Resources.strLanguageFrenchOpt,
                    Resources.strLanguageDutchOpt, Resources.strLanguagePortugueseOpt, Resources.strWarningMessage,
                    Resources.strWarningMessageTitle,
                },
                text => Assert.False(string.IsNullOrEmpty(text)));
        }
    }
}
