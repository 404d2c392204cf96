using Xunit;

namespace FSUIPCWinFormsApp1.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void LooksForTheSimulatorThenConnectsAndPresetsThePanelBlock()
        {
            using (Cockpit cockpit = new Cockpit())
            {
                cockpit.Run("timerConnection_Tick");
                Assert.Equal("Disconnected. Looking for Flight Simulator...", cockpit.Status);

                cockpit.Connect("", "");
                Assert.StartsWith("Connected to MSFS Release:", cockpit.Status);

                cockpit.Tick();
                Assert.All(cockpit.Peek(0x6200, 0x50), b => Assert.Equal(255, b));
                Assert.Equal(0, cockpit.Peek(0x6250, 1)[0]);
            }
        }
    }
}
