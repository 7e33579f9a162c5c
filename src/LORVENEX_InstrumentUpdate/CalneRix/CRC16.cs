/// <summary>
/// Names selectable starting values for a CRC16 register; Zeros equals 0.
/// </summary>
public enum InitialCrcValue { Zeros, NonZero1 = 0xffff, NonZero2 = 0x1d0f }
