// Does the safety controller's part: cold start once, then one call a cycle, with the inputs set
// before the call and the outputs read after. The axis is on the drive stand-in of stubs/.
using System;

var drive = new SafeDrive();
drive.Status[4] = 0x40;
drive.Status[5] = 0x05;
SafeDrive.Axes[(1, 7)] = drive;

var block = new SF_oS_MOTION_Advanced_BR();
block.__coldstart();
Cycle("before Activate");
block.Activate = true;
block.S_AxisID = 7;
block.S_Control_Bit0 = true;
block.S_Control_SLI = true;
Cycle("active, Bit0 and SLI requested");
block.Activate = false;
Cycle("Activate cleared");

void Cycle(string name) {
    block.__SF_oS_MOTION_Advanced_BR();
    drive.Control.TryGetValue(4, out byte control);
    Console.WriteLine($"{name}: Ready={block.Ready} Error={block.Error} DiagCode=16#{block.DiagCode:X4}"
        + $" Status Bit0={block.S_Status_Bit0} Bit1={block.S_Status_Bit1} SLI={block.S_Status_SLI}"
        + $" SBT={block.S_Status_SBT} Bit4={block.S_Status_Bit4} SLT={block.S_Status_SLT}"
        + $" control byte 4=16#{control:X2}");
}
