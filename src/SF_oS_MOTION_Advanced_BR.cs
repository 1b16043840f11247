/// <summary>
/// Wraps two profile blocks into one axis-level block that is driven by calling its cycle method.
/// Each cycle first runs a read block and keeps its status bit 6. It then feeds that bit, together
/// with the caller's control inputs, into a status/control block and copies that block's status
/// bits back out. Both blocks share Activate and take S_AxisID as their instance ID. Ready, Error
/// and DiagCode merge the two blocks' results, and __coldstart resets every instance field and
/// cold-starts both sub-blocks.
/// </summary>
public class SF_oS_MOTION_Advanced_BR {
    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public bool Activate = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool Ready = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool Error = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public ushort DiagCode = 0;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public bool S_Control_Bit0 = false;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public bool S_Control_Bit1 = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool S_Status_Bit0 = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool S_Status_Bit1 = false;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public bool S_Control_SLI = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool S_Status_SLI = false;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public bool S_Control_SBT = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool S_Status_SBT = false;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public bool S_Control_SLT = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool S_Status_Bit4 = false;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
	public bool S_Status_SLT = false;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
	public short S_AxisID;

    /// <summary>
    /// Holds status bit 6 from the read block between the two sub-block calls within one cycle; it
    /// is passed on as control bit 6, not exposed as an output.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public bool ControlBit6_OnSL = false;

    /// <summary>
    /// The three ReadIO fields and the three Adv fields keep each sub-block's Ready, Error and
    /// DiagCode apart so that the end of the cycle can combine them.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public bool readyReadIO = false;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public bool errorReadIO = false;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public ushort diagReadIO = 0;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public bool readyAdv = false;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public bool errorAdv = false;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
	public ushort diagAdv = 0;

    /// <summary>
    /// Status/control sub-block. Its control bits 2, 3 and 5 come from SLI, SBT and SLT, and no
    /// input drives control bit 4.
    /// </summary>
    public SF_oS_PROFILE_BasicStatCtrl SF_oS_PROFILE_BasicStatC_3 = new SF_oS_PROFILE_BasicStatCtrl();

    public SF_oS_PROFILE_BasicReadIO SF_oS_PROFILE_ReadAdvControl = new SF_oS_PROFILE_BasicReadIO();

    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
	public static bool __CONST_BOOL_0 = false;

    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
	public static bool __CONST_SAFEBOOL_0 = false;

    [__FieldAttribute(FieldType.Constant, 1, 0, 0, false)]
	public static byte __CONST_SAFEBYTE_1 = 1;

    [__FieldAttribute(FieldType.Constant, 4, 0, 0, false)]
	public static byte __CONST_SAFEBYTE_4 = 4;

    [__FieldAttribute(FieldType.Constant, 5, 0, 0, false)]
	public static byte __CONST_SAFEBYTE_5 = 5;

    [__FieldAttribute(FieldType.Constant, 51, 0, 0, false)]
	public static uint __CONST_SAFEDWORD_51 = 51;

    [__FieldAttribute(FieldType.Constant, -1, 0, 0, false)]
	public static short __CONST_SAFEINT_M1 = -1;

    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
	public static ushort __CONST_WORD_0 = 0;

    /// <summary>
    /// Puts the block into a defined start state, inputs included, and then cold-starts both
    /// sub-blocks.
    /// </summary>
    public void __coldstart() {
        Activate = __CONST_BOOL_0;

        ControlBit6_OnSL = __CONST_SAFEBOOL_0;
        diagAdv = __CONST_WORD_0;
        DiagCode = __CONST_WORD_0;
        diagReadIO = __CONST_WORD_0;
        Error = __CONST_BOOL_0;
        errorAdv = __CONST_BOOL_0;
        errorReadIO = __CONST_BOOL_0;
        Ready = __CONST_BOOL_0;
        readyAdv = __CONST_BOOL_0;
        readyReadIO = __CONST_BOOL_0;
        // The axis ID starts at -1 rather than 0, and this value reaches both sub-blocks as
        // S_InstanceID until the caller sets a real one.
        S_AxisID = __CONST_SAFEINT_M1;
        S_Control_SBT = __CONST_SAFEBOOL_0;
        S_Control_Bit1 = __CONST_SAFEBOOL_0;
        S_Control_Bit0 = __CONST_SAFEBOOL_0;
        S_Control_SLI = __CONST_SAFEBOOL_0;
        S_Control_SLT = __CONST_SAFEBOOL_0;
        S_Status_SBT = __CONST_SAFEBOOL_0;
        S_Status_Bit4 = __CONST_SAFEBOOL_0;
        S_Status_Bit1 = __CONST_SAFEBOOL_0;
        S_Status_Bit0 = __CONST_SAFEBOOL_0;
        S_Status_SLI = __CONST_SAFEBOOL_0;
        S_Status_SLT = __CONST_SAFEBOOL_0;
        SF_oS_PROFILE_BasicStatC_3.__coldstart();
        SF_oS_PROFILE_ReadAdvControl.__coldstart();
    }

    /// <summary>
    /// Cycle method. The read block must run before the status/control block, because its bit 6 is
    /// fed into the latter in the same call; reversing the order would pass on the previous cycle's
    /// bit.
    /// </summary>
    public void __SF_oS_MOTION_Advanced_BR() {
        SF_oS_PROFILE_ReadAdvControl.Activate = Activate;
        // Profile, function-set and buffer-type values are fixed constants, and only the instance
        // ID varies with the axis.
        SF_oS_PROFILE_ReadAdvControl.S_ProfileID = __CONST_SAFEBYTE_1;
        SF_oS_PROFILE_ReadAdvControl.S_InstanceID = S_AxisID;
        SF_oS_PROFILE_ReadAdvControl.S_FctSetID = __CONST_SAFEBYTE_4;
        SF_oS_PROFILE_ReadAdvControl.S_BufferType = __CONST_SAFEDWORD_51;
        SF_oS_PROFILE_ReadAdvControl.__SF_oS_PROFILE_BasicReadIO();
        readyReadIO = SF_oS_PROFILE_ReadAdvControl.Ready;
        ControlBit6_OnSL = SF_oS_PROFILE_ReadAdvControl.S_Status_Bit6;
        errorReadIO = SF_oS_PROFILE_ReadAdvControl.Error;
        diagReadIO = SF_oS_PROFILE_ReadAdvControl.DiagCode;
        // Both sub-blocks take the same Activate and instance ID, so they are switched on and off
        // together.
        SF_oS_PROFILE_BasicStatC_3.Activate = Activate;
        SF_oS_PROFILE_BasicStatC_3.S_ProfileID = __CONST_SAFEBYTE_1;
        SF_oS_PROFILE_BasicStatC_3.S_InstanceID = S_AxisID;
        SF_oS_PROFILE_BasicStatC_3.S_ControlID = __CONST_SAFEBYTE_4;
        SF_oS_PROFILE_BasicStatC_3.S_StatusID = __CONST_SAFEBYTE_5;
        SF_oS_PROFILE_BasicStatC_3.S_Control_Bit0 = S_Control_Bit0;
        SF_oS_PROFILE_BasicStatC_3.S_Control_Bit1 = S_Control_Bit1;
        SF_oS_PROFILE_BasicStatC_3.S_Control_Bit2 = S_Control_SLI;
        SF_oS_PROFILE_BasicStatC_3.S_Control_Bit3 = S_Control_SBT;
        SF_oS_PROFILE_BasicStatC_3.S_Control_Bit5 = S_Control_SLT;
        SF_oS_PROFILE_BasicStatC_3.S_Control_Bit6 = ControlBit6_OnSL;
        SF_oS_PROFILE_BasicStatC_3.__SF_oS_PROFILE_BasicStatCtrl();
        readyAdv = SF_oS_PROFILE_BasicStatC_3.Ready;
        S_Status_Bit0 = SF_oS_PROFILE_BasicStatC_3.S_Status_Bit0;
        S_Status_Bit1 = SF_oS_PROFILE_BasicStatC_3.S_Status_Bit1;
        // Status bits are renamed on the way out: bits 2, 3 and 5 become SLI, SBT and SLT, and bit
        // 4 keeps its number.
        S_Status_SLI = SF_oS_PROFILE_BasicStatC_3.S_Status_Bit2;
        S_Status_SBT = SF_oS_PROFILE_BasicStatC_3.S_Status_Bit3;
        S_Status_Bit4 = SF_oS_PROFILE_BasicStatC_3.S_Status_Bit4;
        S_Status_SLT = SF_oS_PROFILE_BasicStatC_3.S_Status_Bit5;
        errorAdv = SF_oS_PROFILE_BasicStatC_3.Error;
        diagAdv = SF_oS_PROFILE_BasicStatC_3.DiagCode;
        // Ready requires both sub-blocks to be ready; for example, readyReadIO true with readyAdv
        // false gives Ready false.
        Ready = readyAdv & readyReadIO;
        // An error in either sub-block raises Error.
        Error = errorAdv | errorReadIO;
        // Both diagnostic codes and the read block's error flag go to ACTF.__ACTF, which produces
        // the single output code.
        DiagCode = ACTF.__ACTF(errorReadIO, diagReadIO, diagAdv);
    }
}
