/*
 * Checks aircraft 3 and 5 against their own LVar names, and the exit command that closes the form
 * for aircraft 1, 3 and 6.
 */
using Xunit;

namespace FSUIPCWinFormsApp1.Tests
{
    public class OtherAircraftTests
    {
        [Fact]
        public void Asobo747ModeButtonsToggleFromTheStatusReadBack()
        {
            using (Cockpit cockpit = Cockpit.Start(3, "AP_SPD_ACTIVE=1 AP_FLCH_ACTIVE=0"))
            {
                cockpit.Tick();
                // The status bytes 0x6301 to 0x6303 mirror AP_SPD_ACTIVE first and AP_FLCH_ACTIVE
                // third.
                Assert.Equal(new byte[] { 1, 0, 0 }, cockpit.Peek(0x6301, 3));

                cockpit.Poke(0x6201, 1);
                cockpit.Poke(0x6203, 1);
                // The aircraft has no AP_VNAV_ARMED, so its button sends nothing.
                cockpit.Poke(0x6205, 1);
                cockpit.Tick();
                // Each button writes the opposite of its LVar: SPD 1 becomes 0 and FLCH 0 becomes
                // 1.
                Assert.Equal(new[] { "lvar AP_SPD_ACTIVE 0", "lvar AP_FLCH_ACTIVE 1" }, cockpit.Events);

                cockpit.Tick();
                Assert.Equal(new byte[] { 0, 0, 1 }, cockpit.Peek(0x6301, 3));
            }
        }

        [Fact]
        public void Pmdg737ReadBackStoresAnnunciatorsAndWindows()
        {
            using (Cockpit cockpit = Cockpit.Start(5, "ngx_MCP_CMDA=1 ngx_MCP_FDRight=1 ngx_HDGwindow=270 ngx_SPDwindow=0.74 ngx_VSwindow=-1500"))
            {
                // The annunciators are copied within Start's ticks; the windows need one tick
                // more.
                Assert.Equal(1, cockpit.Peek(0x630D, 1)[0]);
                Assert.Equal(1, cockpit.Peek(0x6313, 1)[0]);

                cockpit.Tick();
                Assert.Equal(270, cockpit.PeekShort(0x6318));
                Assert.Equal(74, cockpit.PeekShort(0x6316));
                // 0.74 comes back as 74, while 270 and -1500 are stored unchanged.
                Assert.Equal(-1500, cockpit.PeekShort(0x631C));
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        [InlineData(6)]
        public void ExitCommandNineClosesTheFormAfterClearingTheSyncFlag(byte aircraft)
        {
            using (Cockpit cockpit = Cockpit.Start(aircraft, ""))
            {
                cockpit.Poke(0x6243, 5);
                cockpit.Tick();
                Assert.False(cockpit.Form.IsDisposed);
                // Command 5 leaves the form open with the sync byte at 0x63FF reading 1.
                Assert.Equal(1, cockpit.Peek(0x63FF, 1)[0]);

                cockpit.Poke(0x6243, 9);
                cockpit.Tick();
                Assert.True(cockpit.Form.IsDisposed);
                // Command 9 disposes the form, and 0x63FF reads 0 afterwards.
                Assert.Equal(0, cockpit.Peek(0x63FF, 1)[0]);
                // The handler stops there, with no failure on the closed connection.
                Assert.Equal(0, cockpit.Messages);
            }
        }
    }
}
