/*
 * Runs frmMain with aircraft 6 and checks how panel bytes become LVar writes: buttons pulsed to 1
 * then 0, targets turned into encoder counts from the displayed values, codes pressing CDU and
 * ECAM keys, and indicator and QNH LVars copied back.
 */
using System.Globalization;
using System.Linq;
using Xunit;

namespace FSUIPCWinFormsApp1.Tests
{
    public class FenixTests
    {
        [Fact]
        public void FcuButtonsPulseAndTargetsMoveTheEncoders()
        {
            using (Cockpit cockpit = Cockpit.Start(6, "E_FCU_SPEED=1000 N_FCU_SPEED=250 E_FCU_ALTITUDE=50 N_FCU_ALTITUDE=10000 S_FCU_ALTITUDE_SCALE=1"))
            {
                cockpit.Poke(0x620D, 1);
                cockpit.PokeShort(0x6216, 253);
                cockpit.PokeShort(0x621A, 12000);
                cockpit.Tick();
                // Speed 253 against N_FCU_SPEED 250 adds 3 counts to 1000, and 12000 ft against
                // 10000 at scale 1 adds 2 counts to 50, so 1000 ft a count.
                Assert.Equal(new[] { "lvar S_FCU_AP1 1", "lvar S_FCU_AP1 0", "lvar E_FCU_SPEED 1003", "lvar E_FCU_ALTITUDE 52" }, cockpit.Events);

                // Scale 0 gives 100 ft a count, once the read-back runs again after the hold-off.
                cockpit.Lvar("S_FCU_ALTITUDE_SCALE", "0");
                cockpit.Tick(6);
                cockpit.ClearEvents();
                cockpit.PokeShort(0x621A, 10500);
                cockpit.Tick();
                // (10500 - 10000) / 100 = 5 counts on the 52 left by the first write gives 57.
                Assert.Equal(new[] { "lvar E_FCU_ALTITUDE 57" }, cockpit.Events);
            }
        }

        [Fact]
        public void EfisBaroStepsAndKnobsReachTheirVariables()
        {
            using (Cockpit cockpit = Cockpit.Start(6, "E_FCU_EFIS1_BARO=5000"))
            {
                cockpit.Poke(0x622E, 3);
                cockpit.Tick();
                // The byte at 0x622E is a step count added to E_FCU_EFIS1_BARO: 5000 + 3 = 5003.
                Assert.Equal(new[] { "lvar E_FCU_EFIS1_BARO 5003" }, cockpit.Events);
                cockpit.Tick();
                // The next tick finds the byte reset to 0, so the steps are applied once.
                Assert.Equal(0, cockpit.Peek(0x622E, 1)[0]);

                cockpit.ClearEvents();
                cockpit.Poke(0x6228, 1);
                cockpit.Poke(0x6238, 1);
                cockpit.Tick();
                cockpit.Poke(0x6229, 1);
                cockpit.Poke(0x6239, 1);
                cockpit.Tick();
                // The first pair of bytes sets both STD LVars to 0 and the second pair sets them
                // to 1, each pair in its own tick.
                Assert.Equal(new[] { "lvar S_FCU_EFIS1_BARO_STD 0", "lvar S_FCU_EFIS2_BARO_STD 0", "lvar S_FCU_EFIS1_BARO_STD 1", "lvar S_FCU_EFIS2_BARO_STD 1" }, cockpit.Events);
            }
        }

        [Fact]
        public void CduAndEcamCodesPressTheirKeys()
        {
            using (Cockpit cockpit = Cockpit.Start(6, ""))
            {
                cockpit.Poke(0x6244, 33);
                cockpit.Poke(0x6246, 5);
                cockpit.Poke(0x6247, 130);
                cockpit.Tick();
                Assert.Contains("lvar S_CDU1_KEY_1 1", cockpit.Events);
                Assert.Contains("lvar S_CDU1_KEY_1 0", cockpit.Events);
                Assert.Contains("lvar S_DISPLAY_AIR_DATA 1", cockpit.Events);
                string brightness = cockpit.Events.Single(e => e.StartsWith("lvar A_DISPLAY_BRIGHTNESS_ECAM_U "));
                // Code 130 at 0x6247 comes out as 0.6 brightness, checked to five decimal places.
                Assert.Equal(0.6, double.Parse(brightness.Split(' ')[2], CultureInfo.InvariantCulture), 5);

                cockpit.Tick();
                cockpit.ClearEvents();
                cockpit.Poke(0x6244, 14);
                cockpit.Poke(0x6246, 13);
                cockpit.Tick();
                Assert.DoesNotContain(cockpit.Events, e => e.Contains("S_CDU1"));
                // Code 14 at 0x6244 presses no CDU1 key, while 13 at 0x6246 pulses S_ECAM_TO.
                Assert.Equal(new[] { "lvar S_ECAM_TO 1", "lvar S_ECAM_TO 0" }, cockpit.Events.Where(e => e.Contains("S_ECAM")));
            }
        }

        [Fact]
        public void ReadBackCopiesIndicatorsAndQnhByTheSelector()
        {
            using (Cockpit cockpit = Cockpit.Start(6, "I_FCU_AP1=1 I_ECAM_FUEL=1 N_FCU_EFIS1_BARO_HPA=1013 N_FCU_EFIS2_BARO_INCH=29.92"))
            {
                Assert.Equal(1, cockpit.Peek(0x630D, 1)[0]);
                Assert.Equal(1, cockpit.Peek(0x632D, 1)[0]);

                cockpit.Poke(0x6237, 0);
                cockpit.Tick(2);
                Assert.Equal(1013, cockpit.PeekShort(0x6326));
                // With 0x6237 at 0, EFIS1 QNH is copied from N_FCU_EFIS1_BARO_HPA as 1013 and
                // EFIS2 from N_FCU_EFIS2_BARO_INCH in hundredths, 29.92 as 2992.
                Assert.Equal(2992, cockpit.PeekShort(0x6336));
            }
        }
    }
}
