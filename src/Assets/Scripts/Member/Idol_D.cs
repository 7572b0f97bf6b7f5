/// <summary>
/// An enumeration of five values, numbered 0 to 4 by default.
/// </summary>
public enum Idol_D
{
    U,
    D,
    L,
    R,
    S
}
