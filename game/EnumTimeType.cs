/// <summary>
/// Four time units, from smallest to largest, numbered 0 through 3 by default.
/// </summary>
public enum EnumTimeType {
    Seconds,
    Minutes,
    Hours,
    Days
}
