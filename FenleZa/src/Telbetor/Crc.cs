/*
 * Computes a bitwise CRC-16 with polynomial 0x1021, starting value 0, data bits taken most
 * significant first, and no final xor. Add appends the two CRC bytes, low byte first. CheckAndTrim
 * reads them back in the same order and returns the payload only when they match. Every method
 * clamps the requested range to the end of the array.
 */
using System;
using System.Collections.Generic;

namespace Telbetor
{
    public class Crc
    {
        public static UInt16 Calculate(byte[] Data)
        {
            return Calculate(Data, 0, Data.Length);
        }

        public static UInt16 Calculate(byte[] Data, int Offset, int Length)
        {
            // Clamps the range to the array, e.g. Offset 2 and Length 10 on an 8-byte array gives
            // Length 6.
            Length = Offset + Length > Data.Length ? Data.Length - Offset : Length;
            UInt16 xor;
            UInt16 val = 0;

            byte c;

            for (int i = Offset; i < Offset + Length; i++)
            {
                c = Data[i];
                for (int j = 0; j <= 7; j++)
                {
                    // xor is 1 when the CRC's top bit differs from the current data bit; after the
                    // shift, the polynomial is applied only in that case.
                    xor = (UInt16)(((0x8000 & val) == 0 ? 0 : 1) ^ ((0x80 & c) == 0 ? 0 : 1));
                    val <<= 1;
                    val ^= (UInt16)(0x1021 * xor);
                    c <<= 1;
                }
            }

            return (UInt16)(val & 0xFFFF);

        }

        public static byte[] Add(byte[] Data)
        {
            return Add(Data, 0, Data.Length);
        }

        public static byte[] Add(byte[] Data, int Offset, int Length)
        {
            Length = Offset + Length > Data.Length ? Data.Length - Offset : Length;

            // The copy holds all of Data plus two bytes, whatever range the CRC covers.
            byte[] DataWithCrc = new byte[Data.Length + 2];
            Data.CopyTo(DataWithCrc, 0);
            UInt16 CalculatedCrc = Calculate(Data, Offset, Length);
            // The low byte goes at index Length and the high byte at Length + 1, counted from the
            // start of the copy rather than from Offset.
            DataWithCrc[Length] = (byte)(0xFF & CalculatedCrc);
            DataWithCrc[Length + 1] = (byte)(CalculatedCrc >> 8);
            return DataWithCrc;
        }

        public static byte[] CheckAndTrim(byte[] DataWithCrc, int Offset, int Length)
        {
            Length = Offset + Length > DataWithCrc.Length ? DataWithCrc.Length - Offset : Length;
            // At least one payload byte plus two CRC bytes are needed; anything shorter gives
            // null.
            if (Length < 3)
            {
                return null;
            }

            byte[] ToReturn = null;
            UInt16 SentCrc;

            UInt16 CalculatedCrc = Calculate(DataWithCrc, Offset, Length - 2);
            // Reads the last two bytes of the range, low byte first, which is the order Add writes
            // them in.
            SentCrc = (UInt16)(DataWithCrc[Length + Offset - 1] << 8 | DataWithCrc[Length + Offset - 2]);
            if (SentCrc == CalculatedCrc)
            {
                ToReturn = new byte[Length - 2];
                int j = 0;
                for (int i = Offset; j < Length - 2; i++)
                {
                    ToReturn[j++] = DataWithCrc[i];
                }
            }

            // Null on a CRC mismatch, otherwise the payload without the CRC bytes.
            return ToReturn;
        }
    }

}
