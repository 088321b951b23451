/*
 * String and byte helpers shared by the forms and the boot loader: hex text <-> bytes (plain
 * "3C2D3E" or spaced "3C 2D 3E", upper case), hex <-> decimal number text, text <-> hex text in
 * Encoding.Default, byte copies and the CRC-16/MODBUS of the boot packets.
 */
using System;
using System.Globalization;
using System.Text;
namespace A600_4G_01_debugger
{
    public class App_string
    {
        static readonly char[] blanks = { ' ', '\r', '\n', '\t' };

        // spaced: two hex digits per byte, bytes split by blanks ("3C 2D 3E")
        public byte[] HexStringToBytes(string str, bool spaced)
        {
            if (spaced)
            {
                string[] parts = str.Split(blanks, StringSplitOptions.RemoveEmptyEntries);
                byte[] b = new byte[parts.Length];
                for (int i = 0; i < parts.Length; i++) b[i] = Convert.ToByte(parts[i], 16);
                return b;
            }
            byte[] r = new byte[str.Length / 2];
            for (int i = 0; i < r.Length; i++) r[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            return r;
        }
        public bool DetectHex(string str, bool spaced)
        {
            string[] parts = spaced ? str.Split(blanks, StringSplitOptions.RemoveEmptyEntries) : new string[] { str };
            foreach (string p in parts)
            {
                if (p.Length % 2 != 0 || (spaced && p.Length != 2)) return false;
                foreach (char c in p)
                    if (!Uri.IsHexDigit(c)) return false;
            }
            return true;
        }
        // spaced puts a blank after every byte, so chunks appended to the RX log stay apart
        public string BytesToHexString(byte[] bytes, int cnt, bool spaced)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < cnt; i++)
            {
                sb.Append(bytes[i].ToString("X2"));
                if (spaced) sb.Append(' ');
            }
            return sb.ToString();
        }
        public string ASCIIStringToHexString(string str, bool spaced)
        {
            byte[] b = Encoding.Default.GetBytes(str);
            return BytesToHexString(b, b.Length, spaced).TrimEnd(' ');
        }
        // text that is not hex is returned unchanged
        public string HexStringToASCIIString(string str, bool spaced)
        {
            return DetectHex(str, spaced) ? Encoding.Default.GetString(HexStringToBytes(str, spaced)) : str;
        }
        // text that is not a number is returned unchanged (the callers' Convert.ToInt32 then rejects it)
        public string hexStringToDecString(string str)
        {
            return int.TryParse(str, NumberStyles.HexNumber, null, out int v) ? v.ToString() : str;
        }
        public string decStringToHexString(string str)
        {
            return int.TryParse(str, out int v) ? v.ToString("X") : str;
        }
        // copies only what src still holds when it is shorter (last boot packet)
        public void bytesCopy(byte[] dst, int dstOff, byte[] src, int srcOff, int len)
        {
            Array.Copy(src, srcOff, dst, dstOff, Math.Min(len, src.Length - srcOff));
        }
        public void bytesCopy(byte[] dst, byte[] src, int srcOff, int len)
        {
            bytesCopy(dst, 0, src, srcOff, len);
        }
        // CRC-16/MODBUS: reflected poly 0xA001, init 0xFFFF; packets carry it low byte first
        public ushort CRC16(byte[] data, ushort len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
