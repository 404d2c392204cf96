/*
 * Runs frmMain with aircraft 1 selected and checks both directions: panel bytes that become
 * controls, LVar writes and HVar presses in the events file, and aircraft LVars copied back into
 * the 0x63xx bytes, with a pause in that copy after a value is sent.
 */
using Xunit;

namespace FSUIPCWinFormsApp1.Tests
{
    public class A32NXTests
    {
        [Fact]
        public void FcuButtonSendsItsControlAndAHeadingHoldsOffTheReadBack()
        {
            using (Cockpit cockpit = Cockpit.Start(1, ""))
            {
                cockpit.Poke(0x620D, 1);
                cockpit.Tick();
                Assert.Equal(new[] { "control 32768 1" }, cockpit.Events);

                cockpit.Lvar("A32NX_AUTOPILOT_1_ACTIVE", "1");
                cockpit.PokeShort(0x6318, 123);
                cockpit.Tick();
                Assert.Equal("control 32781 123", cockpit.Events[1]);
                // The LVar already reads 1, yet 0x630D stays 0 because the read-back is held off
                // after the heading went out.
                Assert.Equal(0, cockpit.Peek(0x630D, 1)[0]);

                // Six more ticks let the read-back run again and copy the lamp.
                cockpit.Tick(6);
                Assert.Equal(1, cockpit.Peek(0x630D, 1)[0]);
            }
        }

        [Fact]
        public void EfisButtonsAndChronoReachTheirVariables()
        {
            // The chrono HVar is listed in the hvars file because MSFSVariableServices.HVars gives
            // null for a name it lacks.
            using (Cockpit cockpit = Cockpit.Start(1, "A32NX_EFIS_L_OPTION=0", "H:A32NX_EFIS_L_CHRONO_PUSHED"))
            {
                cockpit.Poke(0x6221, 1);
                cockpit.Tick();
                Assert.Equal(new[] { "lvar A32NX_EFIS_L_OPTION 3" }, cockpit.Events);

                // The lit option is cleared by pressing it again.
                cockpit.Poke(0x6221, 0);
                cockpit.Tick();
                Assert.Equal("lvar A32NX_EFIS_L_OPTION 0", cockpit.Events[1]);

                cockpit.ClearEvents();
                cockpit.Poke(0x6237, 1);
                cockpit.Poke(0x6246, 1);
                cockpit.Poke(0x6249, 1);
                cockpit.Tick();
                // The three bytes, set for one tick, give exactly these two events in this order.
                Assert.Equal(new[] { "lvar XMLVAR_Baro_Selector_HPA_2 1", "hvar H:A32NX_EFIS_L_CHRONO_PUSHED" }, cockpit.Events);
            }
        }

        [Fact]
        public void ReadBackCopiesLampsQnhAndSpeed()
        {
            using (Cockpit cockpit = Cockpit.Start(1, "A32NX_AUTOPILOT_1_ACTIVE=1 A32NX_MASTER_WARNING=1 A32NX_AUTOPILOT_SPEED_SELECTED=0.78"))
            {
                cockpit.Poke(0x330, 0x58, 0x3F);
                cockpit.Tick();
                Assert.Equal(1, cockpit.Peek(0x630D, 1)[0]);
                Assert.Equal(1, cockpit.Peek(0x6345, 1)[0]);
                Assert.Equal(1, cockpit.Peek(0x6302, 1)[0]);
                // A selected speed of 0.78 comes back as 78 with 0x6302 set; 250 later comes back
                // as 250 with it cleared.
                Assert.Equal(78, cockpit.PeekShort(0x6316));
                // QNH at 0x6326 and 0x6336 needs this second tick, while the lamps and speed
                // showed after one.
                cockpit.Tick();
                Assert.Equal(1014, cockpit.PeekShort(0x6326));
                Assert.Equal(1014, cockpit.PeekShort(0x6336));

                cockpit.Lvar("A32NX_AUTOPILOT_SPEED_SELECTED", "250");
                cockpit.Tick(3);
                Assert.Equal(0, cockpit.Peek(0x6302, 1)[0]);
                Assert.Equal(250, cockpit.PeekShort(0x6316));
                // No speed control goes back for the values the read-back itself wrote.
                Assert.Empty(cockpit.Events);
            }
        }

        [Theory]
        [InlineData("-1.3", -13)]
        [InlineData("2.5", 25)]
        public void ReadBackScalesTheFpaFromAHeldZero(string angle, short stored)
        {
            using (Cockpit cockpit = Cockpit.Start(1, "A32NX_FCU_VS_MANAGED_FPA=1 A32NX_AUTOPILOT_FPA_SELECTED=" + angle))
            {
                cockpit.Tick();
                // Tenths of the angle are stored as a short: -1.3 gives -13 and 2.5 gives 25.
                Assert.Equal(stored, cockpit.PeekShort(0x631C));
            }
        }
    }
}
