/// <summary>
/// Selection between two diagnostic codes.
/// </summary>
public class ACTF {
    /// <summary>
    /// Returns codeIfTrue while select is TRUE, else codeIfFalse.
    /// </summary>
    public static ushort __ACTF(bool select, ushort codeIfTrue, ushort codeIfFalse) {
        return select ? codeIfTrue : codeIfFalse;
    }
}
