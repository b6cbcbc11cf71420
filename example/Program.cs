/*
 * Parses the first argument as typed hex bytes and prints the frame DATAPRO builds for them, their
 * XOR and sum check bytes, and their CRC-CCITT started from zero, then lists the baud rate
 * choices. With no argument it prints only a usage line and still returns 0.
 */
using System;
namespace E35
{
    /// <summary>
    /// Prints the frame, check bytes and CRC-16 of typed hex bytes, then the English baud rate
    /// choices.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: E35.Example \"c0 00 05\"");
                return 0;
            }
            DATAPRO datapro = new DATAPRO();
            byte[] data = datapro.HexStringToBinary(args[0]);
            Console.WriteLine("frame: " + datapro.ArrToStr1(datapro.dateAdd(data)));
            Console.WriteLine("xor:   " + datapro.ArrToStr(datapro.Get_CheckXor(data)));
            Console.WriteLine("sum:   " + datapro.ArrToStr(datapro.Get_CheckSum_XB(data, 0, data.Length)));
            // With Zeros the CRC starts from 0x0000, and the two bytes are printed in the order
            // ComputeChecksumBytes returns them.
            byte[] crc = new Crc16Ccitt(InitialCrcValue.Zeros).ComputeChecksumBytes(data, data.Length);
            Console.WriteLine("crc:   " + datapro.ArrToStr(crc, crc.Length));
            CMD cmd = new CMD();
            Console.WriteLine(cmd.AT_UART + " baud rates:");
            for (int i = 0; i < cmd.BAUD_PARA.GetLength(1); i++)
            {
                // Each entry is text and code joined by '&', so entry[0] is shown as the name and
                // entry[1] as its code.
                String[] entry = cmd.BAUD_PARA[1, i].Split('&');
                Console.WriteLine("  " + entry[0] + " = " + entry[1]);
            }
            return 0;
        }
    }
}
