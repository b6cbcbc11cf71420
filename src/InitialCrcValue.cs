namespace E35
{
    /// <summary>
    /// The usual starting values of CRC-CCITT, taken by Crc16Ccitt.
    /// </summary>
    enum InitialCrcValue
    {
        Zeros = 0x0000,
        NonZero1 = 0xffff,
        NonZero2 = 0x1D0F,
    }
}
