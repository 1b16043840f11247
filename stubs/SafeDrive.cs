// Stand-in for the drive on the safety network, not a real drive. Each axis keeps the control
// bytes written to it and the status bytes it reports, by ID; it computes nothing of its own.
using System.Collections.Generic;

public class SafeDrive {
    /// <summary>The axes, keyed by (profile ID, instance ID).</summary>
    public static Dictionary<(byte, short), SafeDrive> Axes = new Dictionary<(byte, short), SafeDrive>();

    public Dictionary<byte, byte> Control = new Dictionary<byte, byte>();

    public Dictionary<byte, byte> Status = new Dictionary<byte, byte>();

    /// <summary>The axis that reports status byte statusID, or null when there is none.</summary>
    public static SafeDrive Find(byte profileID, short instanceID, byte statusID) {
        SafeDrive axis;
        return Axes.TryGetValue((profileID, instanceID), out axis) && axis.Status.ContainsKey(statusID) ? axis : null;
    }
}
