/*
 * xUnit tests that fix the byte-level results of Crc16Ccitt and DATAPRO on small known inputs and
 * the layout of CMD's choice lists, ranges and command-to-control links.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
namespace E35
{
    public class CrcTests
    {
        /// <summary>
        /// Every CRC test here compares against fixed results for these nine ASCII digits.
        /// </summary>
        static readonly byte[] check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void CheckValueForEachStartingValue()
        {
            Assert.Equal(0x31C3, new Crc16Ccitt(InitialCrcValue.Zeros).ComputeChecksum(check, check.Length));
            Assert.Equal(0x29B1, new Crc16Ccitt(InitialCrcValue.NonZero1).ComputeChecksum(check, check.Length));
            Assert.Equal(0xE5CC, new Crc16Ccitt(InitialCrcValue.NonZero2).ComputeChecksum(check, check.Length));
            // The bytes come low byte first, so 0x29B1 becomes { 0xB1, 0x29 }.
            Assert.Equal(new byte[] { 0xB1, 0x29 }, new Crc16Ccitt(InitialCrcValue.NonZero1).ComputeChecksumBytes(check, check.Length));
        }

        [Fact]
        public void OnlyTheFirstLengthBytesCount()
        {
            Crc16Ccitt crc = new Crc16Ccitt(InitialCrcValue.Zeros);
            byte[] longer = Encoding.ASCII.GetBytes("123456789XYZ");
            // Only the first nine of the twelve bytes are read, so the trailing XYZ leaves the
            // result at 0x31C3. Asking for ten bytes of a nine-byte array throws instead of
            // stopping at the end.
            Assert.Equal(0x31C3, crc.ComputeChecksum(longer, check.Length));
            Assert.Throws<IndexOutOfRangeException>(() => crc.ComputeChecksum(check, check.Length + 1));
        }
    }

    public class DataproTests
    {
        readonly DATAPRO datapro = new DATAPRO();

        [Fact]
        public void FrameWithAndWithoutPayload()
        {
            // A frame is 0x55, a count of the bytes after it, the body, and the XOR of the body.
            // Here 1^2^3 = 0x00 gives count 4. Without a payload, 1^2 = 0x03 gives count 3. For c0
            // 00 05 the XOR is c5.
            Assert.Equal(new byte[] { 0x55, 0x04, 0x01, 0x02, 0x03, 0x00 }, datapro.cmdAdd(1, 2, new byte[] { 3 }));
            Assert.Equal(new byte[] { 0x55, 0x03, 0x01, 0x02, 0x03 }, datapro.cmdAdd(1, 2, null));
            Assert.Equal(new byte[] { 0x55, 0x04, 0xc0, 0x00, 0x05, 0xc5 }, datapro.dateAdd(new byte[] { 0xc0, 0x00, 0x05 }));
        }

        [Fact]
        public void CheckBytes()
        {
            Assert.Equal(0xc5, datapro.Get_CheckXor(new byte[] { 0xc0, 0x00, 0x05 }));
            // The sum covers two bytes from index 1: 0x10 + 0x20 = 0x30. The expected 0xCF is 0xFF
            // - 0x30, its complement.
            Assert.Equal(0xCF, datapro.Get_CheckSum_XB(new byte[] { 0xAA, 0x10, 0x20, 0xBB }, 1, 2));
        }

        [Fact]
        public void BytesToHexText()
        {
            byte[] arr = { 0x05, 0xab, 0x10 };
            // Each byte becomes two lowercase hex digits and a space, including after the last
            // byte. A count of 2 limits the output to the first two bytes.
            Assert.Equal("05 ab ", datapro.ArrToStr(arr, 2));
            Assert.Equal("05 ab 10 ", datapro.ArrToStr1(arr));
            Assert.Equal("0a ", datapro.ArrToStr(10));
            Assert.Equal("ff ", datapro.ArrToStr((byte)0xff));
        }

        [Fact]
        public void TypedHexToBytesAndCharacters()
        {
            Assert.Equal(new byte[] { 0x41, 0x42 }, datapro.HexStringToBinary("41 42"));
            Assert.Equal("Hi!", datapro.HexStringToASCII("48 69 21"));
            // A single pair with no space also decodes.
            Assert.Equal("A", datapro.HexStringToASCII("41"));
        }

        [Fact]
        public void TextAndBytes()
        {
            // Lowercase 0x61 0x62 is expected back as uppercase "AB".
            Assert.Equal("AB", datapro.BYTE_TO_ASCLL(new byte[] { 0x61, 0x62 }));
            Assert.Equal(new byte[] { 0x41, 0x42 }, datapro.stringtobyte("AB"));
        }
    }

    public class CmdTests
    {
        readonly CMD cmd = new CMD();

        [Fact]
        public void ChoiceListsCarryCodesInOrderInBothRows()
        {
            // Every non-public instance field of CMD that holds a String[,] is checked as a choice
            // list. Fields of other types fail the as-cast and are skipped.
            foreach (FieldInfo field in typeof(CMD).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                String[,] list = field.GetValue(cmd) as String[,];
                if (list == null)
                {
                    continue;
                }
                Assert.Equal(2, list.GetLength(0));
                for (int row = 0; row < 2; row++)
                {
                    for (int i = 0; i < list.GetLength(1); i++)
                    {
                        String[] entry = list[row, i].Split('&');
                        Assert.Equal(2, entry.Length);
                        // Entry i must end in code i in both rows, so the two rows line up by
                        // position.
                        Assert.Equal(i.ToString(), entry[1]);
                    }
                }
            }
        }

        [Fact]
        public void RangesAreMinAndMax()
        {
            foreach (String range in new[] { cmd.ADDR_H_RANGE, cmd.ADDR_L_RANGE, cmd.CHANNEL_RANGE, cmd.KEY_H_RANGE, cmd.KEY_L_RANGE, cmd.PACKET_RANGE })
            {
                String[] ends = range.Split('&');
                // Each range is min and max joined by '&'. The range text is the failure message.
                Assert.True(int.Parse(ends[0]) <= int.Parse(ends[1]), range);
            }
            Assert.Equal("30&240", cmd.PACKET_RANGE);
        }

        [Fact]
        public void CommandTiedToItsControls()
        {
            CMD.CMD_ATT att = new CMD.CMD_ATT { CMD = cmd.AT_UART, p = CMD.P.RW };
            ComboBox combo = new ComboBox();
            // One combo box serves as both CONTROL and COMBOBOX.
            CMD.CMD_CONTROL control = new CMD.CMD_CONTROL { CMD_PARA_LIST = cmd.BAUD_PARA, CONTROL = combo, COMBOBOX = combo };
            att.cmd_control.Add(control);
            Assert.Equal("UART", att.CMD);
            Assert.Equal("115200&5", att.cmd_control[0].CMD_PARA_LIST[1, 5]);
            Assert.Same(combo, att.cmd_control[0].COMBOBOX);
        }
    }
}
