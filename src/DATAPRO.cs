/*
 * Builds byte frames for sending and converts between bytes and text. cmdAdd puts two leading
 * bytes before an optional payload and hands the result to dateAdd. dateAdd wraps it as 0x55, a
 * length byte, the data and an XOR of the data. The other methods are independent helpers: an
 * additive checksum over a slice, hex-text formatting of bytes, parsing of space-separated hex
 * text, and decoding of bytes to characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace E35
{
    class DATAPRO
    {
        public byte[] cmdAdd(byte a,byte b ,byte[] c)
        {
            // A null payload yields a frame with just the two leading bytes, e.g. a = 0x01, b =
            // 0x02 gives 55 03 01 02 03.
            if (c != null)
            {
                byte[] temp = new byte[c.Length + 2];
                temp[0] = a;
                temp[1] = b;
                c.CopyTo(temp, 2);
                return dateAdd(temp);
            }
            else
            {
                byte[] temp = new byte[2];
                temp[0] = a;
                temp[1] = b;
                return dateAdd(temp);
            }
        }
        public byte Get_CheckXor(byte[] data)
        {
            // Starts at 0, so an empty array gives 0.
            byte checkXor = 0;
            for (int i = 0, len = data.Length; i < len; i++)
            {
                checkXor ^= data[i];
            }
            return checkXor;
        }
        public byte Get_CheckSum_XB(byte[] data, int index, int Length)
        {
            byte checkdata = 0x00;
            // Reads Length bytes from index on, and all of them must lie inside data.
            for (int i = index; i < Length + index; i++)
            {
                checkdata = (byte)(checkdata + data[i]);
            }
            // The sum wraps modulo 256 and is then subtracted from 0xff; bytes 0x10 and 0x20 sum
            // to 0x30 and give 0xcf.
            checkdata = (byte)(0xff - checkdata);
            return checkdata;
        }
        public byte[] dateAdd(byte[] data)
        {
            byte[] result = new byte[data.Length + 3];
            result[0] = 0x55;
            for (int i = 0; i < data.Length; i++)
            {
                result[i + 2] = data[i];
            }
            result[result.Length - 1] = Get_CheckXor(data);
            // The length counts the data bytes plus the checksum byte, hence result.Length - 2;
            // the byte cast keeps only the low 8 bits when data has 255 or more bytes.
            result[1] = (byte)(result.Length - 2);
            return result;
        }
        public String ArrToStr(byte[] arr, int n)
        {
            String str = "";
            for (UInt32 i = 0; i < n; i++)
            {
                // Convert.ToString gives lowercase hex without padding, so values below 16 get a
                // leading zero; {0x0a, 0xff} becomes "0a ff " with a trailing space.
                if (arr[i] < 16)
                {
                    str = str + "0" + Convert.ToString(arr[i], 16) + " ";
                }
                else
                {
                    str = str + Convert.ToString(arr[i], 16) + " ";
                }
            }
            return str;
        }
        public String ArrToStr1(byte[] arr)
        {
            String str = "";
            for (UInt32 i = 0; i < arr.Length; i++)
            {
                if (arr[i] < 16)
                {
                    str = str + "0" + Convert.ToString(arr[i], 16) + " ";
                }
                else
                {
                    str = str + Convert.ToString(arr[i], 16) + " ";
                }
            }
            return str;
        }
        public String ArrToStr(int n)
        {
            String str = "";
            // Only values below 16 are padded; larger ints can give more than two digits.
            if (n < 16)
            {
                str = str + "0" + Convert.ToString(n, 16) + " ";
            }
            else
            {
                str = str + Convert.ToString(n, 16) + " ";
            }
            return str;
        }
        public String ArrToStr(byte n)
        {
            String str = "";
            if (n < 16)
            {
                str = str + "0" + Convert.ToString(n, 16) + " ";
            }
            else
            {
                str = str + Convert.ToString(n, 16) + " ";
            }
            return str;
        }
        /// <summary>
        /// Each byte is turned into its decimal text followed by a space, then each token into
        /// one character, so "48 69 21" gives "Hi!".
        /// </summary>
        public string HexStringToASCII(string hexstring)
        {
            byte[] arr = HexStringToBinary(hexstring);
            String result = "";
            for (int x = 0; x < arr.Length; x++)
            {
                result += arr[x].ToString() + " ";
            }
            string[] temp = result.Trim().Split(' ');
            char[] chars = new char[temp.Length];
            for (int x = 0; x < chars.Length; x++)
            {
                // Each token is a decimal code taken as a UTF-16 character, so byte values above
                // 127 become the matching Latin-1 characters rather than '?'.
                chars[x] = Convert.ToChar(Convert.ToInt32(temp[x]));
            }
            return new String(chars);
        }
        public String BYTE_TO_ASCLL(byte[] data)
        {
            // Bytes above 0x7F decode as '?', and letters are then upper-cased.
            return Encoding.ASCII.GetString(data).ToUpper();
        }
        public byte[] HexStringToBinary(string hexstring)
        {
            // Tokens must be hex split by single spaces; a token above ff makes Convert.ToByte
            // throw OverflowException.
            string[] tmpary = hexstring.Trim().Split(' ');
            byte[] buff = new byte[tmpary.Length];
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = Convert.ToByte(tmpary[i], 16);
            }
            return buff;
        }
        public byte[] stringtobyte(string str)
        {
            return Encoding.Default.GetBytes(str); //默认是系统当前编码
        }
    }
}
