/*
 * Checks how frmMain finds the simulator folder, reports its state in the status label, presets
 * the panel bytes, and connects again after the simulator vanishes mid-run.
 */
using System.IO;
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
                // All 0x50 bytes from 0x6200 to 0x624F read 255 after the first tick, and 0x6250
                // just past them stays 0.
                Assert.All(cockpit.Peek(0x6200, 0x50), b => Assert.Equal(255, b));
                Assert.Equal(0, cockpit.Peek(0x6250, 1)[0]);
            }
        }

        [Fact]
        public void AFailedTickClosesTheConnectionAndPollingResumesOnReconnect()
        {
            using (Cockpit cockpit = Cockpit.Start(1, ""))
            {
                // The simulator closes.
                Directory.Move(cockpit.Sim, cockpit.Sim + "-closed");
                cockpit.Tick();
                // The tick's failure shows one message box, which the Cockpit closes at once.
                Assert.Equal(1, cockpit.Messages);
                Assert.Equal("Disconnected. Looking for Flight Simulator...", cockpit.Status);

                Directory.Move(cockpit.Sim + "-closed", cockpit.Sim);
                cockpit.Run("timerConnection_Tick");
                // Open throws while the connection is open, so this only succeeds because the
                // failed tick closed it.
                Assert.StartsWith("Connected to MSFS Release:", cockpit.Status);
                cockpit.Poke(0x620D, 1);
                cockpit.Tick();
                Assert.Equal(new[] { "control 32768 1" }, cockpit.Events);
            }
        }
    }
}
