using System.Linq;
using Xunit;

public class SF_oS_MOTION_Advanced_BRTests {
    // Puts an axis with the given status bytes on the drive stand-in, then cold starts a block
    // and activates it on that axis. Each test uses its own axis ID.
    static SF_oS_MOTION_Advanced_BR Start(short axisID, params (byte id, byte value)[] status) {
        var drive = new SafeDrive();
        foreach (var s in status)
            drive.Status[s.id] = s.value;
        SafeDrive.Axes[(1, axisID)] = drive;
        var block = new SF_oS_MOTION_Advanced_BR();
        block.__coldstart();
        block.Activate = true;
        block.S_AxisID = axisID;
        return block;
    }

    /// <summary>
    /// Runs one cycle, then reads control byte 4. The indexer throws when nothing was written
    /// there, and the status/control stub writes only while it is Ready.
    /// </summary>
    static byte ControlByte4(SF_oS_MOTION_Advanced_BR block) {
        block.__SF_oS_MOTION_Advanced_BR();
        return SafeDrive.Axes[(1, block.S_AxisID)].Control[4];
    }

    [Fact]
    public void ColdStartClearsEverythingAndResetsInnerBlocks() {
        var block = Start(1, (4, 0x40), (5, 0x3F));
        block.S_Control_Bit0 = block.S_Control_Bit1 = block.S_Control_SLI = block.S_Control_SBT = block.S_Control_SLT = true;
        block.__SF_oS_MOTION_Advanced_BR();
        Assert.True(block.Ready && block.S_Status_SLT && block.ControlBit6_OnSL);

        block.__coldstart();
        // Every public instance bool or ushort field must read 0. S_AxisID and the inner blocks
        // have other types, so they are checked separately below.
        foreach (var field in typeof(SF_oS_MOTION_Advanced_BR).GetFields().Where(f => !f.IsStatic))
            if (field.FieldType == typeof(bool) || field.FieldType == typeof(ushort))
                Assert.True(0 == System.Convert.ToInt32(field.GetValue(block)), field.Name);
        Assert.Equal(-1, block.S_AxisID);
        var read = block.SF_oS_PROFILE_ReadAdvControl;
        Assert.False(read.Activate || read.Ready || read.S_Status_Bit6);
        Assert.Equal(0, read.S_InstanceID + read.S_ProfileID + read.S_FctSetID + read.DiagCode);
        var statCtrl = block.SF_oS_PROFILE_BasicStatC_3;
        Assert.False(statCtrl.Activate || statCtrl.Ready || statCtrl.S_Control_Bit0 || statCtrl.S_Control_Bit6 || statCtrl.S_Status_Bit5);
        Assert.Equal(0, statCtrl.S_InstanceID + statCtrl.S_ControlID + statCtrl.S_StatusID + statCtrl.DiagCode);
    }

    [Fact]
    public void ActivateMakesReadyAndClearingItStopsInTheSameCycle() {
        var block = Start(2, (4, 0), (5, 0));
        block.__SF_oS_MOTION_Advanced_BR();
        Assert.True(block.Ready);
        Assert.False(block.Error);
        // 16#8000 is the stubs' Ready code.
        Assert.Equal(0x8000, block.DiagCode);

        block.Activate = false;
        block.__SF_oS_MOTION_Advanced_BR();
        Assert.False(block.Ready || block.Error);
        Assert.Equal(0, block.DiagCode);
    }

    [Fact]
    public void RequestsLandOnControlBitsAndStatusBitsComeBack() {
        var block = Start(3, (4, 0), (5, 0));
        Assert.Equal(0x00, ControlByte4(block));
        block.S_Control_Bit0 = true;
        Assert.Equal(0x01, ControlByte4(block));
        block.S_Control_Bit1 = true;
        Assert.Equal(0x03, ControlByte4(block));
        block.S_Control_SLI = true;
        Assert.Equal(0x07, ControlByte4(block));
        block.S_Control_SBT = true;
        Assert.Equal(0x0F, ControlByte4(block));
        block.S_Control_SLT = true;
        // SLI and SBT fill bits 2 and 3 (0x0F). SLT skips bit 4 and lands on bit 5: 0x0F | 0x20 =
        // 0x2F.
        Assert.Equal(0x2F, ControlByte4(block));

        // Sets one bit of status byte 5 at a time and expects only the matching output, in the
        // order Bit0, Bit1, SLI, SBT, Bit4, SLT. For example, bit 2 (0x04) sets SLI alone.
        for (int bit = 0; bit < 6; bit++) {
            SafeDrive.Axes[(1, 3)].Status[5] = (byte)(1 << bit);
            block.__SF_oS_MOTION_Advanced_BR();
            var status = new[] { block.S_Status_Bit0, block.S_Status_Bit1, block.S_Status_SLI, block.S_Status_SBT, block.S_Status_Bit4, block.S_Status_SLT };
            Assert.Equal(Enumerable.Range(0, 6).Select(i => i == bit), status);
        }
    }

    [Fact]
    public void AdvancedStatusBit6IsSentAsControlBit6InTheSameCycle() {
        var block = Start(4, (4, 0x40), (5, 0));
        // No control requests are set, so 0x40 can only come from status byte 4. Clearing that
        // byte brings the control byte back to 0 on the next cycle.
        Assert.Equal(0x40, ControlByte4(block));
        SafeDrive.Axes[(1, 4)].Status[4] = 0;
        Assert.Equal(0x00, ControlByte4(block));
    }

    [Fact]
    public void ErrorsAndTheDiagCodeOfTheFailingExchange() {
        // S_AxisID is still -1 from cold start.
        var block = new SF_oS_MOTION_Advanced_BR();
        block.__coldstart();
        block.Activate = true;
        // No axis is registered under (1, -1), so neither exchange finds one.
        block.__SF_oS_MOTION_Advanced_BR();
        Assert.True(block.Error);
        Assert.False(block.Ready);
        Assert.Equal(0xC001, block.DiagCode);

        // Only the read exchange fails: its code is reported.
        block = Start(6, (5, 0));
        // The axis has status byte 5 but not byte 4, so only the read exchange finds no axis.
        block.__SF_oS_MOTION_Advanced_BR();
        Assert.True(block.Error && !block.Ready && block.SF_oS_PROFILE_BasicStatC_3.Ready);
        Assert.Equal(0xC001, block.DiagCode);

        // Only the status/control exchange fails: its code is reported.
        block = Start(7, (4, 0));
        // Both stubs fail with 16#C001, so DiagCode alone does not tell which exchange failed. The
        // inner blocks' Ready flags do.
        block.__SF_oS_MOTION_Advanced_BR();
        Assert.True(block.Error && !block.Ready && block.SF_oS_PROFILE_ReadAdvControl.Ready);
        Assert.Equal(0xC001, block.DiagCode);
    }
}
