using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Xml.Linq;
using PriveTra;
using Xunit;
using XmlApiStandIn;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriveTra.Tests
{
    /// <summary>The XML API stand-in on a free port, answering from its data file with the add-in's own version as the newest.</summary>
    public class XmlApiFixture : IDisposable
    {
        public readonly MachineConfig MachineConfig = new MachineConfig();
        private readonly XmlApiServer server;

        public XmlApiFixture()
        {
            XElement data = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xmlapi-data.xml"));
            // The newest version is set to the connector's own assembly version, so the update
            // check finds the add-in current.
            data.SetElementValue("Version", typeof(XMLAPIConnector).Assembly.GetName().Version);
            // The changed data goes to a temporary file, so the shipped data file stays as it is.
            string dataFile = Path.GetTempFileName();
            data.Save(dataFile);

            // Port 0 lets the system choose a free port; stopping the probe frees that port for
            // the server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new XmlApiServer(port, dataFile);
            // The address ends with a slash, the same form as the server's listener prefix.
            MachineConfig.XMLAPIAddress = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose() { server.Dispose(); }
    }

    public class XMLAPIConnectorTests : IClassFixture<XmlApiFixture>
    {
        private readonly MachineConfig machineConfig;

        public XMLAPIConnectorTests(XmlApiFixture fixture) { machineConfig = fixture.MachineConfig; }

        [Fact]
        public void DownloadGivesTheAccountsRoomIDAndNumbers()
        {
            var numbers = XMLAPIConnector.DownloadAccessNumbers(new UserConfig(), machineConfig, "alice", "Secret1", out string conferenceID);

            Assert.Equal("4815162342", conferenceID);
            Assert.Equal(5, numbers.Count);
            AccessNumber ukTollFree = numbers.Single(n => n.Number == "+44 (800) 046-0958");
            Assert.Equal("United Kingdom", ukTollFree.CountryName);
            Assert.Equal(AccessNumber.TollTypes.TollFree, ukTollFree.TollType);
        }

        [Fact]
        public void DownloadWithAWrongPasswordIsRefusedWithAMessage()
        {
            var refusal = Assert.Throws<WebException>(() => XMLAPIConnector.DownloadAccessNumbers(new UserConfig(), machineConfig, "alice", "secret1", out string conferenceID));
            Assert.Equal("The user name or password is not correct.", refusal.Message);
        }

        [Fact]
        public async Task UpdateCheckAtStartStaysSilentWhenCurrentOrServerDown()
        {
            // A message box would block the check, so a silent one returns at once.
            var serverDown = new MachineConfig { XMLAPIAddress = "http://127.0.0.1:1/" };
            // There are two cases: the fixture's server reporting the current version, and port 1,
            // where nothing listens.
            foreach (MachineConfig config in new[] { machineConfig, serverDown })
            {
                Task check = Task.Run(() => XMLAPIConnector.CheckVersionData(new UserConfig(), config, false));
                // WhenAny returns whichever task ends first, so Same requires the check to finish
                // within 20 seconds; a blocking message box or a hang fails the test instead of
                // stalling it.
                Assert.Same(check, await Task.WhenAny(check, Task.Delay(20000)));
            }
        }
    }
}
