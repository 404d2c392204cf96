/*
 * Minimized Windows Forms program that links a hardware cockpit panel to the flight simulator
 * through FSUIPC offsets and LVars. A one-second connection timer retries FSUIPCConnection.Open
 * until it succeeds, then hands over to the main timer. On each main tick the main timer reads the
 * ChangeCheck offsets, picks a handler from the byte at 0x6242, and turns changed input bytes in
 * 0x6200–0x624F into simulator controls, LVar writes or HVar triggers. Each handler then reads
 * simulator LVars into output offsets from 0x6300 upward and sends them with Process(), so the
 * panel can light its annunciators and show its values. Fields for different aircraft name the
 * same addresses, and the shared Delay counter holds back syncing for a few ticks after an encoder
 * value is sent. On a communication error the main timer stops, the connection is closed and the
 * connection timer starts retrying again.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FSUIPC;

namespace FSUIPCWinFormsApp1
{
    /// <summary>
    /// The main form.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Control number passed to SendControlToFS when the AP1 push byte changes. The other A32NX
        /// buttons in A32NX_FlyByWire pass literal control numbers from the same range. Each of
        /// them sends a parameter of 1.
        /// </summary>
        private const int A32NX_FCU_AP_1_CONTROL = 32768;

        #region FSUIPC Offsets

        #region Generic Variables

        /// <summary>
        /// First of eighty one-byte offsets, one per address from 0x6200 to 0x624F, all in the
        /// ChangeCheck group that timerMain_Tick processes on every tick. They exist so
        /// InizializzaMemoria can write 255 across the whole input block on the first tick. The
        /// aircraft fields further down name many of these addresses again, so a write through
        /// either name changes the same byte.
        /// </summary>
        Offset<byte> ESA_6200 = new Offset<byte>("ChangeCheck", 0x6200);
        Offset<byte> ESA_6201 = new Offset<byte>("ChangeCheck", 0x6201);
        Offset<byte> ESA_6202 = new Offset<byte>("ChangeCheck", 0x6202);
        Offset<byte> ESA_6203 = new Offset<byte>("ChangeCheck", 0x6203);
        Offset<byte> ESA_6204 = new Offset<byte>("ChangeCheck", 0x6204);
        Offset<byte> ESA_6205 = new Offset<byte>("ChangeCheck", 0x6205);
        Offset<byte> ESA_6206 = new Offset<byte>("ChangeCheck", 0x6206);
        Offset<byte> ESA_6207 = new Offset<byte>("ChangeCheck", 0x6207);
        Offset<byte> ESA_6208 = new Offset<byte>("ChangeCheck", 0x6208);
        Offset<byte> ESA_6209 = new Offset<byte>("ChangeCheck", 0x6209);
        Offset<byte> ESA_620A = new Offset<byte>("ChangeCheck", 0x620A);
        Offset<byte> ESA_620B = new Offset<byte>("ChangeCheck", 0x620B);
        Offset<byte> ESA_620C = new Offset<byte>("ChangeCheck", 0x620C);
        Offset<byte> ESA_620D = new Offset<byte>("ChangeCheck", 0x620D);
        Offset<byte> ESA_620E = new Offset<byte>("ChangeCheck", 0x620E);
        /// <summary>
        /// The lower-case hex digit gives the same value as 0x620F, so the run of addresses has no
        /// gap.
        /// </summary>
        Offset<byte> ESA_620F = new Offset<byte>("ChangeCheck", 0x620f);
        Offset<byte> ESA_6210 = new Offset<byte>("ChangeCheck", 0x6210);
        Offset<byte> ESA_6211 = new Offset<byte>("ChangeCheck", 0x6211);
        Offset<byte> ESA_6212 = new Offset<byte>("ChangeCheck", 0x6212);
        Offset<byte> ESA_6213 = new Offset<byte>("ChangeCheck", 0x6213);
        Offset<byte> ESA_6214 = new Offset<byte>("ChangeCheck", 0x6214);
        Offset<byte> ESA_6215 = new Offset<byte>("ChangeCheck", 0x6215);
        Offset<byte> ESA_6216 = new Offset<byte>("ChangeCheck", 0x6216);
        Offset<byte> ESA_6217 = new Offset<byte>("ChangeCheck", 0x6217);
        Offset<byte> ESA_6218 = new Offset<byte>("ChangeCheck", 0x6218);
        Offset<byte> ESA_6219 = new Offset<byte>("ChangeCheck", 0x6219);
        Offset<byte> ESA_621A = new Offset<byte>("ChangeCheck", 0x621A);
        Offset<byte> ESA_621B = new Offset<byte>("ChangeCheck", 0x621B);
        Offset<byte> ESA_621C = new Offset<byte>("ChangeCheck", 0x621C);
        Offset<byte> ESA_621D = new Offset<byte>("ChangeCheck", 0x621D);
        Offset<byte> ESA_621E = new Offset<byte>("ChangeCheck", 0x621E);
        Offset<byte> ESA_621F = new Offset<byte>("ChangeCheck", 0x621f);
        Offset<byte> ESA_6220 = new Offset<byte>("ChangeCheck", 0x6220);
        Offset<byte> ESA_6221 = new Offset<byte>("ChangeCheck", 0x6221);
        Offset<byte> ESA_6222 = new Offset<byte>("ChangeCheck", 0x6222);
        Offset<byte> ESA_6223 = new Offset<byte>("ChangeCheck", 0x6223);
        Offset<byte> ESA_6224 = new Offset<byte>("ChangeCheck", 0x6224);
        Offset<byte> ESA_6225 = new Offset<byte>("ChangeCheck", 0x6225);
        Offset<byte> ESA_6226 = new Offset<byte>("ChangeCheck", 0x6226);
        Offset<byte> ESA_6227 = new Offset<byte>("ChangeCheck", 0x6227);
        Offset<byte> ESA_6228 = new Offset<byte>("ChangeCheck", 0x6228);
        Offset<byte> ESA_6229 = new Offset<byte>("ChangeCheck", 0x6229);
        Offset<byte> ESA_622A = new Offset<byte>("ChangeCheck", 0x622A);
        Offset<byte> ESA_622B = new Offset<byte>("ChangeCheck", 0x622B);
        Offset<byte> ESA_622C = new Offset<byte>("ChangeCheck", 0x622C);
        Offset<byte> ESA_622D = new Offset<byte>("ChangeCheck", 0x622D);
        Offset<byte> ESA_622E = new Offset<byte>("ChangeCheck", 0x622E);
        Offset<byte> ESA_622F = new Offset<byte>("ChangeCheck", 0x622f);
        Offset<byte> ESA_6230 = new Offset<byte>("ChangeCheck", 0x6230);
        Offset<byte> ESA_6231 = new Offset<byte>("ChangeCheck", 0x6231);
        Offset<byte> ESA_6232 = new Offset<byte>("ChangeCheck", 0x6232);
        Offset<byte> ESA_6233 = new Offset<byte>("ChangeCheck", 0x6233);
        Offset<byte> ESA_6234 = new Offset<byte>("ChangeCheck", 0x6234);
        Offset<byte> ESA_6235 = new Offset<byte>("ChangeCheck", 0x6235);
        Offset<byte> ESA_6236 = new Offset<byte>("ChangeCheck", 0x6236);
        Offset<byte> ESA_6237 = new Offset<byte>("ChangeCheck", 0x6237);
        Offset<byte> ESA_6238 = new Offset<byte>("ChangeCheck", 0x6238);
        Offset<byte> ESA_6239 = new Offset<byte>("ChangeCheck", 0x6239);
        Offset<byte> ESA_623A = new Offset<byte>("ChangeCheck", 0x623A);
        Offset<byte> ESA_623B = new Offset<byte>("ChangeCheck", 0x623B);
        Offset<byte> ESA_623C = new Offset<byte>("ChangeCheck", 0x623C);
        Offset<byte> ESA_623D = new Offset<byte>("ChangeCheck", 0x623D);
        Offset<byte> ESA_623E = new Offset<byte>("ChangeCheck", 0x623E);
        Offset<byte> ESA_623F = new Offset<byte>("ChangeCheck", 0x623f);
        Offset<byte> ESA_6240 = new Offset<byte>("ChangeCheck", 0x6240);
        Offset<byte> ESA_6241 = new Offset<byte>("ChangeCheck", 0x6241);
        /// <summary>
        /// 0x6242 is also AIRCRAFT_VERSION. The 255 written here on the first tick matches none of
        /// the version numbers 1 to 6, so no aircraft handler runs until the panel writes a
        /// version.
        /// </summary>
        Offset<byte> ESA_6242 = new Offset<byte>("ChangeCheck", 0x6242);
        /// <summary>
        /// 0x6243 is also COMMAND_TO_EXIT. 255 differs from the closing value 9, so the first-tick
        /// write does not close the program.
        /// </summary>
        Offset<byte> ESA_6243 = new Offset<byte>("ChangeCheck", 0x6243);
        /// <summary>
        /// 0x6244 to 0x6248 are also the CDU, ECAM and master caution input bytes declared further
        /// down.
        /// </summary>
        Offset<byte> ESA_6244 = new Offset<byte>("ChangeCheck", 0x6244);
        Offset<byte> ESA_6245 = new Offset<byte>("ChangeCheck", 0x6245);
        Offset<byte> ESA_6246 = new Offset<byte>("ChangeCheck", 0x6246);
        Offset<byte> ESA_6247 = new Offset<byte>("ChangeCheck", 0x6247);
        Offset<byte> ESA_6248 = new Offset<byte>("ChangeCheck", 0x6248);
        Offset<byte> ESA_6249 = new Offset<byte>("ChangeCheck", 0x6249);
        Offset<byte> ESA_624A = new Offset<byte>("ChangeCheck", 0x624A);
        Offset<byte> ESA_624B = new Offset<byte>("ChangeCheck", 0x624B);
        Offset<byte> ESA_624C = new Offset<byte>("ChangeCheck", 0x624C);
        Offset<byte> ESA_624D = new Offset<byte>("ChangeCheck", 0x624D);
        Offset<byte> ESA_624E = new Offset<byte>("ChangeCheck", 0x624E);
        Offset<byte> ESA_624F = new Offset<byte>("ChangeCheck", 0x624f);
        #endregion

        #region Write B747
        //The data type of your offset value - Byte/SByte/Short/UShort/Int/UInt/Long(or ulong)/Float/Double/String/IntPtr
        Offset<byte> ATHR_747 = new Offset<byte>("ChangeCheck", 0x6200);

        /// <summary>
        /// Status bytes sit 0x100 above their input bytes. The panel changes a 0x62xx byte to ask
        /// for a toggle, and SyncroSimData_747 fills the matching 0x63xx byte from an LVar; for
        /// SPD, for example, it fills 0x6301. These status offsets carry the ChangeCheck group, so
        /// the values stored in them go out with the next Process("ChangeCheck") in timerMain_Tick.
        /// </summary>
        Offset<byte> ATHR_747_Status = new Offset<byte>("ChangeCheck", 0x6300);

        //SPD
        Offset<byte> SPD_747 = new Offset<byte>("ChangeCheck", 0x6201);

        /// <summary>
        /// Holds the last AP_SPD_ACTIVE value read by SyncroSimData_747. ASOBO_B747 passes it to
        /// ToggleLVAR, which writes the opposite: a press while this reads 1 writes 0.
        /// </summary>
        Offset<byte> SPD_747_Status = new Offset<byte>("ChangeCheck", 0x6301);

        //CO
        Offset<byte> CO_747 = new Offset<byte>("ChangeCheck", 0x6202);

        Offset<byte> CO_747_Status = new Offset<byte>("ChangeCheck", 0x6302);

        //LVL CHG
        Offset<byte> LVLCHG_747 = new Offset<byte>("ChangeCheck", 0x6203);

        Offset<byte> LVLCHG_747_Status = new Offset<byte>("ChangeCheck", 0x6303);

        //VNAV
        Offset<byte> VNAV_747 = new Offset<byte>("ChangeCheck", 0x6205);

        Offset<byte> VNAV_747_Status = new Offset<byte>("ChangeCheck", 0x6305);

        //HDG
        Offset<byte> HDG_747 = new Offset<byte>("ChangeCheck", 0x6206);

        Offset<byte> HDG_747_Status = new Offset<byte>("ChangeCheck", 0x6306);

        //LNAV
        Offset<byte> LNAV_747 = new Offset<byte>("ChangeCheck", 0x6209);

        Offset<byte> LNAV_747_Status = new Offset<byte>("ChangeCheck", 0x6309);

        //ALT HLD
        Offset<byte> ALTHLD_747 = new Offset<byte>("ChangeCheck", 0x620A);

        Offset<byte> ALTHLD_747_Status = new Offset<byte>("ChangeCheck", 0x630A);

        //VS
        Offset<byte> VS_747 = new Offset<byte>("ChangeCheck", 0x620B);

        Offset<byte> VS_747_Status = new Offset<byte>("ChangeCheck", 0x630B);

        //CMD_L
        Offset<byte> CMD_L_747 = new Offset<byte>("ChangeCheck", 0x620D);

        Offset<byte> CMD_L_747_Status = new Offset<byte>("ChangeCheck", 0x630D);

        //CMD_C
        Offset<byte> CMD_C_747 = new Offset<byte>("ChangeCheck", 0x620E);

        Offset<byte> CMD_C_747_Status = new Offset<byte>("ChangeCheck", 0x630E);

        //CMD_R
        Offset<byte> CMD_R_747 = new Offset<byte>("ChangeCheck", 0x620F);

        Offset<byte> CMD_R_747_Status = new Offset<byte>("ChangeCheck", 0x630F);

        //AT
        Offset<byte> AT_747 = new Offset<byte>("ChangeCheck", 0x6211);

        /// <summary>
        /// Filled from XMLVAR_AUTO_THROTTLE_ARM_0_STATE for the panel light. The AT handler writes
        /// the panel byte AT_747 directly instead of toggling from this status.
        /// </summary>
        Offset<byte> AT_747_Status = new Offset<byte>("ChangeCheck", 0x6311);





        #region Write 747_EFIS

        /// <summary>
        /// 747 EFIS selector bytes. ASOBO_B747 copies each new value straight into the matching
        /// LVar, so the panel has to send the position numbers that LVar uses.
        /// </summary>
        Offset<byte> EFIS747_MFD_NAV_MODE = new Offset<byte>("ChangeCheck", 0x622A);

        Offset<byte> EFIS747_MFD_NAV_Range = new Offset<byte>("ChangeCheck", 0x622B);

        Offset<byte> EFIS747_QNH_BARO_SELECTOR = new Offset<byte>("ChangeCheck", 0x6227);

        //QNH Button
        Offset<byte> EFIS747_QNH_KNOB_PUSH = new Offset<byte>("ChangeCheck", 0x6228);

        //VOR_ADF_SELECTOR_1
        Offset<byte> EFIS747_ADF1_VOR1_SW = new Offset<byte>("ChangeCheck", 0x622C);

        //VOR_ADF_SELECTOR_2
        Offset<byte> EFIS747_ADF2_VOR2_SW = new Offset<byte>("ChangeCheck", 0x622D);
        #endregion END EFIS

        Offset<UInt16> FCU_IAS_SIM = new Offset<UInt16>("ChangeCheck", 0x7E2);
        /// <summary>
        /// Eight-byte value read on each tick with the ChangeCheck group. SyncroSimData divides it
        /// by 19975 with integer division and stores the result in FCU_ALT, cut to 16 bits by the
        /// ushort cast.
        /// </summary>
        Offset<long> FCU_ALT_SIM = new Offset<long>("ChangeCheck", 0x818);
        #endregion END Write B747






        #endregion End FSUIPC generic Offset

        #region Variable Offset A32NX
        /// <summary>
        /// Read on each tick in the ChangeCheck group. SyncroSimData divides it by 16 and adds 0.5
        /// before truncating. For example, 16216 gives 1013.5 + 0.5 = 1014, and 16200 gives 1012.5
        /// + 0.5 = 1013.
        /// </summary>
        Offset<UInt16> ALTIMETER_VALUE = new Offset<UInt16>("ChangeCheck", 0x330);

        // Auto Pilot
        Offset<UInt16> A32NX_AUTOPILOT_HEADING_SELECTED = new Offset<UInt16>("ChangeCheck", 0x6318);
        Offset<UInt16> A32NX_AUTOPILOT_HEADING_INC = new Offset<UInt16>("ChangeCheck", 0x6218);
        Offset<UInt16> A32NX_AUTOPILOT_HEADING_DEC = new Offset<UInt16>("ChangeCheck", 0x6219);
        /// <summary>
        /// Signed so that negative vertical speeds fit. SyncroSimData stores either the selected VS
        /// or, in FPA mode, the angle times ten. A32NX_FlyByWire sends the value with control 32792
        /// whenever it changes. It shares 0x631C with PMDG737ngx_VS_Value and Fenix_ENC_VS_Value.
        /// </summary>
        Offset<Int16> A32NX_AUTOPILOT_VS_SELECTED = new Offset<Int16>("ChangeCheck", 0x631C);

        #region Merge Offset
        // PMDG_737NGX

        // Light Up AutoPilot Annunciators
        Offset<Byte> PMDG737ngx_N1_Annun = new Offset<Byte>(0x6300);
        /// <summary>
        /// The annunciator bytes have no group name. They are only written by a Process() call with
        /// no group, such as the one at the end of SyncroSimData_PMDG737ngx. Each one holds the
        /// byte cast of one ngx_MCP LVar.
        /// </summary>
        Offset<Byte> PMDG737ngx_SPEED_Annun = new Offset<Byte>(0x6301);
        Offset<Byte> PMDG737ngx_CO_Annun = new Offset<Byte>(0x6302);
        Offset<Byte> PMDG737ngx_LVLCHG_Annun = new Offset<Byte>(0x6303);
        Offset<Byte> PMDG737ngx_SPEED_INT_Annun = new Offset<Byte>(0x6304);
        Offset<Byte> PMDG737ngx_VNAV_Annun = new Offset<Byte>(0x6305);

        Offset<Byte> PMDG737ngx_HDG_Annun = new Offset<Byte>(0x6306);
        Offset<Byte> PMDG737ngx_APP_Annun = new Offset<Byte>(0x6307);
        Offset<Byte> PMDG737ngx_LOC_Annun = new Offset<Byte>(0x6308);
        Offset<Byte> PMDG737ngx_LNAV_Annun = new Offset<Byte>(0x6309);
        Offset<Byte> PMDG737ngx_ALTHLD_Annun = new Offset<Byte>(0x630A);
        Offset<Byte> PMDG737ngx_VS_Annun = new Offset<Byte>(0x630B);
        Offset<Byte> PMDG737ngx_ALT_INT_Annun = new Offset<Byte>(0x630C);
        Offset<Byte> PMDG737ngx_CMDA_Annun = new Offset<Byte>(0x630D);
        Offset<Byte> PMDG737ngx_CMDB_Annun = new Offset<Byte>(0x630E);
        Offset<Byte> PMDG737ngx_CWSA_Annun = new Offset<Byte>(0x630F);
        Offset<Byte> PMDG737ngx_CWSB_Annun = new Offset<Byte>(0x6310);
        Offset<Byte> PMDG737ngx_AT_Annun = new Offset<Byte>(0x6311);
        Offset<Byte> PMDG737ngx_FD1_Annun = new Offset<Byte>(0x6312);
        Offset<Byte> PMDG737ngx_FD2_Annun = new Offset<Byte>(0x6313);

        // Update AutoPilot Values
        Offset<UInt16> PMDG737ngx_COURSE1_Value = new Offset<UInt16>("ChangeCheck", 0x6314);
        /// <summary>
        /// Unlike the annunciators, the value offsets carry the ChangeCheck group. What
        /// SyncroSimData_PMDG737ngx stores in them reaches FSUIPC through the next
        /// Process("ChangeCheck") in timerMain_Tick, not through the Process() in that method.
        /// </summary>
        Offset<UInt16> PMDG737ngx_IAS_Value = new Offset<UInt16>("ChangeCheck", 0x6316);
        Offset<UInt16> PMDG737ngx_HDG_Value = new Offset<UInt16>("ChangeCheck", 0x6318);
        Offset<UInt16> PMDG737ngx_ALT_Value = new Offset<UInt16>("ChangeCheck", 0x631A);
        Offset<Int16> PMDG737ngx_VS_Value = new Offset<Int16>("ChangeCheck", 0x631C);
        Offset<UInt16> PMDG737ngx_COURSE2_Value = new Offset<UInt16>("ChangeCheck", 0x631E);

        // FSUIPC Sim Values
        Offset<UInt16> FCU_IAS = new Offset<UInt16>("ChangeCheck", 0x6316);
        /// <summary>
        /// Same address as PMDG737ngx_ALT_Value. SyncroSimData fills it from FCU_ALT_SIM for the
        /// A32NX panel display.
        /// </summary>
        Offset<UInt16> FCU_ALT = new Offset<UInt16>("ChangeCheck", 0x631A);
        /// <summary>
        /// The captain and first-officer QNH both receive the same rounded value from
        /// ALTIMETER_VALUE in SyncroSimData. Fenix_EFIS_QNH_CP and Fenix_EFIS_QNH_FO name these
        /// same two addresses.
        /// </summary>
        Offset<UInt16> EFIS_QNH_CP = new Offset<UInt16>("ChangeCheck", 0x6326);
        Offset<UInt16> EFIS_QNH_FO = new Offset<UInt16>("ChangeCheck", 0x6336);
        #endregion

        #region Variable Offset A32NX (Set Only)
        // Write Variabile A32NX

        Offset<byte> A32NX_FCU_SPD_PUSH = new Offset<byte>("ChangeCheck", 0x6200);
        /// <summary>
        /// The A32NX and Fenix input bytes share addresses one to one; for example, 0x6201 is also
        /// Fenix_FCU_SPD_PULL and SPD_747. Only AIRCRAFT_VERSION decides which set of handlers
        /// reads a given change.
        /// </summary>
        Offset<byte> A32NX_FCU_SPD_PULL = new Offset<byte>("ChangeCheck", 0x6201);
        Offset<byte> A32NX_FCU_SPD_MACH_TOGGLE_PUSH = new Offset<byte>("ChangeCheck", 0x6202);

        Offset<byte> A32NX_FCU_HDG_PUSH = new Offset<byte>("ChangeCheck", 0x6203);
        Offset<byte> A32NX_FCU_HDG_PULL = new Offset<byte>("ChangeCheck", 0x6204);

        Offset<byte> A32NX_FCU_ALT_PUSH = new Offset<byte>("ChangeCheck", 0x6205);
        Offset<byte> A32NX_FCU_ALT_PULL = new Offset<byte>("ChangeCheck", 0x6206);

        Offset<byte> A32NX_FCU_APPR_PUSH = new Offset<byte>("ChangeCheck", 0x6207);
        Offset<byte> A32NX_FCU_LOC_PUSH = new Offset<byte>("ChangeCheck", 0x6208);
        Offset<byte> A32NX_FCU_HDG_TRK_VS_FPA_PUSH = new Offset<byte>("ChangeCheck", 0x6209);

        Offset<byte> A32NX_FCU_METRIC_ALT_TOGGLE = new Offset<byte>("ChangeCheck", 0x620A);

        Offset<byte> A32NX_FCU_VS_PUSH = new Offset<byte>("ChangeCheck", 0x620B);
        Offset<byte> A32NX_FCU_VS_PULL = new Offset<byte>("ChangeCheck", 0x620C);

        Offset<byte> A32NX_FCU_AP_1_PUSH = new Offset<byte>("ChangeCheck", 0x620D);
        Offset<byte> A32NX_FCU_AP_2_PUSH = new Offset<byte>("ChangeCheck", 0x620E);
        Offset<byte> A32NX_FCU_EXPED_PUSH = new Offset<byte>("ChangeCheck", 0x620F);
        Offset<byte> A32NX_FCU_ATHR_PUSH = new Offset<byte>("ChangeCheck", 0x6210);

        /// <summary>
        /// In A32NX_FlyByWire, 0 on this byte selects an altitude step of 100 and any other value
        /// selects 1000.
        /// </summary>
        Offset<byte> A32NX_FCU_ALT_INCREMENT = new Offset<byte>("ChangeCheck", 0x6211);

        Offset<byte> A32NX_FD_CPT = new Offset<byte>("ChangeCheck", 0x6212);
        Offset<byte> A32NX_LS_CPT = new Offset<byte>("ChangeCheck", 0x6214);
        /// <summary>
        /// The five left EFIS option buttons occupy 0x6220–0x6224. Each change toggles
        /// A32NX_EFIS_L_OPTION between that button's own option number and 0.
        /// </summary>
        Offset<byte> A32NX_MFD_BTN_CSTR_1 = new Offset<byte>("ChangeCheck", 0x6220);
        Offset<byte> A32NX_MFD_BTN_WPT_1 = new Offset<byte>("ChangeCheck", 0x6221);
        Offset<byte> A32NX_MFD_BTN_VORD_1 = new Offset<byte>("ChangeCheck", 0x6222);
        Offset<byte> A32NX_MFD_BTN_NDB_1 = new Offset<byte>("ChangeCheck", 0x6223);

        Offset<byte> A32NX_MFD_BTN_ARPT_1 = new Offset<byte>("ChangeCheck", 0x6224);

        /// <summary>
        /// The navigation mode and range bytes are copied unchanged into their LVars, so the panel
        /// sends the LVar's own numbers.
        /// </summary>
        Offset<byte> A32NX_MFD_NAV_MODE_1 = new Offset<byte>("ChangeCheck", 0x622A);
        Offset<byte> A32NX_MFD_NAV_Range_1 = new Offset<byte>("ChangeCheck", 0x622B);
        Offset<byte> A32NX_QNH_BARO_SELECTOR_1 = new Offset<byte>("ChangeCheck", 0x6227);
        Offset<byte> A32NX_QNH_KNOB_PUSH_1 = new Offset<byte>("ChangeCheck", 0x6228);
        Offset<byte> A32NX_QNH_KNOB_PULL_1 = new Offset<byte>("ChangeCheck", 0x6229);
        Offset<byte> A32NX_QNH_KNOB_INC_1 = new Offset<byte>("ChangeCheck", 0x622E);
        Offset<byte> A32NX_QNH_KNOB_DEC_1 = new Offset<byte>("ChangeCheck", 0x622F);

        Offset<byte> A32NX_ADF1_VOR1_SW_1 = new Offset<byte>("ChangeCheck", 0x622C);
        Offset<byte> A32NX_ADF2_VOR2_SW_1 = new Offset<byte>("ChangeCheck", 0x622D);

        Offset<byte> A32NX_FD_FO = new Offset<byte>("ChangeCheck", 0x6213);
        Offset<byte> A32NX_LS_FO = new Offset<byte>("ChangeCheck", 0x6215);
        /// <summary>
        /// The first-officer bytes repeat the captain layout 0x10 higher: CSTR at 0x6230 against
        /// 0x6220, and the baro selector at 0x6237 against 0x6227.
        /// </summary>
        Offset<byte> A32NX_MFD_BTN_CSTR_2 = new Offset<byte>("ChangeCheck", 0x6230);
        Offset<byte> A32NX_MFD_BTN_WPT_2 = new Offset<byte>("ChangeCheck", 0x6231);
        Offset<byte> A32NX_MFD_BTN_VORD_2 = new Offset<byte>("ChangeCheck", 0x6232);
        Offset<byte> A32NX_MFD_BTN_NDB_2 = new Offset<byte>("ChangeCheck", 0x6233);
        Offset<byte> A32NX_MFD_BTN_ARPT_2 = new Offset<byte>("ChangeCheck", 0x6234);

        Offset<byte> A32NX_MFD_NAV_MODE_2 = new Offset<byte>("ChangeCheck", 0x623A);
        Offset<byte> A32NX_MFD_NAV_Range_2 = new Offset<byte>("ChangeCheck", 0x623B);
        Offset<byte> A32NX_QNH_BARO_SELECTOR_2 = new Offset<byte>("ChangeCheck", 0x6237);
        Offset<byte> A32NX_QNH_KNOB_PUSH_2 = new Offset<byte>("ChangeCheck", 0x6238);
        Offset<byte> A32NX_QNH_KNOB_PULL_2 = new Offset<byte>("ChangeCheck", 0x6239);
        Offset<byte> A32NX_QNH_KNOB_INC_2 = new Offset<byte>("ChangeCheck", 0x623E);
        Offset<byte> A32NX_QNH_KNOB_DEC_2 = new Offset<byte>("ChangeCheck", 0x623F);

        Offset<byte> A32NX_ADF1_VOR1_SW_2 = new Offset<byte>("ChangeCheck", 0x623C);
        Offset<byte> A32NX_ADF2_VOR2_SW_2 = new Offset<byte>("ChangeCheck", 0x623D);

        #endregion
        #region Variable Offset Fenix A320 (Set Only)

        //Write Variable for Fenix_A320

        Offset<byte> Fenix_FCU_SPD_PUSH = new Offset<byte>("ChangeCheck", 0x6200);
        /// <summary>
        /// The Fenix input names reuse the A32NX addresses byte for byte. FenixA320 reads them only
        /// when AIRCRAFT_VERSION is 6.
        /// </summary>
        Offset<byte> Fenix_FCU_SPD_PULL = new Offset<byte>("ChangeCheck", 0x6201);
        Offset<byte> Fenix_FCU_SPD_MACH_TOGGLE_PUSH = new Offset<byte>("ChangeCheck", 0x6202);

        Offset<byte> Fenix_FCU_HDG_PUSH = new Offset<byte>("ChangeCheck", 0x6203);
        Offset<byte> Fenix_FCU_HDG_PULL = new Offset<byte>("ChangeCheck", 0x6204);

        Offset<byte> Fenix_FCU_ALT_PUSH = new Offset<byte>("ChangeCheck", 0x6205);
        Offset<byte> Fenix_FCU_ALT_PULL = new Offset<byte>("ChangeCheck", 0x6206);

        Offset<byte> Fenix_FCU_APPR_PUSH = new Offset<byte>("ChangeCheck", 0x6207);
        Offset<byte> Fenix_FCU_LOC_PUSH = new Offset<byte>("ChangeCheck", 0x6208);
        Offset<byte> Fenix_FCU_HDG_TRK_VS_FPA_PUSH = new Offset<byte>("ChangeCheck", 0x6209);

        Offset<byte> Fenix_FCU_METRIC_ALT_TOGGLE = new Offset<byte>("ChangeCheck", 0x620A);

        Offset<byte> Fenix_FCU_VS_PUSH = new Offset<byte>("ChangeCheck", 0x620B);
        Offset<byte> Fenix_FCU_VS_PULL = new Offset<byte>("ChangeCheck", 0x620C);

        Offset<byte> Fenix_FCU_AP_1_PUSH = new Offset<byte>("ChangeCheck", 0x620D);
        Offset<byte> Fenix_FCU_AP_2_PUSH = new Offset<byte>("ChangeCheck", 0x620E);
        Offset<byte> Fenix_FCU_EXPED_PUSH = new Offset<byte>("ChangeCheck", 0x620F);
        Offset<byte> Fenix_FCU_ATHR_PUSH = new Offset<byte>("ChangeCheck", 0x6210);

        Offset<byte> Fenix_FCU_ALT_INCREMENT = new Offset<byte>("ChangeCheck", 0x6211);

        /// <summary>
        /// Sixteen-bit target values written by the panel. They span the byte addresses
        /// 0x6216–0x621D, so they overlap the single-byte ESA fields there. FenixA320 turns the gap
        /// between each target and the displayed value into encoder steps.
        /// </summary>
        Offset<UInt16> Fenix_IAS_Value_From_HD = new Offset<UInt16>("ChangeCheck", 0x6216);
        Offset<UInt16> Fenix_HDG_Value_From_HD = new Offset<UInt16>("ChangeCheck", 0x6218);
        Offset<UInt16> Fenix_ALT_Value_From_HD = new Offset<UInt16>("ChangeCheck", 0x621A);
        /// <summary>
        /// Signed, since a vertical-speed target can be below zero.
        /// </summary>
        Offset<Int16> Fenix_VS_Value_From_HD = new Offset<Int16>("ChangeCheck", 0x621C);

        Offset<byte> Fenix_FD_CPT = new Offset<byte>("ChangeCheck", 0x6212);
        Offset<byte> Fenix_LS_CPT = new Offset<byte>("ChangeCheck", 0x6214);
        Offset<byte> Fenix_MFD_BTN_CSTR_1 = new Offset<byte>("ChangeCheck", 0x6220);
        Offset<byte> Fenix_MFD_BTN_WPT_1 = new Offset<byte>("ChangeCheck", 0x6221);
        Offset<byte> Fenix_MFD_BTN_VORD_1 = new Offset<byte>("ChangeCheck", 0x6222);
        Offset<byte> Fenix_MFD_BTN_NDB_1 = new Offset<byte>("ChangeCheck", 0x6223);

        Offset<byte> Fenix_MFD_BTN_ARPT_1 = new Offset<byte>("ChangeCheck", 0x6224);

        Offset<byte> Fenix_MFD_NAV_MODE_1 = new Offset<byte>("ChangeCheck", 0x622A);
        Offset<byte> Fenix_MFD_NAV_Range_1 = new Offset<byte>("ChangeCheck", 0x622B);
        Offset<byte> Fenix_QNH_BARO_SELECTOR_1 = new Offset<byte>("ChangeCheck", 0x6227);
        Offset<byte> Fenix_QNH_KNOB_PUSH_1 = new Offset<byte>("ChangeCheck", 0x6228);
        Offset<byte> Fenix_QNH_KNOB_PULL_1 = new Offset<byte>("ChangeCheck", 0x6229);

        Offset<byte> Fenix_ADF1_VOR1_SW_1 = new Offset<byte>("ChangeCheck", 0x622C);
        Offset<byte> Fenix_ADF2_VOR2_SW_1 = new Offset<byte>("ChangeCheck", 0x622D);

        /// <summary>
        /// Step count from the panel for the captain QNH knob. FenixA320 adds it to or subtracts it
        /// from E_FCU_EFIS1_BARO, then writes 0 back to the offset, so the same count sent again
        /// still shows as a change.
        /// </summary>
        Offset<byte> Fenix_INC_CP_QNH_From_HD = new Offset<byte>("ChangeCheck", 0x622E);
        Offset<byte> Fenix_DEC_CP_QNH_From_HD = new Offset<byte>("ChangeCheck", 0x622F);
        Offset<byte> Fenix_FD_FO = new Offset<byte>("ChangeCheck", 0x6213);
        Offset<byte> Fenix_LS_FO = new Offset<byte>("ChangeCheck", 0x6215);
        Offset<byte> Fenix_MFD_BTN_CSTR_2 = new Offset<byte>("ChangeCheck", 0x6230);
        Offset<byte> Fenix_MFD_BTN_WPT_2 = new Offset<byte>("ChangeCheck", 0x6231);
        Offset<byte> Fenix_MFD_BTN_VORD_2 = new Offset<byte>("ChangeCheck", 0x6232);
        Offset<byte> Fenix_MFD_BTN_NDB_2 = new Offset<byte>("ChangeCheck", 0x6233);
        Offset<byte> Fenix_MFD_BTN_ARPT_2 = new Offset<byte>("ChangeCheck", 0x6234);

        Offset<byte> Fenix_MFD_NAV_MODE_2 = new Offset<byte>("ChangeCheck", 0x623A);
        Offset<byte> Fenix_MFD_NAV_Range_2 = new Offset<byte>("ChangeCheck", 0x623B);
        Offset<byte> Fenix_QNH_BARO_SELECTOR_2 = new Offset<byte>("ChangeCheck", 0x6237);
        Offset<byte> Fenix_QNH_KNOB_PUSH_2 = new Offset<byte>("ChangeCheck", 0x6238);
        Offset<byte> Fenix_QNH_KNOB_PULL_2 = new Offset<byte>("ChangeCheck", 0x6239);

        Offset<byte> Fenix_ADF1_VOR1_SW_2 = new Offset<byte>("ChangeCheck", 0x623C);
        Offset<byte> Fenix_ADF2_VOR2_SW_2 = new Offset<byte>("ChangeCheck", 0x623D);
        /// <summary>
        /// First-officer QNH step counts, handled with the same add-and-reset rule on
        /// E_FCU_EFIS2_BARO.
        /// </summary>
        Offset<byte> Fenix_INC_FO_QNH_From_HD = new Offset<byte>("ChangeCheck", 0x623E);
        Offset<byte> Fenix_DEC_FO_QNH_From_HD = new Offset<byte>("ChangeCheck", 0x623F);




        #endregion
        #region Variable Off Fenix A320 Set (SYNC_ MSFS)
        // Controlla Valori MSFS e invia valori a VelsaTix

        Offset<byte> Fenix_FCU_SPD_MANAGED_DOT = new Offset<byte>(0x6300);
        /// <summary>
        /// The Fenix output bytes from 0x6300 up have no group name. SyncroSimData_FenixA320 fills
        /// them from I_ and N_ LVars, and its Process() call with no group writes them.
        /// </summary>
        Offset<byte> Fenix_FCU_SPD_MANAGED_DASHES = new Offset<byte>(0x6301);
        Offset<byte> Fenix_FCU_SPD_MACH_TOGGLE = new Offset<byte>(0x6302);

        Offset<byte> Fenix_FCU_HDG_MANAGED_DOT = new Offset<byte>(0x6303);
        Offset<byte> Fenix_FCU_HDG_MANAGED_DASHES = new Offset<byte>(0x6304);

        Offset<byte> Fenix_FCU_ALT_MANAGED_DOT = new Offset<byte>(0x6306);

        Offset<byte> Fenix_FCU_APPR = new Offset<byte>(0x6307);
        Offset<byte> Fenix_FCU_LOC = new Offset<byte>(0x6308);
        Offset<byte> Fenix_HDG_TRK_VS_FPA = new Offset<byte>(0x6309);

        Offset<byte> Fenix_FCU_VS_MANAGED_DASH = new Offset<byte>(0x630B);
        Offset<byte> Fenix_FCU_VS_MANAGED_FPA = new Offset<byte>(0x630C);

        Offset<byte> Fenix_AP_1 = new Offset<byte>(0x630D);
        Offset<byte> Fenix_AP_2 = new Offset<byte>(0x630E);
        Offset<byte> Fenix_FCU_EXPED = new Offset<byte>(0x630F);
        Offset<byte> Fenix_AT = new Offset<byte>(0x6310);

        /// <summary>
        /// FenixA320 also reads this byte back. Its value, last set from S_FCU_ALTITUDE_SCALE,
        /// picks the divisor for altitude encoder steps: 1000 when the byte is 1, and 100
        /// otherwise.
        /// </summary>
        Offset<byte> Fenix_SWAP_ALT_INCREMENT = new Offset<byte>(0x6311);

        Offset<byte> Fenix_FD_CPT_Annun = new Offset<byte>(0x6312);
        Offset<byte> Fenix_FD_FO_Annun = new Offset<byte>(0x6313);

        Offset<byte> Fenix_BTN_LS_1_FILTER_ACTIVE = new Offset<byte>(0x6314);
        Offset<byte> Fenix_BTN_LS_2_FILTER_ACTIVE = new Offset<byte>(0x6315);

        /// <summary>
        /// Two-byte values at 0x6316, 0x6318, 0x631A and 0x631C, filled from the N_ display LVars
        /// on each sync. All are signed but the altitude, which runs above 32767.
        /// </summary>
        Offset<short> Fenix_ENC_IAS_Value = new Offset<short>(0x6316);
        Offset<short> Fenix_ENC_HDG_Value = new Offset<short>(0x6318);
        Offset<UInt16> Fenix_ENC_ALT_Value = new Offset<UInt16>(0x631A);
        Offset<short> Fenix_ENC_VS_Value = new Offset<short>(0x631C);

        /// <summary>
        /// Lights for the left EFIS buttons, filled from the I_FCU_EFIS1 LVars at each sync.
        /// </summary>
        Offset<byte> Fenix_BTN_EFIS_L_CSTR = new Offset<byte>(0x6320);
        Offset<byte> Fenix_BTN_EFIS_L_WPT = new Offset<byte>(0x6321);
        Offset<byte> Fenix_BTN_EFIS_L_VORD = new Offset<byte>(0x6322);
        Offset<byte> Fenix_BTN_EFIS_L_NDB = new Offset<byte>(0x6323);
        Offset<byte> Fenix_BTN_EFIS_L_ARPT = new Offset<byte>(0x6324);

        /// <summary>
        /// Unlike its neighbours, this offset is in the ChangeCheck group. The QNH stored by
        /// SyncroSimData_FenixA320 is therefore written by the next Process("ChangeCheck"). It has
        /// the same address as EFIS_QNH_CP.
        /// </summary>
        Offset<UInt16> Fenix_EFIS_QNH_CP = new Offset<UInt16>("ChangeCheck", 0x6326);

        /// <summary>
        /// ECAM page lights for the panel, filled from the I_ECAM LVars at each Fenix sync.
        /// </summary>
        Offset<byte> Fenix_ECAM_ENG = new Offset<byte>(0x6328);
        Offset<byte> Fenix_ECAM_BLEED = new Offset<byte>(0x6329);
        Offset<byte> Fenix_ECAM_PRESS = new Offset<byte>(0x632A);
        Offset<byte> Fenix_ECAM_ELEC = new Offset<byte>(0x632B);
        Offset<byte> Fenix_ECAM_HYD = new Offset<byte>(0x632C);
        Offset<byte> Fenix_ECAM_FUEL = new Offset<byte>(0x632D);
        Offset<byte> Fenix_ECAM_APU = new Offset<byte>(0x632E);
        Offset<byte> Fenix_ECAM_COND = new Offset<byte>(0x632F);

        Offset<byte> Fenix_ECAM_DOOR = new Offset<byte>(0x6338);
        Offset<byte> Fenix_ECAM_WHEEL = new Offset<byte>(0x6339);
        Offset<byte> Fenix_ECAM_FCTL = new Offset<byte>(0x633A);
        Offset<byte> Fenix_ECAM_CLRL = new Offset<byte>(0x633B);
        Offset<byte> Fenix_ECAM_STS = new Offset<byte>(0x633C);
        Offset<byte> Fenix_ECAM_CLRR = new Offset<byte>(0x633D);

        /// <summary>
        /// Captain CDU annunciators occupy 0x6350–0x6357. The first-officer set follows directly at
        /// 0x6358–0x635F.
        /// </summary>
        Offset<byte> Fenix_CDU_CPT_DASH = new Offset<byte>(0x6350);
        Offset<byte> Fenix_CDU_CPT_FAIL = new Offset<byte>(0x6351);
        Offset<byte> Fenix_CDU_CPT_FM = new Offset<byte>(0x6352);
        Offset<byte> Fenix_CDU_CPT_FM1 = new Offset<byte>(0x6353);
        Offset<byte> Fenix_CDU_CPT_FM2 = new Offset<byte>(0x6354);
        Offset<byte> Fenix_CDU_CPT_IND = new Offset<byte>(0x6355);
        Offset<byte> Fenix_CDU_CPT_MCDU_MENU = new Offset<byte>(0x6356);
        Offset<byte> Fenix_CDU_CPT_RDY = new Offset<byte>(0x6357);

        Offset<byte> Fenix_CDU_FO_DASH = new Offset<byte>(0x6358);
        Offset<byte> Fenix_CDU_FO_FAIL = new Offset<byte>(0x6359);
        Offset<byte> Fenix_CDU_FO_FM = new Offset<byte>(0x635A);
        Offset<byte> Fenix_CDU_FO_FM1 = new Offset<byte>(0x635B);
        Offset<byte> Fenix_CDU_FO_FM2 = new Offset<byte>(0x635C);
        Offset<byte> Fenix_CDU_FO_IND = new Offset<byte>(0x635D);
        Offset<byte> Fenix_CDU_FO_MCDU_MENU = new Offset<byte>(0x635E);
        Offset<byte> Fenix_CDU_FO_RDY = new Offset<byte>(0x635F);

        /// <summary>
        /// Lights for the right EFIS buttons sit 0x10 above the left ones.
        /// </summary>
        Offset<byte> Fenix_BTN_EFIS_R_CSTR = new Offset<byte>(0x6330);
        Offset<byte> Fenix_BTN_EFIS_R_WPT = new Offset<byte>(0x6331);
        Offset<byte> Fenix_BTN_EFIS_R_VORD = new Offset<byte>(0x6332);
        Offset<byte> Fenix_BTN_EFIS_R_NDB = new Offset<byte>(0x6333);
        Offset<byte> Fenix_BTN_EFIS_R_ARPT = new Offset<byte>(0x6334);

        Offset<UInt16> Fenix_EFIS_QNH_FO = new Offset<UInt16>("ChangeCheck", 0x6336);

        /// <summary>
        /// ChangeCheck annunciator bytes. They share addresses with the A32NX annunciator fields
        /// below, and each aircraft's sync fills its own set.
        /// </summary>
        Offset<byte> Fenix_MASTER_CAUT_CP_ANNUN = new Offset<byte>("ChangeCheck", 0x6344);
        Offset<byte> Fenix_MASTER_WARN_CP_ANNUN = new Offset<byte>("ChangeCheck", 0x6345);
        Offset<byte> Fenix_AUTOLAND_CP_ANNUN = new Offset<byte>("ChangeCheck", 0x6346);
        Offset<byte> Fenix_MASTER_CAUT_FO_ANNUN = new Offset<byte>("ChangeCheck", 0x6347);
        Offset<byte> Fenix_MASTER_WARN_FO_ANNUN = new Offset<byte>("ChangeCheck", 0x6348);
        Offset<byte> Fenix_AUTOLAND_FO_ANNUN = new Offset<byte>("ChangeCheck", 0x6349);

        #endregion
        #region Variable Off Generic Aircraft Set ()
        // Write Variabile

        Offset<byte> AIRCRAFT_VERSION = new Offset<byte>("ChangeCheck", 0x6242);
        /// <summary>
        /// Writing 9 here makes the A32NX, Fenix, 747 and 737 handlers call ForceClose. Other
        /// values are ignored.
        /// </summary>
        Offset<byte> COMMAND_TO_EXIT = new Offset<byte>("ChangeCheck", 0x6243);

        /// <summary>
        /// Key code for the captain CDU. FenixA320 passes nonzero codes to CDU_KeyButton and then
        /// resets the byte to 0.
        /// </summary>
        Offset<byte> AIRPLANE_CDU_CPT = new Offset<byte>("ChangeCheck", 0x6244);
        Offset<byte> AIRPLANE_CDU_FO = new Offset<byte>("ChangeCheck", 0x6245);

        /// <summary>
        /// Key code from 1 to 30 for ECAM_KeyButton, handled and reset to 0 the same way as the CDU
        /// byte.
        /// </summary>
        Offset<byte> ECAM_DIGITAL_INPUT = new Offset<byte>("ChangeCheck", 0x6246);
        /// <summary>
        /// Brightness byte for the upper ECAM. FenixA320 scales it into a float LVar.
        /// </summary>
        Offset<byte> ECAM_ANALOG_INPUT1 = new Offset<byte>("ChangeCheck", 0x6247);
        Offset<byte> ECAM_ANALOG_INPUT2 = new Offset<byte>("ChangeCheck", 0x6248);

        /// <summary>
        /// Declared over the same bytes as the CDU and ECAM inputs above, from 0x6244 to 0x6248
        /// (0x6249 for CHRONO_FO), so a change to one of those bytes is seen through both names.
        /// </summary>
        Offset<byte> MASTER_CAUT_CP = new Offset<byte>("ChangeCheck", 0x6244);
        Offset<byte> MASTER_WARN_CP = new Offset<byte>("ChangeCheck", 0x6245);
        Offset<byte> CHRONO_CP = new Offset<byte>("ChangeCheck", 0x6246);
        Offset<byte> MASTER_CAUT_FO = new Offset<byte>("ChangeCheck", 0x6247);
        Offset<byte> MASTER_WARN_FO = new Offset<byte>("ChangeCheck", 0x6248);
        Offset<byte> CHRONO_FO = new Offset<byte>("ChangeCheck", 0x6249);


        #endregion
        #region Variable Off A32NX (Sync MSFS)

        // Sincronizzazione dati MSFS Sims

        Offset<byte> A32NX_FCU_SPD_MANAGED_DOT = new Offset<byte>(0x6300);
        /// <summary>
        /// The A32NX output bytes use the same addresses as the Fenix outputs above. SyncroSimData
        /// fills them, and the group-less Process() in that method writes them.
        /// </summary>
        Offset<byte> A32NX_FCU_SPD_MANAGED_DASHES = new Offset<byte>(0x6301);
        Offset<byte> A32nx_FCU_SPD_MACH_TOGGLE = new Offset<byte>(0x6302);

        Offset<byte> A32NX_FCU_HDG_MANAGED_DOT = new Offset<byte>(0x6303);
        Offset<byte> A32NX_FCU_HDG_MANAGED_DASHES = new Offset<byte>(0x6304);

        Offset<byte> A32NX_FCU_ALT_MANAGED_DOT = new Offset<byte>(0x6306);

        Offset<byte> A32NX_FCU_APPR = new Offset<byte>(0x6307);
        Offset<byte> A32NX_FCU_LOC = new Offset<byte>(0x6308);
        Offset<byte> A32nx_HDG_TRK_VS_FPA = new Offset<byte>(0x6309);

        Offset<byte> A32NX_FCU_VS_MANAGED_DASH = new Offset<byte>(0x630B);
        Offset<byte> A32NX_FCU_VS_MANAGED_FPA = new Offset<byte>(0x630C);

        Offset<byte> A32nx_AP_1 = new Offset<byte>(0x630D);
        Offset<byte> A32nx_AP_2 = new Offset<byte>(0x630E);
        Offset<byte> A32nx_FCU_EXPED = new Offset<byte>(0x630F);
        Offset<byte> A32nx_AT = new Offset<byte>(0x6310);


        /// <summary>
        /// Filled from an LVar whose name keeps this mixed case exactly as written.
        /// </summary>
        Offset<byte> A32nx_SWAP_ALT_INCREMENT = new Offset<byte>(0x6311);

        Offset<byte> A32nx_FD_CPT = new Offset<byte>(0x6312);
        Offset<byte> A32nx_FD_FO = new Offset<byte>(0x6313);
        /// <summary>
        /// LS filter states read back at each sync. The LS button handlers compare against them to
        /// decide whether to write 0 or 1.
        /// </summary>
        Offset<byte> BTN_LS_1_FILTER_ACTIVE = new Offset<byte>(0x6314);
        Offset<byte> BTN_LS_2_FILTER_ACTIVE = new Offset<byte>(0x6315);
        /// <summary>
        /// Holds the A32NX_EFIS_L_OPTION value from the last sync. A32NX_FlyByWire reads it to
        /// decide whether an option button turns its option on or off.
        /// </summary>
        Offset<byte> BTN_EFIS_L_PUSHBUTTON = new Offset<byte>(0x6320);
        /// <summary>
        /// A default-group byte outside the 0x62xx/0x63xx blocks. It is refreshed by the Process()
        /// in SyncroSimData, and both flight-director outputs copy it.
        /// </summary>
        Offset<byte> FD_ANNUN_BOTH = new Offset<byte>(0x2EE0);
        Offset<byte> BTN_EFIS_R_PUSHBUTTON = new Offset<byte>(0x6330);

        /// <summary>
        /// ChangeCheck annunciators filled by SyncroSimData. Only the captain set is assigned
        /// there.
        /// </summary>
        Offset<byte> MASTER_CAUT_CP_ANNUN = new Offset<byte>("ChangeCheck", 0x6344);
        Offset<byte> MASTER_WARN_CP_ANNUN = new Offset<byte>("ChangeCheck", 0x6345);
        Offset<byte> AUTOLAND_CP_ANNUN = new Offset<byte>("ChangeCheck", 0x6346);
        Offset<byte> MASTER_CAUT_FO_ANNUN = new Offset<byte>("ChangeCheck", 0x6347);
        Offset<byte> MASTER_WARN_FO_ANNUN = new Offset<byte>("ChangeCheck", 0x6348);
        Offset<byte> AUTOLAND_FO_ANNUN = new Offset<byte>("ChangeCheck", 0x6349);
        #endregion


        #region IAP Core Var

        //Autoflight
        Offset<byte> CPF2020_START = new Offset<byte>(0x63FF);
        #endregion END IAP Core
        #endregion End Variable Offsets

        /// <summary>
        /// Countdown shared by the A32NX and Fenix handlers. Sending an encoder value sets it to 5,
        /// and while it is above zero each tick decrements it instead of syncing. Traced: set to 5
        /// in tick N and cut to 4 in that same tick, it reaches 0 at the end of tick N+4, so the
        /// sync runs again in tick N+5. At the Timer's default 100 ms interval that is about half a
        /// second later.
        /// </summary>
        int Delay = 0;
        /// <summary>
        /// Call counter for ReloadLVAR, reset to 0 once it passes 20.
        /// </summary>
        byte FlgReload = 0;
        /// <summary>
        /// Last left EFIS option seen by SyncroSimData. It is copied only when the freshly read
        /// value differs.
        /// </summary>
        byte Old_BTN_EFIS_L_PUSHBUTTON;

        #region Constructor 
        /// <summary>
        /// Builds the form, shows the disconnected state and starts the connection timer. The form
        /// starts minimized and out of the taskbar, and the designer code also sets Visible to
        /// false.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // Runs before any connection attempt, so the label first shows the disconnected text
            // in red.
            configureForm();

            // Start the app minimized - don't need it to take up screen real estate.
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
            // The designer sets this timer's Interval to 1000, so FSUIPCConnection.Open is tried
            // once a second until it succeeds.
            timerConnection.Start();

        }
        #endregion

        /// <summary>
        /// Makes one open attempt per tick. Only after a successful open does control pass to
        /// timerMain, whose first step assigns offset values that its Process call then sends.
        /// </summary>
        void timerConnection_Tick(object sender, EventArgs e)
        {
            try
            {
                // Throws when FSUIPC cannot be reached. The empty catch then leaves both timers as
                // they are, so the next tick tries again.
                FSUIPCConnection.Open();
                // stop the connect timer
                this.timerConnection.Stop();

                // enable data polling timer
                this.timerMain.Start();

                // Switches the label to the connected text with the simulator version.
                configureForm();
            }
            catch
            {
                // On connection exception, ignore and wait for the next attempt.
            }

        }

        /// <summary>
        /// Stays 0 until the first main tick has run InizializzaMemoria. Nothing resets it, so a
        /// reconnection after an error does not write the 255 block again.
        /// </summary>
        byte PrimoAccesso = 0;

        /// <summary>
        /// Assigns 255 to each of the eighty ChangeCheck bytes in the input block. The assignments
        /// reach FSUIPC with the Process("ChangeCheck") that follows in the same tick. Because
        /// 0x6242 becomes 255, AIRCRAFT_VERSION matches no handler until the panel writes a value
        /// from 1 to 6.
        /// </summary>
        void InizializzaMemoria()
        {
            ESA_6200.Value = 255;
            ESA_6201.Value = 255;
            ESA_6202.Value = 255;
            ESA_6203.Value = 255;
            ESA_6204.Value = 255;
            ESA_6205.Value = 255;
            ESA_6206.Value = 255;
            ESA_6207.Value = 255;
            ESA_6208.Value = 255;
            ESA_6209.Value = 255;
            ESA_620A.Value = 255;
            ESA_620B.Value = 255;
            ESA_620C.Value = 255;
            ESA_620D.Value = 255;
            ESA_620E.Value = 255;
            ESA_620F.Value = 255;

            ESA_6210.Value = 255;
            ESA_6211.Value = 255;
            ESA_6212.Value = 255;
            ESA_6213.Value = 255;
            ESA_6214.Value = 255;
            ESA_6215.Value = 255;
            ESA_6216.Value = 255;
            ESA_6217.Value = 255;
            ESA_6218.Value = 255;
            ESA_6219.Value = 255;
            ESA_621A.Value = 255;
            ESA_621B.Value = 255;
            ESA_621C.Value = 255;
            ESA_621D.Value = 255;
            ESA_621E.Value = 255;
            ESA_621F.Value = 255;

            ESA_6220.Value = 255;
            ESA_6221.Value = 255;
            ESA_6222.Value = 255;
            ESA_6223.Value = 255;
            ESA_6224.Value = 255;
            ESA_6225.Value = 255;
            ESA_6226.Value = 255;
            ESA_6227.Value = 255;
            ESA_6228.Value = 255;
            ESA_6229.Value = 255;
            ESA_622A.Value = 255;
            ESA_622B.Value = 255;
            ESA_622C.Value = 255;
            ESA_622D.Value = 255;
            ESA_622E.Value = 255;
            ESA_622F.Value = 255;

            ESA_6230.Value = 255;
            ESA_6231.Value = 255;
            ESA_6232.Value = 255;
            ESA_6233.Value = 255;
            ESA_6234.Value = 255;
            ESA_6235.Value = 255;
            ESA_6236.Value = 255;
            ESA_6237.Value = 255;
            ESA_6238.Value = 255;
            ESA_6239.Value = 255;
            ESA_623A.Value = 255;
            ESA_623B.Value = 255;
            ESA_623C.Value = 255;
            ESA_623D.Value = 255;
            ESA_623E.Value = 255;
            ESA_623F.Value = 255;

            ESA_6240.Value = 255;
            ESA_6241.Value = 255;
            ESA_6242.Value = 255;
            ESA_6243.Value = 255;
            ESA_6244.Value = 255;
            ESA_6245.Value = 255;
            ESA_6246.Value = 255;
            ESA_6247.Value = 255;
            ESA_6248.Value = 255;
            ESA_6249.Value = 255;
            ESA_624A.Value = 255;
            ESA_624B.Value = 255;
            ESA_624C.Value = 255;
            ESA_624D.Value = 255;
            ESA_624E.Value = 255;
            ESA_624F.Value = 255;
        }

        /// <summary>
        /// Reads the A32NX LVars into the output offsets, derives the QNH, heading, VS or FPA and
        /// speed values, and exchanges the default-group offsets with one Process() call. Speed,
        /// the Mach flag and the FPA result are assigned after that call. FCU_IAS and the VS offset
        /// are ChangeCheck offsets, so they go out with the next tick's Process("ChangeCheck"). The
        /// Mach flag is a default-group offset, so it goes out with the next sync's Process().
        /// </summary>
        void SyncroSimData()
        {
            // Stays 0 unless FPA mode is on. In FPA mode it holds the angle read from
            // A32NX_AUTOPILOT_FPA_SELECTED until it is scaled after Process().
            double FPA_Selected = 0;
            // Default-group flag at 0x63FF. Each sync sets it to 1, and ForceClose sets it to 0
            // before closing.
            CPF2020_START.Value = 1;

            // leggo valore dei Lvar
            A32NX_FCU_SPD_MANAGED_DOT.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_SPD_MANAGED_DOT");
            // Each flag LVar comes back as a double and is cast to a byte for its output offset.
            A32NX_FCU_SPD_MANAGED_DASHES.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_SPD_MANAGED_DASHES");
            // Kept as a double so that Mach values below 1 survive until they are scaled after
            // Process().
            double SPD_Selected = FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_SPEED_SELECTED");

            A32NX_FCU_HDG_MANAGED_DOT.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_HDG_MANAGED_DOT");
            A32NX_FCU_HDG_MANAGED_DASHES.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_HDG_MANAGED_DASHES");

            A32NX_FCU_ALT_MANAGED_DOT.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_ALT_MANAGED");

            A32NX_FCU_LOC.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_LOC_MODE_ACTIVE");
            A32NX_FCU_APPR.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_APPR_MODE_ACTIVE");
            A32nx_HDG_TRK_VS_FPA.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_TRK_FPA_MODE_ACTIVE");

            // The managed-FPA flag read here also decides, further down, whether the VS or the FPA
            // LVar is read.
            A32NX_FCU_VS_MANAGED_DASH.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_VS_MANAGED");
            A32NX_FCU_VS_MANAGED_FPA.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FCU_VS_MANAGED_FPA");

            A32nx_AP_1.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_1_ACTIVE");
            A32nx_AP_2.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_2_ACTIVE");
            A32nx_FCU_EXPED.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_FMA_EXPEDITE_MODE");
            A32nx_AT.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_AUTOTHRUST_STATUS");

            A32nx_SWAP_ALT_INCREMENT.Value = (byte)FSUIPCConnection.ReadLVar("A32nx_SWAP_ALT_INCREMENT");

            // Both flight-director bytes copy the offset at 0x2EE0. That offset is only refreshed
            // by the Process() later in this method, so the copies carry the value from the
            // previous sync.
            A32nx_FD_CPT.Value = FD_ANNUN_BOTH.Value;
            A32nx_FD_FO.Value = FD_ANNUN_BOTH.Value;

            // The LS filter states are read back here so the LS button handlers in A32NX_FlyByWire
            // can choose between writing 0 and 1.
            BTN_LS_1_FILTER_ACTIVE.Value = (byte)FSUIPCConnection.ReadLVar("BTN_LS_1_FILTER_ACTIVE");
            BTN_LS_2_FILTER_ACTIVE.Value = (byte)FSUIPCConnection.ReadLVar("BTN_LS_2_FILTER_ACTIVE");

            // Read at every sync because the EFIS option buttons compare against this value. While
            // Delay holds the sync back, the comparison uses the value from before the hold.
            BTN_EFIS_L_PUSHBUTTON.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_EFIS_L_OPTION");
            BTN_EFIS_R_PUSHBUTTON.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_EFIS_R_OPTION");

            MASTER_WARN_CP_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_MASTER_WARNING");
            MASTER_CAUT_CP_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_MASTER_CAUTION");
            AUTOLAND_CP_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_AUTOLAND_WARNING");

            // Keeps Old_BTN_EFIS_L_PUSHBUTTON equal to the last value read.
            if (BTN_EFIS_L_PUSHBUTTON.Value != Old_BTN_EFIS_L_PUSHBUTTON)
            {
                Old_BTN_EFIS_L_PUSHBUTTON = BTN_EFIS_L_PUSHBUTTON.Value;
            }

            double ValoreQNH;
            // Widened to double before dividing so that the division keeps its fraction.
            ValoreQNH = ALTIMETER_VALUE.Value;
            // Adding 0.5 before the ushort cast makes the truncation round to the nearest whole
            // value for positive readings.
            ValoreQNH = (ValoreQNH / 16) + 0.5;

            EFIS_QNH_CP.Value = (ushort)ValoreQNH;
            // The first officer gets the captain value, so both QNH displays match on this
            // aircraft.
            EFIS_QNH_FO.Value = EFIS_QNH_CP.Value;

            // While the heading dashes flag is nonzero, the heading offset keeps its previous
            // value.
            if (A32NX_FCU_HDG_MANAGED_DASHES.Value == 0)
            { 
                // Stored in the ChangeCheck offset at 0x6318, which A32NX_FlyByWire also watches.
                // The cast drops any fraction, so 123.7 becomes 123.
                A32NX_AUTOPILOT_HEADING_SELECTED.Value = (ushort)FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_HEADING_SELECTED");
            }

            // In FPA mode the angle is kept in FPA_Selected and only scaled into the VS offset
            // after Process(). Otherwise the selected VS is stored directly.
            if(A32NX_FCU_VS_MANAGED_FPA.Value==0)
            {
                // Cast to short so that negative speeds keep their sign; for example, -1500.0
                // becomes -1500.
                A32NX_AUTOPILOT_VS_SELECTED.Value = (short)FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_VS_SELECTED");
            }
            else
            {
                // The angle is held until after Process(), where the code below turns it into
                // tenths.
                FPA_Selected = FSUIPCConnection.ReadLVar("A32NX_AUTOPILOT_FPA_SELECTED");
            }
            // Update Simulatore MSFS 

            FCU_ALT.Value=(ushort)(FCU_ALT_SIM.Value / 19975);



            // Writes the default-group offsets assigned above and reads the rest of that group.
            // The ChangeCheck offsets assigned above go out with the next tick's
            // Process("ChangeCheck").
            FSUIPCConnection.Process();

            // Speed is only copied while the speed dashes flag is 0. While the dashes show,
            // FCU_IAS and the Mach flag keep their previous values.
            if(A32NX_FCU_SPD_MANAGED_DASHES.Value==0)
            {
                // A selected speed of exactly 255.0 is skipped, which leaves the panel values
                // unchanged.
                if(SPD_Selected!=255.0)
                {
                    // Values below 1.0 are treated as Mach. For example, 0.78 sets the Mach flag
                    // and stores 78, while 250.0 clears the flag and stores 250.
                    if(SPD_Selected<1.0)
                    {
                        A32nx_FCU_SPD_MACH_TOGGLE.Value = 1;
                        FCU_IAS.Value = (ushort)(SPD_Selected * 100.0);
                    }
                    else
                    {
                        A32nx_FCU_SPD_MACH_TOGGLE.Value= 0;
                        FCU_IAS.Value = (ushort)SPD_Selected;
                    }
                }
            }
            // Runs only in FPA mode and uses the angle read before Process().
            if(A32NX_FCU_VS_MANAGED_FPA.Value!=0)
            {
                // The sign of the angle read picks the rounding direction. An angle of 0 takes
                // this branch and stores 0.
                if(FPA_Selected>=0)
                {
                    // The tiny bias pushes values that the double holds just under a tenth back
                    // over it before the cast truncates. For example, 0.3 held as
                    // 0.29999999999999999 gives 3.000001, which is stored as 3, and 2.5 gives 25.
                    A32NX_AUTOPILOT_VS_SELECTED.Value = (short)((FPA_Selected + 0.0000001) * 10.0);
                }

                if (FPA_Selected < 0)
                {
                    // For negative angles the bias is subtracted, because the cast truncates
                    // toward zero. For example, -1.2 gives -12.000001, which is stored as -12.
                    A32NX_AUTOPILOT_VS_SELECTED.Value = (short)((FPA_Selected - 0.0000001) * 10.0);
                }
            }

            
        }
        // Timer che una volta tic lungo le modifiche scatta Call Back per le modifiche nel frame
        void timerMain_Tick(object sender, EventArgs e)
        {
            // First tick only: fills the 255 block before the first Process("ChangeCheck") sends
            // it. The call sits outside the try, and it only assigns offset values in memory.
            if(PrimoAccesso==0)
            {
                InizializzaMemoria();
               PrimoAccesso=1; 
            }
            // Any exception from the Process call or from a handler, including LVar reads and
            // writes, ends in the catch below.
            try
            {
                // Process all the FSUIPC offset values, without this line you wont get new values for your offsets!
                FSUIPCConnection.Process("ChangeCheck");

                // Values other than 1–6 run no handler, and therefore no sync back to the panels
                // either. Every ChangeCheck offset is still read on each tick whatever the
                // aircraft.
                if (AIRCRAFT_VERSION.Value == 1)
                {
                    // Version 1 runs the A32NX handler, which also runs SyncroSimData unless Delay
                    // is counting down.
                    A32NX_FlyByWire(sender);
                }
                else if (AIRCRAFT_VERSION.Value == 2)
                {
                    ASOBO_A320_NEO(sender);
                }
                else if (AIRCRAFT_VERSION.Value == 3)
                {
                    // Version 3 runs the 747 handler, which syncs on every tick with no Delay
                    // hold.
                    ASOBO_B747(sender);
                }
                else if (AIRCRAFT_VERSION.Value == 4)
                {
                    ASOBO_B787(sender);

                }
                else if (AIRCRAFT_VERSION.Value == 5)
                {
                    // Version 5 syncs first and then checks the exit command.
                    PMDG737ngx_SYNC(sender);
                }
                else if (AIRCRAFT_VERSION.Value == 6)
                {
                    // Version 6 runs the Fenix handler, the only one that forwards CDU and ECAM
                    // key codes.
                    FenixA320(sender);
                }
            }
            catch (Exception ex)
            {
                // Stopped first so that no further tick runs while the message box is open or the
                // connection is closed.
                timerMain.Stop();
                // Closed so that the label shows it and timerConnection_Tick can open it again.
                FSUIPCConnection.Close();

                // MessageBox.Show blocks until the user dismisses it. Both timers are stopped
                // meanwhile, so no retry starts until the user presses OK.
                MessageBox.Show("Communication with FSUIPC Failed\n\n" + ex.Message, "FSUIPC", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The label turns red with the disconnected text, since IsOpen is now false.
                configureForm();

                // Restarts the once-a-second retries. On success, timerConnection_Tick starts
                // timerMain again, and PrimoAccesso keeps the 255 block from being written again.
                timerConnection.Start();
            }
        }
        /// <summary>
        /// Turns changed A32NX panel bytes into simulator controls and LVar or HVar writes, then
        /// syncs unless Delay is counting down. Each button byte acts on any change of value, so
        /// the panel signals a press by writing a value different from the last one; the same value
        /// written twice counts only once.
        /// </summary>
        void A32NX_FlyByWire(object myObj)
        {
            //--------------------------------------------------------
            // MAIN AUTO PILOT
            //--------------------------------------------------------

            if ((A32NX_FCU_AP_1_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(A32NX_FCU_AP_1_CONTROL, 1);
            }
            if ((A32NX_FCU_AP_2_PUSH).ValueChanged)
            {
                // Each push below sends one control with parameter 1. The order of these checks is
                // the order in which several presses seen in one tick reach the simulator.
                FSUIPCConnection.SendControlToFS(32769, 1);
            }
            if ((A32NX_FCU_ATHR_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32771, 1);
            }
            if ((A32NX_FCU_SPD_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32776, 1);
            }
            if ((A32NX_FCU_SPD_PULL).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32777, 1);
            }
            if ((A32NX_FCU_SPD_MACH_TOGGLE_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32778, 1);
            }
            if ((A32NX_FCU_HDG_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32782, 1);
            }

            if ((A32NX_FCU_HDG_PULL).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32783, 1);
            }

            if ((A32NX_FCU_HDG_TRK_VS_FPA_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32784, 1);
            }
            if ((A32NX_FCU_ALT_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32788, 1);
            }
            if ((A32NX_FCU_ALT_PULL).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32789, 1);
            }
            if ((A32NX_FCU_VS_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32793, 1);

            }
            if ((A32NX_FCU_VS_PULL).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32794, 1);
            }
            if ((A32NX_FCU_LOC_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32795, 1);
            }
            if ((A32NX_FCU_APPR_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32796, 1);
            }
            if ((A32NX_FCU_EXPED_PUSH).ValueChanged)
            {
                FSUIPCConnection.SendControlToFS(32797, 1);
            }
            //--------------------------------------------------------
            // CHANGE HEADING, INRCEMENT OR VERTICAL SPEED
            //--------------------------------------------------------


            if ((A32NX_AUTOPILOT_HEADING_SELECTED).ValueChanged)
            {
                // Sends the new heading itself as the control parameter and starts the Delay hold.
                // While Delay counts down, SyncroSimData is skipped, so the heading offset is not
                // rewritten from the simulator during that time.
                FSUIPCConnection.SendControlToFS(32781, A32NX_AUTOPILOT_HEADING_SELECTED.Value);
                Delay = 5; // ritardo tra encoder
            }
            if ((A32NX_AUTOPILOT_VS_SELECTED).ValueChanged)
            {
                // Sent signed. In FPA mode the offset holds the angle in tenths, as SyncroSimData
                // stores it.
                FSUIPCConnection.SendControlToFS(32792, A32NX_AUTOPILOT_VS_SELECTED.Value);
                Delay = 5; // ritardo tra encoder
            }


            if ((FCU_IAS).ValueChanged)
            {
                // FCU_IAS holds knots, or the Mach value times 100, as SyncroSimData stores it,
                // and that same number is sent as the parameter.
                FSUIPCConnection.SendControlToFS(32775, FCU_IAS.Value);
                Delay = 5; // ritardo tra encoder
            }


            //-----------------------------------------------------
            // CHANGE FPA
            //--------------------------------------------------------

            if ((A32NX_FCU_METRIC_ALT_TOGGLE).ValueChanged)
            {
                // The panel byte is written unchanged as the LVar value.
                FSUIPCConnection.WriteLVar("A32NX_METRIC_ALT_TOGGLE", A32NX_FCU_METRIC_ALT_TOGGLE.Value);
            }

            if ((A32NX_FCU_ALT_INCREMENT).ValueChanged)
            {
                // 0 selects 100 and any other value selects 1000. The two branches use WriteLVar
                // and SetLVAR, and SetLVAR makes the same WriteLVar call.
                if (A32NX_FCU_ALT_INCREMENT.Value == 0)
                {
                    FSUIPCConnection.WriteLVar("XMLVAR_Autopilot_Altitude_Increment", 100);
                }
                else
                {
                    SetLVAR("XMLVAR_Autopilot_Altitude_Increment", 1000);
                }
            }

            // EXIT SOFTWARE
            if ((COMMAND_TO_EXIT).ValueChanged)
            {
                // Only the value 9 closes the program. Other values written to 0x6243 are ignored.
                if (COMMAND_TO_EXIT.Value == 9)
                {
                    ForceClose();
                    // The connection is closed now, so nothing more runs in this tick.
                    return;
                }
            }


            //--------------------------------------------------------
            // MFD CP
            //--------------------------------------------------------

            if ((A32NX_LS_CPT).ValueChanged)
            {
                // Each change flips the LS filter against the state last read by SyncroSimData: 1
                // becomes 0, and any other value becomes 1.
                if (BTN_LS_1_FILTER_ACTIVE.Value == 1) { SetLVAR("BTN_LS_1_FILTER_ACTIVE", 0); }
                else { SetLVAR("BTN_LS_1_FILTER_ACTIVE", 1); }
            }

            if ((A32NX_MFD_BTN_CSTR_1).ValueChanged)
            {
                // The five left buttons use these option numbers: CSTR 1, VORD 2, WPT 3, NDB 4,
                // ARPT 5. Pressing the button whose option is already on writes 0. Otherwise its
                // own number replaces whatever was on, so only one option is active at a time.
                if (BTN_EFIS_L_PUSHBUTTON.Value == 1) { SetLVAR("A32NX_EFIS_L_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_L_OPTION", 1); }
            }

            if ((A32NX_MFD_BTN_WPT_1).ValueChanged)
            {
                // Example: the option reads 1 (CSTR) and WPT is pressed, so 3 is written. If WPT
                // is pressed again after the next sync has read 3, it writes 0.
                if (BTN_EFIS_L_PUSHBUTTON.Value == 3) { SetLVAR("A32NX_EFIS_L_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_L_OPTION", 3); }
            }

            if ((A32NX_MFD_BTN_VORD_1).ValueChanged)
            {
                if (BTN_EFIS_L_PUSHBUTTON.Value == 2) { SetLVAR("A32NX_EFIS_L_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_L_OPTION", 2); }
            }

            if ((A32NX_MFD_BTN_NDB_1).ValueChanged)
            {
                if (BTN_EFIS_L_PUSHBUTTON.Value == 4) { SetLVAR("A32NX_EFIS_L_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_L_OPTION", 4); }
            }

            if ((A32NX_MFD_BTN_ARPT_1).ValueChanged)
            {
                if (BTN_EFIS_L_PUSHBUTTON.Value == 5) { SetLVAR("A32NX_EFIS_L_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_L_OPTION", 5); }
            }

            if ((A32NX_MFD_NAV_MODE_1).ValueChanged)
            {
                // The mode value passes straight through, so the panel sends the numbers the LVar
                // uses.
                FSUIPCConnection.WriteLVar("A32NX_EFIS_L_ND_MODE", A32NX_MFD_NAV_MODE_1.Value);
            }

            if ((A32NX_MFD_NAV_Range_1).ValueChanged)
            {
                SetLVAR("A32NX_EFIS_L_ND_RANGE", A32NX_MFD_NAV_Range_1.Value);
            }

            if ((A32NX_QNH_BARO_SELECTOR_1).ValueChanged)
            {
                SetLVAR("XMLVAR_Baro_Selector_HPA_1", A32NX_QNH_BARO_SELECTOR_1.Value);
            }

            if ((A32NX_QNH_KNOB_PUSH_1).ValueChanged)
            {
                // The knob byte is written as the baro mode.
                SetLVAR("XMLVAR_Baro1_Mode", A32NX_QNH_KNOB_PUSH_1.Value);
            }

            if ((A32NX_QNH_KNOB_PULL_1).ValueChanged)
            {
                // Only a pull value of 2 sets mode 2. Any other value on this byte does nothing.
                if (A32NX_QNH_KNOB_PULL_1.Value == 2) { SetLVAR("XMLVAR_Baro1_Mode", 2); }
            }


            if ((A32NX_ADF1_VOR1_SW_1).ValueChanged)
            {
                // Navaid switch positions pass through unchanged.
                SetLVAR("A32NX_EFIS_L_NAVAID_1_MODE", A32NX_ADF1_VOR1_SW_1.Value);
            }

            if ((A32NX_ADF2_VOR2_SW_1).ValueChanged)
            {
                SetLVAR("A32NX_EFIS_L_NAVAID_2_MODE", A32NX_ADF2_VOR2_SW_1.Value);
            }

            //----------------------------------
            // PANEL MFD FO
            //-----------------------

            //--------------------------------------------------------
            // MFD FO
            //--------------------------------------------------------

            if ((A32NX_LS_FO).ValueChanged)
            {
                // The first-officer handlers mirror the captain ones, using the _2 bytes and the R
                // LVars.
                if (BTN_LS_2_FILTER_ACTIVE.Value == 1) { SetLVAR("BTN_LS_2_FILTER_ACTIVE", 0); }
                else { SetLVAR("BTN_LS_2_FILTER_ACTIVE", 1); }
            }

            if ((A32NX_MFD_BTN_CSTR_2).ValueChanged)
            {
                if (BTN_EFIS_R_PUSHBUTTON.Value == 1) { SetLVAR("A32NX_EFIS_R_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_R_OPTION", 1); }
            }

            if ((A32NX_MFD_BTN_WPT_2).ValueChanged)
            {
                if (BTN_EFIS_R_PUSHBUTTON.Value == 3) { SetLVAR("A32NX_EFIS_R_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_R_OPTION", 3); }
            }

            if ((A32NX_MFD_BTN_VORD_2).ValueChanged)
            {
                if (BTN_EFIS_R_PUSHBUTTON.Value == 2) { SetLVAR("A32NX_EFIS_R_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_R_OPTION", 2); }
            }

            if ((A32NX_MFD_BTN_NDB_2).ValueChanged)
            {
                if (BTN_EFIS_R_PUSHBUTTON.Value == 4) { SetLVAR("A32NX_EFIS_R_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_R_OPTION", 4); }
            }

            if ((A32NX_MFD_BTN_ARPT_2).ValueChanged)
            {
                if (BTN_EFIS_R_PUSHBUTTON.Value == 5) { SetLVAR("A32NX_EFIS_R_OPTION", 0); }
                else { SetLVAR("A32NX_EFIS_R_OPTION", 5); }
            }

            if ((A32NX_MFD_NAV_MODE_2).ValueChanged)
            {
                // Written through SetLVAR, which makes the same WriteLVar call that the captain
                // mode handler makes directly.
                SetLVAR("A32NX_EFIS_R_ND_MODE", A32NX_MFD_NAV_MODE_2.Value);
            }

            if ((A32NX_MFD_NAV_Range_2).ValueChanged)
            {
                SetLVAR("A32NX_EFIS_R_ND_RANGE", A32NX_MFD_NAV_Range_2.Value);
            }

            if ((A32NX_QNH_BARO_SELECTOR_2).ValueChanged)
            {
                SetLVAR("XMLVAR_Baro_Selector_HPA_2", A32NX_QNH_BARO_SELECTOR_2.Value);
            }

            if ((A32NX_ADF1_VOR1_SW_2).ValueChanged)
            {
                SetLVAR("A32NX_EFIS_R_NAVAID_1_MODE", A32NX_ADF1_VOR1_SW_2.Value);
            }

            if ((A32NX_ADF2_VOR2_SW_2).ValueChanged)
            {
                SetLVAR("A32NX_EFIS_R_NAVAID_2_MODE", A32NX_ADF2_VOR2_SW_2.Value);
            }



            //--------------------------------------------------------
            // LAMPADE MASTER CAUT & WARN
            //--------------------------------------------------------


            if ((MASTER_CAUT_CP).ValueChanged)
            {
                // The panel byte value is written straight into the simulator's master caution
                // LVar.
                SetLVAR("A32NX_MASTER_CAUTION", MASTER_CAUT_CP.Value);
            }

            if ((MASTER_WARN_CP).ValueChanged)
            {
                SetLVAR("A32NX_MASTER_WARNING", MASTER_WARN_CP.Value);
            }

            if ((CHRONO_CP).ValueChanged)
            {
                // Any change fires the HVar once. The byte value itself is not sent.
                SetHVAR("H:A32NX_EFIS_L_CHRONO_PUSHED");
            }

            if ((CHRONO_FO).ValueChanged)
            {
                SetHVAR("H:A32NX_EFIS_R_CHRONO_PUSHED");
            }


            // Runs the sync only when no encoder hold is pending. Otherwise the hold is counted
            // down by one tick.
            if (Delay == 0)
            {
                SyncroSimData();
            }
            else { Delay--; }
        }
        // Chiusura Software

        void ForceClose()
        {
            // Clears the 0x63FF flag and sends it with Process() before Close(). FormClosing
            // closes the FSUIPC connection, so this write has to go out first.
            CPF2020_START.Value = 0;
            FSUIPCConnection.Process();
            // Raises FormClosing, which stops both timers and closes the connection.
            Close();
        }

        /// <summary>
        /// Counts calls and asks MSFSVariableServices to reload on the 21st call, then starts
        /// counting again. The calls in between only increment the counter.
        /// </summary>
        void ReloadLVAR(object myObj)
        {
            FlgReload = (byte)(FlgReload +1);
            if (FlgReload>20)
            {
                MSFSVariableServices.Reload();
                FlgReload = 0;
            }
        }


        void ASOBO_A320_NEO(object myObj)
        {

        }

        /// <summary>
        /// Drives the Fenix A320 from the panel bytes. Most buttons become a pulse: the S_ LVar is
        /// set to 1, the thread sleeps 100 ms, then the LVar is set to 0. Each pulse holds up the
        /// timer tick, so several changes in one tick add their sleeps together. Encoder targets
        /// become step counts on E_ LVars, CDU and ECAM key codes go through CDU_KeyButton and
        /// ECAM_KeyButton, and syncing follows unless Delay is counting down.
        /// </summary>
        void FenixA320(object myObj)
        {


            //--------------------------------------------------------
            // MAIN AUTO PILOT
            //--------------------------------------------------------

            if ((Fenix_FCU_AP_1_PUSH).ValueChanged)
            {
                // A pulse of 1, a 100 ms wait, then 0, so the simulator sees one press and release
                // from a single change of the panel byte.
                SetLVAR("S_FCU_AP1", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_AP1", 0);
            }
            if ((Fenix_FCU_AP_2_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_AP2", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_AP2", 0);
            }
            if ((Fenix_FCU_ATHR_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_ATHR", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_ATHR", 0);
            }
            if ((Fenix_FCU_SPD_PUSH).ValueChanged)
            {
                // Push and pull write 1 and 0 to the same LVar and leave it set, unlike the pulsed
                // buttons.
                SetLVAR("S_FCU_SPEED", 1);
            }
            if ((Fenix_FCU_SPD_PULL).ValueChanged)
            {
                SetLVAR("S_FCU_SPEED", 0);
            }
            if ((Fenix_FCU_SPD_MACH_TOGGLE_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_SPD_MACH", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_SPD_MACH", 0);
            }
            if ((Fenix_FCU_HDG_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_HEADING", 1);
            }

            if ((Fenix_FCU_HDG_PULL).ValueChanged)
            {
                SetLVAR("S_FCU_HEADING", 0);
            }

            if ((Fenix_FCU_HDG_TRK_VS_FPA_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_HDGVS_TRKFPA", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_HDGVS_TRKFPA", 0);
            }
            if ((Fenix_FCU_ALT_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_ALTITUDE", 1);
            }
            if ((Fenix_FCU_ALT_PULL).ValueChanged)
            {
                SetLVAR("S_FCU_ALTITUDE", 0);
            }
            if ((Fenix_FCU_VS_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_VERTICAL_SPEED", 1);

            }
            if ((Fenix_FCU_VS_PULL).ValueChanged)
            {
                SetLVAR("S_FCU_VERTICAL_SPEED", 0);
            }
            if ((Fenix_FCU_LOC_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_LOC", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_LOC", 0);
            }
            if ((Fenix_FCU_APPR_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_APPR", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_APPR", 0);
            }
            if ((Fenix_FCU_EXPED_PUSH).ValueChanged)
            {
                SetLVAR("S_FCU_EXPED", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EXPED", 0);
            }


            //--------------------------------------------------------
            // CHANGE HEADING, INRCEMENT OR VERTICAL SPEED
            //--------------------------------------------------------
            int temp_N_FCU;
            int temp_E_FCU;
            // The speed encoder works in steps. The panel sends a target, and the gap between that
            // target and the displayed N_FCU_SPEED is added to the E_FCU_SPEED position. Example:
            // target 250, shown 240, E at 1000, so E becomes 1010.
            if ((Fenix_IAS_Value_From_HD).ValueChanged)
            {
                temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_SPEED");
                // Both LVars are read into locals before Process(), and the comparison below uses
                // these fresh values.
                temp_N_FCU = (short)FSUIPCConnection.ReadLVar("N_FCU_SPEED");

                FSUIPCConnection.Process();

                if (Fenix_IAS_Value_From_HD.Value > temp_N_FCU)
                {
                    // When the target equals the shown value, neither branch runs and E is written
                    // back unchanged.
                    temp_E_FCU = temp_E_FCU + (Fenix_IAS_Value_From_HD.Value - temp_N_FCU);
                }
                else if (Fenix_IAS_Value_From_HD.Value < temp_N_FCU)
                {
                    temp_E_FCU = temp_E_FCU - (temp_N_FCU - Fenix_IAS_Value_From_HD.Value);
                }
                SetLVAR("E_FCU_SPEED", temp_E_FCU);
                Delay = 5; // ritardo tra encoder

                // The extra 100 ms pause after the write holds this tick before the next encoder
                // is handled.
                Thread.Sleep(100);
            }



            // Heading uses the same step rule as speed: one step per unit of gap.
            if ((Fenix_HDG_Value_From_HD).ValueChanged)
            {
                temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_HEADING");
                temp_N_FCU = (short)FSUIPCConnection.ReadLVar("N_FCU_HEADING");
                FSUIPCConnection.Process();

                if (Fenix_HDG_Value_From_HD.Value > temp_N_FCU)
                {
                    temp_E_FCU = temp_E_FCU + (Fenix_HDG_Value_From_HD.Value - temp_N_FCU);
                }
                else if (Fenix_HDG_Value_From_HD.Value < temp_N_FCU)
                {
                    temp_E_FCU = temp_E_FCU - (temp_N_FCU - Fenix_HDG_Value_From_HD.Value);
                }
                SetLVAR("E_FCU_HEADING", temp_E_FCU);

                Delay = 5; // ritardo tra encoder
                Thread.Sleep(100);
            }
            // Altitude steps divide the gap by 1000 when the scale flag from the last sync is 1,
            // and by 100 otherwise; integer division drops the remainder. Example: target 12000
            // against 10000 shown gives 2 steps with the flag at 1, or 20 steps with the flag at
            // 0. A gap of 150 at step size 100 gives 1 step.
            if ((Fenix_ALT_Value_From_HD).ValueChanged)
            {
                temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_ALTITUDE");
                // N_FCU_ALTITUDE is cast to ushort, so altitudes above 32767 stay positive.
                temp_N_FCU = (ushort)FSUIPCConnection.ReadLVar("N_FCU_ALTITUDE");
                FSUIPCConnection.Process();

                if (Fenix_ALT_Value_From_HD.Value > temp_N_FCU)
                {
                    if (Fenix_SWAP_ALT_INCREMENT.Value == 1)
                    {
                        temp_E_FCU = temp_E_FCU + ((Fenix_ALT_Value_From_HD.Value - temp_N_FCU) / 1000);
                    }
                    else
                    {
                        temp_E_FCU = temp_E_FCU + ((Fenix_ALT_Value_From_HD.Value - temp_N_FCU) / 100);
                    }

                }
                else if (Fenix_ALT_Value_From_HD.Value < temp_N_FCU)
                {
                    if (Fenix_SWAP_ALT_INCREMENT.Value == 1)
                    {
                        temp_E_FCU = temp_E_FCU - ((temp_N_FCU - Fenix_ALT_Value_From_HD.Value) / 1000);
                    }
                    else
                    {
                        temp_E_FCU = temp_E_FCU - ((temp_N_FCU - Fenix_ALT_Value_From_HD.Value) / 100);
                    }
                }
                SetLVAR("E_FCU_ALTITUDE", temp_E_FCU);
                Delay = 5; // ritardo tra encoder
                Thread.Sleep(100);
            }
            // Vertical-speed steps are the gap divided by 100. A target of 1500 against 1000 shown
            // gives 5 steps up, and a target of -500 against 0 gives 5 steps down.
            if ((Fenix_VS_Value_From_HD).ValueChanged)
            {
                temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_VS");
                temp_N_FCU = (short)FSUIPCConnection.ReadLVar("N_FCU_VS");
                FSUIPCConnection.Process();

                if (Fenix_VS_Value_From_HD.Value > temp_N_FCU)
                {
                    temp_E_FCU = temp_E_FCU + ((Fenix_VS_Value_From_HD.Value - temp_N_FCU) / 100);
                }
                else if (Fenix_VS_Value_From_HD.Value < temp_N_FCU)
                {
                    temp_E_FCU = temp_E_FCU - ((temp_N_FCU - Fenix_VS_Value_From_HD.Value) / 100);
                }
                SetLVAR("E_FCU_VS", temp_E_FCU);
                Delay = 5; // ritardo tra encoder
                Thread.Sleep(100);
            }

            // The byte is a step count. It is added to E_FCU_EFIS2_BARO, and the offset is then
            // set to 0 so that the same count sent again still shows as a change. If the reset to
            // 0 is later seen as a change, the nonzero check keeps it from stepping.
            if ((Fenix_INC_FO_QNH_From_HD).ValueChanged)
            {
                if (Fenix_INC_FO_QNH_From_HD.Value != 0)
                {
                    temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_EFIS2_BARO");
                    FSUIPCConnection.Process();
                    temp_E_FCU = temp_E_FCU + Fenix_INC_FO_QNH_From_HD.Value;
                    SetLVAR("E_FCU_EFIS2_BARO", temp_E_FCU);
                    Thread.Sleep(100);
                    Delay = 5;
                    // This is a ChangeCheck offset, so the 0 is written on the next
                    // Process("ChangeCheck").
                    Fenix_INC_FO_QNH_From_HD.Value = 0;
                }
            }
            // The decrement case takes the count off the same E LVar.
            if ((Fenix_DEC_FO_QNH_From_HD).ValueChanged)
            {
                if (Fenix_DEC_FO_QNH_From_HD.Value != 0)
                {
                    temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_EFIS2_BARO");
                    FSUIPCConnection.Process();
                    temp_E_FCU = temp_E_FCU - Fenix_DEC_FO_QNH_From_HD.Value;
                    SetLVAR("E_FCU_EFIS2_BARO", temp_E_FCU);
                    Thread.Sleep(100);
                    Delay = 5;
                    Fenix_DEC_FO_QNH_From_HD.Value = 0;
                }
            }
            // The captain QNH uses E_FCU_EFIS1_BARO with the same step-and-reset rule.
            if ((Fenix_INC_CP_QNH_From_HD).ValueChanged)
            {
                if (Fenix_INC_CP_QNH_From_HD.Value != 0)
                {
                    temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_EFIS1_BARO");
                    FSUIPCConnection.Process();
                    temp_E_FCU = temp_E_FCU + Fenix_INC_CP_QNH_From_HD.Value;
                    SetLVAR("E_FCU_EFIS1_BARO", temp_E_FCU);
                    Thread.Sleep(100);
                    Delay = 5;
                    Fenix_INC_CP_QNH_From_HD.Value = 0;
                }
            }
            if ((Fenix_DEC_CP_QNH_From_HD).ValueChanged)
            {
                if (Fenix_DEC_CP_QNH_From_HD.Value != 0)
                {
                    temp_E_FCU = (short)FSUIPCConnection.ReadLVar("E_FCU_EFIS1_BARO");
                    FSUIPCConnection.Process();
                    temp_E_FCU = temp_E_FCU - Fenix_DEC_CP_QNH_From_HD.Value;
                    SetLVAR("E_FCU_EFIS1_BARO", temp_E_FCU);
                    Thread.Sleep(100);
                    Delay = 5;
                    Fenix_DEC_CP_QNH_From_HD.Value = 0;
                }
            }



            //-----------------------------------------------------
            // CHANGE FPA
            //--------------------------------------------------------

            if ((Fenix_FCU_METRIC_ALT_TOGGLE).ValueChanged)
            {
                // Every change pulses the metric toggle, whatever value the panel byte holds.
                SetLVAR("S_FCU_METRIC_ALT", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_METRIC_ALT", 0);
            }

            if ((Fenix_FCU_ALT_INCREMENT).ValueChanged)
            {
                // 0 selects scale 0 and any other value selects scale 1. The next sync reads
                // S_FCU_ALTITUDE_SCALE back into Fenix_SWAP_ALT_INCREMENT for the altitude
                // encoder.
                if (Fenix_FCU_ALT_INCREMENT.Value == 0)
                {
                    SetLVAR("S_FCU_ALTITUDE_SCALE", 0);
                }
                else
                {
                    SetLVAR("S_FCU_ALTITUDE_SCALE", 1);
                }
            }

            // EXIT SOFTWARE
            if ((COMMAND_TO_EXIT).ValueChanged)
            {
                // Same exit rule as the other handlers: only 9 closes.
                if (COMMAND_TO_EXIT.Value == 9)
                {
                    ForceClose();
                    // The connection is closed now, so nothing more runs in this tick.
                    return;
                }
            }


            //--------------------------------------------------------
            // MFD CP
            //--------------------------------------------------------


            if ((Fenix_FD_CPT).ValueChanged)
            {
                // The EFIS and MFD buttons are all pulses, so the value the panel writes does not
                // matter.
                SetLVAR("S_FCU_EFIS1_FD", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_FD", 0);
            }

            if ((Fenix_LS_CPT).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_LS", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_LS", 0);
            }

            if ((Fenix_MFD_BTN_CSTR_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_CSTR", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_CSTR", 0);
            }

            if ((Fenix_MFD_BTN_WPT_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_WPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_WPT", 0);
            }

            if ((Fenix_MFD_BTN_VORD_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_VORD", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_VORD", 0);
            }

            if ((Fenix_MFD_BTN_NDB_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_NDB", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_NDB", 0);
            }

            if ((Fenix_MFD_BTN_ARPT_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_ARPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS1_ARPT", 0);
            }
            if ((Fenix_MFD_NAV_MODE_1).ValueChanged)
            {
                // Mode and zoom pass the panel value through to LVars that stay set.
                SetLVAR("S_FCU_EFIS1_ND_MODE", Fenix_MFD_NAV_MODE_1.Value);
            }

            if ((Fenix_MFD_NAV_Range_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_ND_ZOOM", Fenix_MFD_NAV_Range_1.Value);
            }
            if ((Fenix_QNH_BARO_SELECTOR_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_BARO_MODE", Fenix_QNH_BARO_SELECTOR_1.Value);
            }

            if ((Fenix_QNH_KNOB_PUSH_1).ValueChanged)
            {
                // Push writes 0 and pull writes 1 to the same STD LVar.
                SetLVAR("S_FCU_EFIS1_BARO_STD", 0);
            }

            if ((Fenix_QNH_KNOB_PULL_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_BARO_STD", 1);
            }


            if ((Fenix_ADF1_VOR1_SW_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_NAV1", Fenix_ADF1_VOR1_SW_1.Value);
            }

            if ((Fenix_ADF2_VOR2_SW_1).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS1_NAV2", Fenix_ADF2_VOR2_SW_1.Value);
            }

            //----------------------------------
            // PANEL MFD FO
            //-----------------------

            //--------------------------------------------------------
            // MFD FO
            //--------------------------------------------------------

            if ((Fenix_FD_FO).ValueChanged)
            {
                // The first-officer side repeats the captain pulses with the EFIS2 LVars.
                SetLVAR("S_FCU_EFIS2_FD", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_FD", 0);
            }

            if ((Fenix_LS_FO).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_LS", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_LS", 0);
            }

            if ((Fenix_MFD_BTN_CSTR_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_CSTR", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_CSTR", 0);
            }

            if ((Fenix_MFD_BTN_WPT_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_WPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_WPT", 0);
            }

            if ((Fenix_MFD_BTN_VORD_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_VORD", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_VORD", 0);
            }

            if ((Fenix_MFD_BTN_NDB_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_NDB", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_NDB", 0);
            }

            if ((Fenix_MFD_BTN_ARPT_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_ARPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_FCU_EFIS2_ARPT", 0);
            }

            if ((Fenix_MFD_NAV_MODE_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_ND_MODE", Fenix_MFD_NAV_MODE_2.Value);
            }

            if ((Fenix_MFD_NAV_Range_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_ND_ZOOM", Fenix_MFD_NAV_Range_2.Value);
            }

            if ((Fenix_QNH_BARO_SELECTOR_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_BARO_MODE", Fenix_QNH_BARO_SELECTOR_2.Value);
            }

            if ((Fenix_QNH_KNOB_PUSH_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_BARO_STD", 0);
            }

            if ((Fenix_QNH_KNOB_PULL_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_BARO_STD", 1);
            }

            if ((Fenix_ADF1_VOR1_SW_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_NAV1", Fenix_ADF1_VOR1_SW_2.Value);
            }

            if ((Fenix_ADF2_VOR2_SW_2).ValueChanged)
            {
                SetLVAR("S_FCU_EFIS2_NAV2", Fenix_ADF2_VOR2_SW_2.Value);
            }



            //--------------------------------------------------------
            // LAMPADE MASTER CAUT & WARN
            //--------------------------------------------------------


            if ((MASTER_CAUT_CP).ValueChanged)
            {
                // The master caution, warning and chrono buttons each pulse their MIP LVar once
                // per change.
                SetLVAR("S_MIP_MASTER_CAUTION_CAPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_MIP_MASTER_CAUTION_CAPT", 0);
            }

            if ((MASTER_WARN_CP).ValueChanged)
            {
                SetLVAR("S_MIP_MASTER_WARNING_CAPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_MIP_MASTER_WARNING_CAPT", 0);
            }

            if ((CHRONO_CP).ValueChanged)
            {
                SetLVAR("S_MIP_CHRONO_CAPT", 1);
                Thread.Sleep(100);
                SetLVAR("S_MIP_CHRONO_CAPT", 0);
            }

            if ((MASTER_CAUT_FO).ValueChanged)
            {
                SetLVAR("S_MIP_MASTER_CAUTION_FO", 1);
                Thread.Sleep(100);
                SetLVAR("S_MIP_MASTER_CAUTION_FO", 0);
            }

            if ((MASTER_WARN_FO).ValueChanged)
            {
                SetLVAR("S_MIP_MASTER_WARNING_FO", 1);
                Thread.Sleep(100);
                SetLVAR("S_MIP_MASTER_WARNING_FO", 0);
            }

            if ((CHRONO_FO).ValueChanged)
            {
                SetLVAR("S_MIP_CHRONO_FO", 1);
                Thread.Sleep(100);
                SetLVAR("S_MIP_CHRONO_FO", 0);
            }

            //---------------------------------------------
            // BUTTON CDU
            //---------------------------------------------

            if ((AIRPLANE_CDU_CPT).ValueChanged)
            {
                // Only nonzero codes are pressed. The offset is then set to 0 so that the same key
                // pressed twice still arrives as a change; if the 0 is seen as a change, the
                // nonzero check skips it.
                if (AIRPLANE_CDU_CPT.Value != 0)
                {
                    // CDU_KeyButton reads the code from AIRPLANE_CDU_CPT itself, so this call has
                    // to come before the reset below.
                    CDU_KeyButton(this);
                }
                AIRPLANE_CDU_CPT.Value = 0;
            }

            // ECAM codes follow the same press-and-reset rule.
            if ((ECAM_DIGITAL_INPUT).ValueChanged)
            {
                if (ECAM_DIGITAL_INPUT.Value != 0)
                {
                    ECAM_KeyButton(this);
                }
                ECAM_DIGITAL_INPUT.Value = 0;
            }

            // Analog brightness: the byte is divided by 260 and 0.1 is added. So 0 gives 0.1, 130
            // gives 0.6, and 255 gives about 1.08.
            if ((ECAM_ANALOG_INPUT1).ValueChanged)
            {
                float brightness1;
                brightness1 = ECAM_ANALOG_INPUT1.Value;
                brightness1 = (brightness1 / 260) + 0.1f;
                SetLVAR_Float("A_DISPLAY_BRIGHTNESS_ECAM_U", brightness1);
            }

            // The lower ECAM brightness uses the same scaling on the second analog byte.
            if ((ECAM_ANALOG_INPUT2).ValueChanged)
            {
                float brightness2;
                brightness2 = ECAM_ANALOG_INPUT2.Value;
                brightness2 = (brightness2 / 260) + 0.1f;
                SetLVAR_Float("A_DISPLAY_BRIGHTNESS_ECAM_L", brightness2);
            }

            //---------------------------------------------------------

            if (Delay == 0)
            {
                // The Fenix sync runs only when no encoder hold is pending.
                SyncroSimData_FenixA320();
            }
            else { Delay--; }
        }

        /// <summary>
        /// Maps ECAM key codes 1–30 to LVar writes. Codes 1–12 form four three-position switches
        /// that each write position 0, 1 or 2. Codes 13–30 each pulse one ECAM button. Any other
        /// code does nothing.
        /// </summary>
        void ECAM_KeyButton(object Pulsante)
        {

            switch (ECAM_DIGITAL_INPUT.Value)
            {
                case 1:
                    {
                        // Codes 1–3 give ATT HDG positions 0–2.
                        SetLVAR("S_DISPLAY_ATT_HDG", ECAM_DIGITAL_INPUT.Value - 1);
                        break;
                    }
                case 2:
                    {
                        SetLVAR("S_DISPLAY_ATT_HDG", ECAM_DIGITAL_INPUT.Value - 1);
                        break;
                    }
                case 3:
                    {
                        SetLVAR("S_DISPLAY_ATT_HDG", ECAM_DIGITAL_INPUT.Value - 1);
                        break;
                    }
                case 4:
                    {
                        // Codes 4–6 give AIR DATA positions 0–2; for example, code 5 writes 1.
                        SetLVAR("S_DISPLAY_AIR_DATA", ECAM_DIGITAL_INPUT.Value - 4);
                        break;
                    }
                case 5:
                    {
                        SetLVAR("S_DISPLAY_AIR_DATA", ECAM_DIGITAL_INPUT.Value - 4);
                        break;
                    }
                case 6:
                    {
                        SetLVAR("S_DISPLAY_AIR_DATA", ECAM_DIGITAL_INPUT.Value - 4);
                        break;
                    }
                case 7:
                    {
                        // Codes 7–9 give EIS DMC positions 0–2.
                        SetLVAR("S_DISPLAY_EIS_DMC", ECAM_DIGITAL_INPUT.Value - 7);
                        break;
                    }
                case 8:
                    {
                        SetLVAR("S_DISPLAY_EIS_DMC", ECAM_DIGITAL_INPUT.Value - 7);
                        break;
                    }
                case 9:
                    {
                        SetLVAR("S_DISPLAY_EIS_DMC", ECAM_DIGITAL_INPUT.Value - 7);
                        break;
                    }
                case 10:
                    {
                        // Codes 10–12 give ECAM/ND transfer positions 0–2.
                        SetLVAR("S_DISPLAY_ECAM_ND_XFR", ECAM_DIGITAL_INPUT.Value - 10);
                        break;
                    }
                case 11:
                    {
                        SetLVAR("S_DISPLAY_ECAM_ND_XFR", ECAM_DIGITAL_INPUT.Value - 10);
                        break;
                    }
                case 12:
                    {
                        SetLVAR("S_DISPLAY_ECAM_ND_XFR", ECAM_DIGITAL_INPUT.Value - 10);
                        break;
                    }


                case 13:
                    {
                        // From code 13 on, each case is a 100 ms pulse.
                        SetLVAR("S_ECAM_TO", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_TO", 0);
                        break;
                    }
                case 14:
                    {
                        SetLVAR("S_ECAM_EMER_CANCEL", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_EMER_CANCEL", 0);
                        break;
                    }
                case 15:
                    {
                        SetLVAR("S_ECAM_ENGINE", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_ENGINE", 0);
                        break;
                    }
                case 16:
                    {
                        SetLVAR("S_ECAM_BLEED", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_BLEED", 0);
                        break;
                    }
                case 17:
                    {
                        SetLVAR("S_ECAM_CAB_PRESS", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_CAB_PRESS", 0);
                        break;
                    }
                case 18:
                    {
                        SetLVAR("S_ECAM_ELEC", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_ELEC", 0);
                        break;
                    }
                case 19:
                    {
                        SetLVAR("S_ECAM_HYD", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_HYD", 0);
                        break;
                    }
                case 20:
                    {
                        SetLVAR("S_ECAM_FUEL", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_FUEL", 0);
                        break;
                    }
                case 21:
                    {
                        SetLVAR("S_ECAM_APU", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_APU", 0);
                        break;
                    }
                case 22:
                    {
                        SetLVAR("S_ECAM_COND", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_COND", 0);
                        break;
                    }
                case 23:
                    {
                        SetLVAR("S_ECAM_DOOR", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_DOOR", 0);
                        break;
                    }
                case 24:
                    {
                        SetLVAR("S_ECAM_WHEEL", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_WHEEL", 0);
                        break;
                    }
                case 25:
                    {
                        SetLVAR("S_ECAM_FCTL", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_FCTL", 0);
                        break;
                    }
                case 26:
                    {
                        SetLVAR("S_ECAM_ALL", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_ALL", 0);
                        break;
                    }

                case 27:
                    {
                        SetLVAR("S_ECAM_CLR_LEFT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_CLR_LEFT", 0);
                        break;
                    }
                case 28:
                    {
                        SetLVAR("S_ECAM_STATUS", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_STATUS", 0);
                        break;
                    }
                case 29:
                    {
                        SetLVAR("S_ECAM_RCL", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_RCL", 0);
                        break;
                    }
                case 30:
                    {
                        SetLVAR("S_ECAM_CLR_RIGHT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_ECAM_CLR_RIGHT", 0);
                        break;
                    }



                // Codes above 30 fall here. Code 0 never arrives, because FenixA320 checks for
                // nonzero first.
                default:
                    break;
            }
        }


        /// <summary>
        /// Maps captain CDU key codes to 100 ms pulses on S_CDU1_KEY LVars. Codes 1–6 are the left
        /// line keys from top to bottom, and 27–32 are the right line keys from bottom to top.
        /// Codes 33–44 are the digits, dot and minus in keypad column order, and 45–73 are the
        /// letters and symbols. Codes 14 and 23, and anything above 74, match no case and do
        /// nothing.
        /// </summary>
        void CDU_KeyButton(object Pulsante)
        {
            // Reads the code again from the offset, so the caller has to run this before resetting
            // the offset to 0.
            switch (AIRPLANE_CDU_CPT.Value)
            {
                case 1:
                    {

                        // Line key 1L. Each case sets the key LVar, waits 100 ms and clears it.
                        SetLVAR("S_CDU1_KEY_LSK1L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK1L", 0);
                        break;
                    }
                case 2:
                    {
                        SetLVAR("S_CDU1_KEY_LSK2L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK2L", 0);
                        break;
                    }
                case 3:
                    {
                        SetLVAR("S_CDU1_KEY_LSK3L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK3L", 0);
                        break;
                    }
                case 4:
                    {
                        SetLVAR("S_CDU1_KEY_LSK4L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK4L", 0);
                        break;
                    }
                case 5:
                    {
                        SetLVAR("S_CDU1_KEY_LSK5L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK5L", 0);
                        break;
                    }
                case 6:
                    {
                        SetLVAR("S_CDU1_KEY_LSK6L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK6L", 0);
                        break;
                    }
                case 7:
                    {
                        SetLVAR("S_CDU1_KEY_DIR", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_DIR", 0);
                        break;
                    }
                case 8:
                    {
                        SetLVAR("S_CDU1_KEY_FPLN", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_FPLN", 0);
                        break;
                    }
                case 9:
                    {
                        SetLVAR("S_CDU1_KEY_AIRPORT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_AIRPORT", 0);
                        break;
                    }
                case 10:
                    {
                        SetLVAR("S_CDU1_KEY_ARROW_LEFT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_ARROW_LEFT", 0);
                        break;
                    }
                case 11:
                    {
                        SetLVAR("S_CDU1_KEY_ARROW_RIGHT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_ARROW_RIGHT", 0);
                        break;
                    }
                case 12:
                    {
                        SetLVAR("S_CDU1_KEY_PROG", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_PROG", 0);
                        break;
                    }
                case 13:
                    {
                        SetLVAR("S_CDU1_KEY_RAD_NAV", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_RAD_NAV", 0);
                        break;
                    }
                // There is no case 14, so that code falls to default.
                case 15:
                    {
                        SetLVAR("S_CDU1_KEY_ARROW_UP", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_ARROW_UP", 0);
                        break;
                    }
                case 16:
                    {
                        SetLVAR("S_CDU1_KEY_ARROW_DOWN", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_ARROW_DOWN", 0);
                        break;
                    }
                case 17:
                    {
                        SetLVAR("S_CDU1_KEY_PERF", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_PERF", 0);
                        break;
                    }
                case 18:
                    {
                        SetLVAR("S_CDU1_KEY_FUEL_PRED", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_FUEL_PRED", 0);
                        break;
                    }
                case 19:
                    {
                        SetLVAR("S_CDU1_KEY_INIT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_INIT", 0);
                        break;
                    }
                case 20:
                    {
                        SetLVAR("S_CDU1_KEY_SEC_FPLN", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_SEC_FPLN", 0);
                        break;
                    }
                case 21:
                    {
                        SetLVAR("S_CDU1_KEY_DATA", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_DATA", 0);
                        break;
                    }
                case 22:
                    {
                        SetLVAR("S_CDU1_KEY_ATC_COM", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_ATC_COM", 0);
                        break;
                    }
                // There is no case 23 either.
                case 24:
                    {
                        SetLVAR("S_CDU1_KEY_MENU", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_MENU", 0);
                        break;
                    }
                case 25:
                    {
                        SetLVAR("S_CDU1_BRIGHTNESS_UP", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_BRIGHTNESS_UP", 0);
                        break;
                    }
                case 26:
                    {
                        SetLVAR("S_CDU1_BRIGHTNESS_DOWN", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_BRIGHTNESS_DOWN", 0);
                        break;
                    }
                case 27:
                    {
                        // The right line keys run in reverse: 27 is 6R and 32 is 1R.
                        SetLVAR("S_CDU1_KEY_LSK6R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK6R", 0);
                        break;
                    }
                case 28:
                    {
                        SetLVAR("S_CDU1_KEY_LSK5R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK5R", 0);
                        break;
                    }
                case 29:
                    {
                        SetLVAR("S_CDU1_KEY_LSK4R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK4R", 0);
                        break;
                    }
                case 30:
                    {
                        SetLVAR("S_CDU1_KEY_LSK3R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK3R", 0);
                        break;
                    }
                case 31:
                    {
                        SetLVAR("S_CDU1_KEY_LSK2R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK2R", 0);
                        break;
                    }
                case 32:
                    {
                        SetLVAR("S_CDU1_KEY_LSK1R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_LSK1R", 0);
                        break;
                    }
                case 33:
                    {
                        // Digits come by keypad column: 33 to 36 are 1, 4, 7 and dot; 37 to 40 are
                        // 2, 5, 8 and 0; 41 to 44 are 3, 6, 9 and minus.
                        SetLVAR("S_CDU1_KEY_1", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_1", 0);
                        break;
                    }
                case 34:
                    {
                        SetLVAR("S_CDU1_KEY_4", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_4", 0);
                        break;
                    }
                case 35:
                    {
                        SetLVAR("S_CDU1_KEY_7", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_7", 0);
                        break;
                    }
                case 36:
                    {
                        SetLVAR("S_CDU1_KEY_DOT", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_DOT", 0);
                        break;
                    }
                case 37:
                    {
                        SetLVAR("S_CDU1_KEY_2", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_2", 0);
                        break;
                    }
                case 38:
                    {
                        SetLVAR("S_CDU1_KEY_5", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_5", 0);
                        break;
                    }
                case 39:
                    {
                        SetLVAR("S_CDU1_KEY_8", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_8", 0);
                        break;
                    }
                case 40:
                    {
                        SetLVAR("S_CDU1_KEY_0", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_0", 0);
                        break;
                    }
                case 41:
                    {
                        SetLVAR("S_CDU1_KEY_3", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_3", 0);
                        break;
                    }
                case 42:
                    {
                        SetLVAR("S_CDU1_KEY_6", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_6", 0);
                        break;
                    }
                case 43:
                    {
                        SetLVAR("S_CDU1_KEY_9", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_9", 0);
                        break;
                    }
                case 44:
                    {
                        SetLVAR("S_CDU1_KEY_MINUS", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_MINUS", 0);
                        break;
                    }
                case 45:
                    {
                        // Letters also come by column. 45 to 50 are A, F, K, P, U and Z, and the
                        // next columns start at 51 (B), 57 (C), 63 (D) and 69 (E).
                        SetLVAR("S_CDU1_KEY_A", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_A", 0);
                        break;
                    }
                case 46:
                    {
                        SetLVAR("S_CDU1_KEY_F", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_F", 0);
                        break;
                    }
                case 47:
                    {
                        SetLVAR("S_CDU1_KEY_K", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_K", 0);
                        break;
                    }
                case 48:
                    {
                        SetLVAR("S_CDU1_KEY_P", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_P", 0);
                        break;
                    }
                case 49:
                    {
                        SetLVAR("S_CDU1_KEY_U", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_U", 0);
                        break;
                    }
                case 50:
                    {
                        SetLVAR("S_CDU1_KEY_Z", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_Z", 0);
                        break;
                    }
                case 51:
                    {
                        SetLVAR("S_CDU1_KEY_B", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_B", 0);
                        break;
                    }
                case 52:
                    {
                        SetLVAR("S_CDU1_KEY_G", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_G", 0);
                        break;
                    }
                case 53:
                    {
                        SetLVAR("S_CDU1_KEY_L", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_L", 0);
                        break;
                    }
                case 54:
                    {
                        SetLVAR("S_CDU1_KEY_Q", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_Q", 0);
                        break;
                    }
                case 55:
                    {
                        SetLVAR("S_CDU1_KEY_V", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_V", 0);
                        break;
                    }
                case 56:
                    {
                        SetLVAR("S_CDU1_KEY_SLASH", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_SLASH", 0);
                        break;
                    }
                case 57:
                    {
                        SetLVAR("S_CDU1_KEY_C", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_C", 0);
                        break;
                    }
                case 58:
                    {
                        SetLVAR("S_CDU1_KEY_H", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_H", 0);
                        break;
                    }
                case 59:
                    {
                        SetLVAR("S_CDU1_KEY_M", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_M", 0);
                        break;
                    }
                case 60:
                    {
                        SetLVAR("S_CDU1_KEY_R", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_R", 0);
                        break;
                    }
                case 61:
                    {
                        SetLVAR("S_CDU1_KEY_W", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_W", 0);
                        break;
                    }
                case 62:
                    {
                        SetLVAR("S_CDU1_KEY_SPACE", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_SPACE", 0);
                        break;
                    }
                case 63:
                    {
                        SetLVAR("S_CDU1_KEY_D", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_D", 0);
                        break;
                    }
                case 64:
                    {
                        SetLVAR("S_CDU1_KEY_I", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_I", 0);
                        break;
                    }
                case 65:
                    {
                        SetLVAR("S_CDU1_KEY_N", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_N", 0);
                        break;
                    }
                case 66:
                    {
                        SetLVAR("S_CDU1_KEY_S", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_S", 0);
                        break;
                    }
                case 67:
                    {
                        SetLVAR("S_CDU1_KEY_X", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_X", 0);
                        break;
                    }
                case 68:
                    {
                        SetLVAR("S_CDU1_KEY_OVFLY", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_OVFLY", 0);
                        break;
                    }
                case 69:
                    {
                        SetLVAR("S_CDU1_KEY_E", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_E", 0);
                        break;
                    }
                case 70:
                    {
                        SetLVAR("S_CDU1_KEY_J", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_J", 0);
                        break;
                    }
                case 71:
                    {
                        SetLVAR("S_CDU1_KEY_O", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_O", 0);
                        break;
                    }
                case 72:
                    {
                        SetLVAR("S_CDU1_KEY_T", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_T", 0);
                        break;
                    }
                case 73:
                    {
                        SetLVAR("S_CDU1_KEY_Y", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_Y", 0);
                        break;
                    }
                case 74:
                    {

                        // 74 is the highest code with a case.
                        SetLVAR("S_CDU1_KEY_CLEAR", 1);
                        Thread.Sleep(100);
                        SetLVAR("S_CDU1_KEY_CLEAR", 0);
                        break;
                    }


                default:
                    break;
            }
        }


        // The syncronization done with FSUIPC and the simulator
        void SyncroSimData_FenixA320()
        {
            // Inch readings are kept as floats until after Process(), then multiplied by 100 for
            // the QNH offsets.
            float QNH_Inch_CP = 0;
            float QNH_Inch_FO = 0;
            // Sets the 0x63FF flag to 1, as the other sync methods do.
            CPF2020_START.Value = 1;

            // With the selector nonzero, the hPa LVar goes straight into the QNH offset. With the
            // selector at 0, the inch value is read now and scaled after Process().
            if (Fenix_QNH_BARO_SELECTOR_2.Value != 0)
            {
                Fenix_EFIS_QNH_FO.Value = (ushort)FSUIPCConnection.ReadLVar("N_FCU_EFIS2_BARO_HPA");
            }
            else
            {
                QNH_Inch_FO = (float)FSUIPCConnection.ReadLVar("N_FCU_EFIS2_BARO_INCH");
            }
            if (Fenix_QNH_BARO_SELECTOR_1.Value != 0)
            {
                Fenix_EFIS_QNH_CP.Value = (ushort)FSUIPCConnection.ReadLVar("N_FCU_EFIS1_BARO_HPA");
            }
            else
            {
                QNH_Inch_CP = (float)FSUIPCConnection.ReadLVar("N_FCU_EFIS1_BARO_INCH");
            }

            // Display values for the panel: speed, heading and vertical speed are stored as signed
            // shorts.
            Fenix_ENC_IAS_Value.Value = (short)FSUIPCConnection.ReadLVar("N_FCU_SPEED");
            Fenix_ENC_HDG_Value.Value = (short)FSUIPCConnection.ReadLVar("N_FCU_HEADING");
            // Altitude is cast to ushort, as in the encoder path, so values above 32767 stay
            // positive.
            Fenix_ENC_ALT_Value.Value = (ushort)FSUIPCConnection.ReadLVar("N_FCU_ALTITUDE");
            Fenix_ENC_VS_Value.Value = (short)FSUIPCConnection.ReadLVar("N_FCU_VS");

            // Dot and dashes both take I_FCU_SPEED_MANAGED, so the two bytes always hold the same
            // value.
            Fenix_FCU_SPD_MANAGED_DOT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_SPEED_MANAGED");
            Fenix_FCU_SPD_MANAGED_DASHES.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_SPEED_MANAGED");
            Fenix_FCU_SPD_MACH_TOGGLE.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_SPEED_MODE");

            // The heading dot and dashes likewise share I_FCU_HEADING_MANAGED.
            Fenix_FCU_HDG_MANAGED_DOT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_HEADING_MANAGED");
            Fenix_FCU_HDG_MANAGED_DASHES.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_HEADING_MANAGED");

            Fenix_FCU_ALT_MANAGED_DOT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_ALTITUDE_MANAGED");

            Fenix_FCU_APPR.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_APPR");
            Fenix_FCU_LOC.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_LOC");
            // I_FCU_TRACK_FPA_MODE feeds both this byte and Fenix_FCU_VS_MANAGED_FPA.
            Fenix_HDG_TRK_VS_FPA.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_TRACK_FPA_MODE");

            Fenix_FCU_VS_MANAGED_DASH.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_HEADING_VS_MODE");
            Fenix_FCU_VS_MANAGED_FPA.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_TRACK_FPA_MODE");

            Fenix_AP_1.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_AP1");
            Fenix_AP_2.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_AP2");
            Fenix_FCU_EXPED.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EXPED");
            Fenix_AT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_ATHR");

            // S_FCU_ALTITUDE_SCALE is read back here. FenixA320 uses this byte to choose the
            // altitude step size.
            Fenix_SWAP_ALT_INCREMENT.Value = (byte)FSUIPCConnection.ReadLVar("S_FCU_ALTITUDE_SCALE");

            Fenix_FD_CPT_Annun.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_FD");
            Fenix_FD_FO_Annun.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_FD");

            Fenix_BTN_LS_1_FILTER_ACTIVE.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_LS");
            Fenix_BTN_LS_2_FILTER_ACTIVE.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_LS");


            Fenix_BTN_EFIS_L_CSTR.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_CSTR");
            Fenix_BTN_EFIS_L_WPT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_WPT");
            Fenix_BTN_EFIS_L_VORD.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_VORD");
            Fenix_BTN_EFIS_L_NDB.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_NDB");
            Fenix_BTN_EFIS_L_ARPT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS1_ARPT");

            Fenix_BTN_EFIS_R_CSTR.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_CSTR");
            Fenix_BTN_EFIS_R_WPT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_WPT");
            Fenix_BTN_EFIS_R_VORD.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_VORD");
            Fenix_BTN_EFIS_R_NDB.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_NDB");
            Fenix_BTN_EFIS_R_ARPT.Value = (byte)FSUIPCConnection.ReadLVar("I_FCU_EFIS2_ARPT");

            // The annunciators are ChangeCheck offsets, so they are written by the next tick's
            // Process("ChangeCheck") rather than by the Process() below.
            Fenix_MASTER_CAUT_CP_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("I_MIP_MASTER_CAUTION_CAPT");
            Fenix_MASTER_WARN_CP_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("I_MIP_MASTER_WARNING_CAPT");
            Fenix_AUTOLAND_CP_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("I_MIP_AUTOLAND_CAPT");

            Fenix_MASTER_CAUT_FO_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("I_MIP_MASTER_CAUTION_FO");
            Fenix_MASTER_WARN_FO_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("I_MIP_MASTER_WARNING_FO");
            Fenix_AUTOLAND_FO_ANNUN.Value = (byte)FSUIPCConnection.ReadLVar("I_MIP_AUTOLAND_FO");


            // ECAM page lights fill 0x6328–0x632F and 0x6338–0x633D.
            Fenix_ECAM_ENG.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_ENGINE");
            Fenix_ECAM_BLEED.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_BLEED");
            Fenix_ECAM_PRESS.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_CAB_PRESS");
            Fenix_ECAM_ELEC.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_ELEC");
            Fenix_ECAM_HYD.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_HYD");
            Fenix_ECAM_FUEL.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_FUEL");
            Fenix_ECAM_APU.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_APU");
            Fenix_ECAM_COND.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_COND");

            Fenix_ECAM_DOOR.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_DOOR");
            Fenix_ECAM_WHEEL.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_WHEEL");
            Fenix_ECAM_FCTL.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_FCTL");
            Fenix_ECAM_CLRL.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_CLR_LEFT");
            Fenix_ECAM_STS.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_STATUS");
            Fenix_ECAM_CLRR.Value = (byte)FSUIPCConnection.ReadLVar("I_ECAM_CLR_RIGHT");




            // The captain CDU lights come first, then the first-officer set from the I_CDU2 LVars.
            Fenix_CDU_CPT_DASH.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_DASH");
            Fenix_CDU_CPT_FAIL.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_FAIL");
            Fenix_CDU_CPT_FM.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_FM");
            Fenix_CDU_CPT_FM1.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_FM1");
            Fenix_CDU_CPT_FM2.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_FM2");
            Fenix_CDU_CPT_IND.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_IND");
            Fenix_CDU_CPT_MCDU_MENU.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_MCDU_MENU");
            Fenix_CDU_CPT_RDY.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU1_RDY");

            Fenix_CDU_FO_DASH.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_DASH");
            Fenix_CDU_FO_FAIL.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_FAIL");
            Fenix_CDU_FO_FM.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_FM");
            Fenix_CDU_FO_FM1.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_FM1");
            Fenix_CDU_FO_FM2.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_FM2");
            Fenix_CDU_FO_IND.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_IND");
            Fenix_CDU_FO_MCDU_MENU.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_MCDU_MENU");
            Fenix_CDU_FO_RDY.Value = (byte)FSUIPCConnection.ReadLVar("I_CDU2_RDY");

            // Writes the default-group outputs filled above.
            FSUIPCConnection.Process();

            // A selector of 0 means inches: 29.92 times 100 is stored as 2992. The assignment
            // comes after Process(), but the QNH offsets are ChangeCheck offsets, so they go out
            // with the next tick's Process("ChangeCheck") on both paths.
            if (Fenix_QNH_BARO_SELECTOR_1.Value == 0)
            {
                QNH_Inch_CP = QNH_Inch_CP * 100;
                Fenix_EFIS_QNH_CP.Value = (ushort)QNH_Inch_CP;
            }
            if (Fenix_QNH_BARO_SELECTOR_2.Value == 0)
            {
                QNH_Inch_FO = QNH_Inch_FO * 100;
                Fenix_EFIS_QNH_FO.Value = (ushort)QNH_Inch_FO;
            }


        }


        /// <summary>
        /// Sync-only handler for the 737. It reads the MCP state into the panel offsets on every
        /// tick, with no Delay hold, and then checks the exit byte.
        /// </summary>
        void PMDG737ngx_SYNC(object myObj)
        {

            // Runs before the exit check, so the tick that closes still sends one last sync.
            SyncroSimData_PMDG737ngx();

            // EXIT SOFTWARE
            if ((COMMAND_TO_EXIT).ValueChanged)
            {
                if (COMMAND_TO_EXIT.Value == 9)
                {
                    // Nothing follows the close in this method.
                    ForceClose();
                }
            }

        }
        // The syncronization done with FSUIPC and the simulator
        void SyncroSimData_PMDG737ngx()
        {
            // Sets the 0x63FF flag to 1 at each sync.
            CPF2020_START.Value = 1;
            //Annunciators N1, Speed,LVLCHG... COMMAND
            PMDG737ngx_N1_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_N1");
            PMDG737ngx_SPEED_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_Speed");
            PMDG737ngx_LVLCHG_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_LvlChg");
            PMDG737ngx_VNAV_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_VNav");

            PMDG737ngx_HDG_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_HdgSel");
            PMDG737ngx_APP_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_App");
            PMDG737ngx_LOC_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_VORLock");
            PMDG737ngx_LNAV_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_LNav");
            PMDG737ngx_ALTHLD_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_AltHold");
            PMDG737ngx_VS_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_VS");
            PMDG737ngx_CMDA_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_CMDA");
            PMDG737ngx_CMDB_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_CMDB");
            PMDG737ngx_CWSA_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_CWSA");
            PMDG737ngx_CWSB_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_CWSB");
            PMDG737ngx_AT_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_ATArm");
            PMDG737ngx_FD1_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_FDLeft");
            PMDG737ngx_FD2_Annun.Value = (byte)FSUIPCConnection.ReadLVar("ngx_MCP_FDRight");

            //Values
            PMDG737ngx_COURSE1_Value.Value = (ushort)FSUIPCConnection.ReadLVar("ngx_CRSwindowL");
            // Overwritten a few lines below by the scaled speed.
            PMDG737ngx_IAS_Value.Value = (ushort)FSUIPCConnection.ReadLVar("ngx_SPDwindow");
            PMDG737ngx_HDG_Value.Value = (ushort)FSUIPCConnection.ReadLVar("ngx_HDGwindow");
            PMDG737ngx_ALT_Value.Value = (ushort)FSUIPCConnection.ReadLVar("ngx_ALTwindow");
            PMDG737ngx_VS_Value.Value = (short)FSUIPCConnection.ReadLVar("ngx_VSwindow");
            PMDG737ngx_COURSE2_Value.Value = (ushort)FSUIPCConnection.ReadLVar("ngx_CRSwindowR");

            double IAS_Value;
            // Read again as a double so that a Mach value survives: 0.74 becomes 74, while 280
            // stays 280.
            IAS_Value = FSUIPCConnection.ReadLVar("ngx_SPDwindow");
            if (IAS_Value < 1) { IAS_Value = IAS_Value * 100; }
            PMDG737ngx_IAS_Value.Value = (ushort)IAS_Value;






            // Writes the annunciators and the flag. The ChangeCheck value offsets are sent by the
            // next Process("ChangeCheck").
            FSUIPCConnection.Process();
        }

        /// <summary>
        /// Turns 747 panel bytes into LVar writes, then syncs on every tick. Most mode buttons call
        /// ToggleLVAR with the status read at the last sync, so one press flips the mode. AT and
        /// the EFIS selectors write the panel byte's value directly.
        /// </summary>
        void ASOBO_B747(object myObj)
        {
            //--------------------   FCU WRITE  Variabili   -------------------------------

            //SPD TOGGLE
           if((SPD_747).ValueChanged)
            {
                // If SPD_747_Status last read 1, the LVar gets 0; otherwise it gets 1.
                ToggleLVAR("AP_SPD_ACTIVE", SPD_747_Status.Value);
            }

            //LVL CHG
            if ((LVLCHG_747).ValueChanged)
            {
                ToggleLVAR("AP_FLCH_ACTIVE", LVLCHG_747_Status.Value);
            }

            //CO
            if((CO_747).ValueChanged)
            {
                ToggleLVAR("XMLVAR_AirSpeedIsInMach", CO_747_Status.Value);
            }

            //AT
            if ((AT_747).ValueChanged)
            {
                // AT passes the panel value itself instead of toggling from AT_747_Status.
                SetLVAR("XMLVAR_AUTO_THROTTLE_ARM_0_STATE", AT_747.Value);
            }

            //VNAV
            if ((VNAV_747).ValueChanged)
            {
                ToggleLVAR("AP_VNAV_ARMED", VNAV_747_Status.Value);
            }

            //HDG
            if ((HDG_747).ValueChanged)
            {
                ToggleLVAR("AP_HEADING_HOLD_ACTIVE", HDG_747_Status.Value);
            }

            //LNAV
            if ((LNAV_747).ValueChanged)
            {
                ToggleLVAR("AP_LNAV_ARMED", LNAV_747_Status.Value);
            }

            //ALT HLD
            if ((ALTHLD_747).ValueChanged)
            {
                ToggleLVAR("AP_ALT_HOLD_ACTIVE", ALTHLD_747_Status.Value);
            }
            //VS
            if ((VS_747).ValueChanged)
            {
                ToggleLVAR("AP_VS_ACTIVE", VS_747_Status.Value);
            }
            //CMD A
            if ((CMD_L_747).ValueChanged)
            {
                ToggleLVAR("XMLVAR_Autopilot_1_Status", CMD_L_747_Status.Value);
            }
            //CMD B
            if ((CMD_C_747).ValueChanged)
            {
                ToggleLVAR("XMLVAR_Autopilot_2_Status", CMD_C_747_Status.Value);
            }
            //CMD C
            if ((CMD_R_747).ValueChanged)
            {
                ToggleLVAR("XMLVAR_Autopilot_3_Status", CMD_R_747_Status.Value);
            }



            //--------------------------------------------------------
            // MANDA COMANDI 747_MFD
            //--------------------------------------------------------

            if ((EFIS747_MFD_NAV_MODE).ValueChanged)
            {
                // EFIS values pass unchanged into the B747_8 and XMLVAR LVars.
                SetLVAR("B747_8_MFD_NAV_MODE",EFIS747_MFD_NAV_MODE.Value);

                
            }

            if ((EFIS747_MFD_NAV_Range).ValueChanged)
            {
                SetLVAR("B747_8_MFD_Range",EFIS747_MFD_NAV_Range.Value);
                
            }

            if ((EFIS747_ADF1_VOR1_SW).ValueChanged)
            {
                SetLVAR("XMLVAR_NAV_AID_SWITCH_L1_State",EFIS747_ADF1_VOR1_SW.Value);
                
            }

            if ((EFIS747_ADF2_VOR2_SW).ValueChanged)
            {
                SetLVAR("XMLVAR_NAV_AID_SWITCH_L2_State",EFIS747_ADF2_VOR2_SW.Value);
            }

            if ((EFIS747_QNH_BARO_SELECTOR).ValueChanged)
            {
                // Uses the same LVar name, XMLVAR_Baro_Selector_HPA_1, as the A32NX captain
                // selector.
                SetLVAR("XMLVAR_Baro_Selector_HPA_1", EFIS747_QNH_BARO_SELECTOR.Value);
            }

            
            
            // EXIT SOFTWARE
            if ((COMMAND_TO_EXIT).ValueChanged)
            {
                // Only the value 9 closes the program.
                if (COMMAND_TO_EXIT.Value == 9)
                {
                    ForceClose();
                    // The connection is closed now, so nothing more runs in this tick.
                    return;
                }
            }



            //-------------------------------
            //INVIO DATI A SIM
            //-------------------------------
            SyncroSimData_747();
        }

        /// <summary>
        /// Reads the autopilot LVars into the 0x63xx status bytes. These values are what ASOBO_B747
        /// toggles against at the next press. The status bytes are ChangeCheck offsets, so they
        /// reach FSUIPC with the next tick's Process("ChangeCheck").
        /// </summary>
        void SyncroSimData_747()
        { 
        // The only offset assigned here that the group-less Process() below writes.
        CPF2020_START.Value = 1;

         LVLCHG_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_FLCH_ACTIVE");
         SPD_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_SPD_ACTIVE");
         CO_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("XMLVAR_AirSpeedIsInMach");
         // Read for the panel light. The AT button itself writes AT_747 rather than toggling from
         // this status.
         AT_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("XMLVAR_AUTO_THROTTLE_ARM_0_STATE"); // AUTO THROTTLE

         VNAV_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_VNAV_ARMED");
         HDG_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_HEADING_HOLD_ACTIVE");
        
         LNAV_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_LNAV_ARMED");
         ALTHLD_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_ALT_HOLD_ACTIVE");
         VS_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("AP_VS_ACTIVE");
         CMD_L_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("XMLVAR_Autopilot_1_Status"); // Capt Command
         CMD_C_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("XMLVAR_Autopilot_2_Status");
        CMD_R_747_Status.Value = (byte)FSUIPCConnection.ReadLVar("XMLVAR_Autopilot_3_Status");

        // Leggo valori di ritorno da MSFS
        FSUIPCConnection.Process();
        }

        void ASOBO_B787(object myObj)
        {
           
        }

        #region Trasmissione comandi a MSFS

        /// <summary>
        /// Fires an HVar through MSFSVariableServices, but only when the lookup by name returns an
        /// entry.
        /// </summary>
        void SetHVAR(string HVAR_Command)
        {

            if (MSFSVariableServices.HVars[HVAR_Command] != null) { MSFSVariableServices.HVars[HVAR_Command].Set(); }
        }

        void ToggleLVAR(string LVAR_Command, int Value)
        {
            // Inverts the current state: any positive status writes 0, and 0 or below writes 1.
            // Example: an AP_VS_ACTIVE status of 1 writes 0.
            if (Value > 0) { Value = 0; }
            else { Value = 1; }

            // Goes through MSFSVariableServices rather than FSUIPCConnection. It writes nothing
            // when the name is not found.
            FsLVar myvar = MSFSVariableServices.LVars[LVAR_Command];
            if (myvar != null) { myvar.SetValue(Value); }
        }

        /// <summary>
        /// Integer LVar write through FSUIPCConnection, used by most handlers in place of direct
        /// WriteLVar calls.
        /// </summary>
        void SetLVAR(string LVAR_Command, int Value)
        {
            FSUIPCConnection.WriteLVar(LVAR_Command, Value);
        }

        /// <summary>
        /// Float version for values with fractions, such as the ECAM brightness.
        /// </summary>
        void SetLVAR_Float(string LVAR_Command, float Value)
        {
            FSUIPCConnection.WriteLVar(LVAR_Command, Value);
        }


        void SetLVAR_2(int LVAR_ID, int Value)
        {
        }

        /// <summary>
        /// Reads an LVar and casts it to a byte.
        /// </summary>
        byte ReadLVAR_Byte(string LVAR_Command)
        {
            return (byte)FSUIPCConnection.ReadLVar(LVAR_Command);
        }
        #endregion

        #region GENERIC FSUIPC CODE

        /// <summary>
        /// Configure the form based on the connection status to FSUIPC.
        /// </summary>
        private void configureForm()
        {
            // Sets the status label from IsOpen: the version in green when connected, or the
            // search message in red otherwise. It is called at start-up, after a connection and
            // after a failure.
            if (FSUIPCConnection.IsOpen)
            {                
                // FlightSimVersionConnected is read only inside the open branch.
                lblConnectionStatus.Text = "Connected to MSFS Release:" + FSUIPCConnection.FlightSimVersionConnected.ToString();
                this.lblConnectionStatus.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                lblConnectionStatus.Text = "Disconnected. Looking for Flight Simulator...";
                this.lblConnectionStatus.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Stops both timers before closing FSUIPC, so no tick runs against a closed connection
        /// while the form shuts down.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // stop locals
            this.timerConnection.Stop();
            this.timerMain.Stop();

            // close FSUIPC. This will cleanup all offset assignments.
            FSUIPCConnection.Close();
        }


        #endregion
    }
}
