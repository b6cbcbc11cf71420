/*
 * Computes a 16-bit CRC with polynomial 0x1021, feeding bits in most-significant first. The
 * constructor fills a 256-entry lookup table once per instance. Both checksum methods then fold
 * input bytes through that table from the chosen initial value, with no final inversion.
 */
using System;
using System.Text;
namespace E35
{
    class Crc16Ccitt
    {
        ushort[] table = new ushort[256];
        ushort initialValue = 0;
        const ushort poly = 0x1021;
        public Crc16Ccitt(InitialCrcValue initialValue)
        {
            this.initialValue = (ushort)initialValue;
            ushort temp, a;
            for (int i = 0; i < table.Length; ++i)
            {
                temp = 0;
                a = (ushort)(i << 8);
                for (int j = 0; j < 8; ++j)
                {
                    // Example: for i = 1 the set bit reaches 0x8000 only on the eighth step, so
                    // table[1] = 0x1021.
                    if (((temp ^ a) & 0x8000) != 0)
                    {
                        temp = (ushort)((temp << 1) ^ poly);
                    }
                    else
                    {
                        temp <<= 1;
                    }
                    a <<= 1;
                }
                table[i] = temp;
            }
        }
        public ushort ComputeChecksum(byte[] bytes,int length)
        {
            ushort crc = initialValue;
            // Only the first length bytes are read; a length above bytes.Length throws
            // IndexOutOfRangeException.
            for (int i = 0; i < length; ++i)
            {
                // The high byte of crc combined with the next input byte picks the table entry,
                // and the cast drops bits shifted past 16; from crc 0 and byte 0x01 this gives
                // 0x1021.
                crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ (0xff & bytes[i])]);
            }
            return crc;
        }

        public byte[] ComputeChecksumBytes(byte[] bytes,int length)
        {
            ushort crc = ComputeChecksum(bytes, length);
            // Bytes come out in the host's order, low byte first on little-endian machines.
            return BitConverter.GetBytes(crc);
        }
    }
}
