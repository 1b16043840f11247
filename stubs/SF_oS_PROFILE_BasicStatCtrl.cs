// Replacement for the safety library's status/control exchange block, not the library itself: it
// writes one control byte of an axis and reads one status byte, on the drive stand-in (SafeDrive)
// instead of over the safety network.
public class SF_oS_PROFILE_BasicStatCtrl {
    public bool Activate = false;
    public byte S_ProfileID = 0;
    public short S_InstanceID = 0;
    public byte S_ControlID = 0;
    public byte S_StatusID = 0;
    public bool S_Control_Bit0 = false;
    public bool S_Control_Bit1 = false;
    public bool S_Control_Bit2 = false;
    public bool S_Control_Bit3 = false;
    public bool S_Control_Bit5 = false;
    public bool S_Control_Bit6 = false;
    public bool Ready = false;
    public bool Error = false;
    public ushort DiagCode = 0;
    public bool S_Status_Bit0 = false;
    public bool S_Status_Bit1 = false;
    public bool S_Status_Bit2 = false;
    public bool S_Status_Bit3 = false;
    public bool S_Status_Bit4 = false;
    public bool S_Status_Bit5 = false;

    public void __coldstart() {
        Activate = false;
        S_ProfileID = 0;
        S_InstanceID = 0;
        S_ControlID = 0;
        S_StatusID = 0;
        S_Control_Bit0 = false;
        S_Control_Bit1 = false;
        S_Control_Bit2 = false;
        S_Control_Bit3 = false;
        S_Control_Bit5 = false;
        S_Control_Bit6 = false;
        Ready = false;
        Error = false;
        DiagCode = 0;
        S_Status_Bit0 = false;
        S_Status_Bit1 = false;
        S_Status_Bit2 = false;
        S_Status_Bit3 = false;
        S_Status_Bit4 = false;
        S_Status_Bit5 = false;
    }

    /// <summary>
    /// While active and the axis reports status byte S_StatusID: Ready with DiagCode 16#8000, the
    /// control bits written to control byte S_ControlID (bits 4 and 7 stay 0) and status bits 0-5
    /// read back. Active without that byte: Error with 16#C001. Inactive: DiagCode 0. In those two
    /// cases it writes nothing and its status bits are FALSE.
    /// </summary>
    public void __SF_oS_PROFILE_BasicStatCtrl() {
        SafeDrive axis = Activate ? SafeDrive.Find(S_ProfileID, S_InstanceID, S_StatusID) : null;
        Ready = axis != null;
        Error = Activate && !Ready;
        DiagCode = (ushort)(!Activate ? 0 : Ready ? 0x8000 : 0xC001);
        int status = 0;
        if (Ready) {
            axis.Control[S_ControlID] = (byte)((S_Control_Bit0 ? 0x01 : 0) | (S_Control_Bit1 ? 0x02 : 0)
                | (S_Control_Bit2 ? 0x04 : 0) | (S_Control_Bit3 ? 0x08 : 0) | (S_Control_Bit5 ? 0x20 : 0)
                | (S_Control_Bit6 ? 0x40 : 0));
            status = axis.Status[S_StatusID];
        }
        S_Status_Bit0 = (status & 0x01) != 0;
        S_Status_Bit1 = (status & 0x02) != 0;
        S_Status_Bit2 = (status & 0x04) != 0;
        S_Status_Bit3 = (status & 0x08) != 0;
        S_Status_Bit4 = (status & 0x10) != 0;
        S_Status_Bit5 = (status & 0x20) != 0;
    }
}
