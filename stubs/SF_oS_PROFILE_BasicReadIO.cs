// Replacement for the safety library's read exchange block, not the library itself: it reads one
// status byte of an axis from the drive stand-in (SafeDrive) instead of over the safety network.
public class SF_oS_PROFILE_BasicReadIO {
    public bool Activate = false;
    public byte S_ProfileID = 0;
    public short S_InstanceID = 0;
    public byte S_FctSetID = 0;
    // Taken and not used by this replacement.
    public uint S_BufferType = 0;
    public bool Ready = false;
    public bool Error = false;
    public ushort DiagCode = 0;
    public bool S_Status_Bit6 = false;

    public void __coldstart() {
        Activate = false;
        S_ProfileID = 0;
        S_InstanceID = 0;
        S_FctSetID = 0;
        S_BufferType = 0;
        Ready = false;
        Error = false;
        DiagCode = 0;
        S_Status_Bit6 = false;
    }

    /// <summary>
    /// While active, Ready with DiagCode 16#8000 when the axis reports status byte S_FctSetID, else
    /// Error with 16#C001. Inactive, no exchange and DiagCode 0.
    /// </summary>
    public void __SF_oS_PROFILE_BasicReadIO() {
        SafeDrive axis = Activate ? SafeDrive.Find(S_ProfileID, S_InstanceID, S_FctSetID) : null;
        Ready = axis != null;
        Error = Activate && !Ready;
        DiagCode = (ushort)(!Activate ? 0 : Ready ? 0x8000 : 0xC001);
        S_Status_Bit6 = Ready && (axis.Status[S_FctSetID] & 0x40) != 0;
    }
}
