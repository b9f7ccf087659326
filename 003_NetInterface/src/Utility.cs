/*
 * Reads fields in sequence from a received byte buffer. Each reader takes the position by ref and
 * moves it past the bytes it used, and multi-byte numbers are read big-endian.
 */
using System;
using System.Text;
using UnityEngine;


internal class Utility
{
    #region 取字节数据
    public static bool GetBool(byte[] cmd, ref int indexer)
    {
        // Any nonzero byte reads as true.
        return Utility.GetByte(cmd, ref indexer) == 0 ? false : true;
    }

    public static byte GetByte(byte[] cmd, ref int indexer)
    {
        byte value = cmd[indexer];
        indexer++;

        return value;
    }

    public static byte[] GetByteArray(byte[] cmd, int length, ref int indexer)
    {
        byte[] value = new byte[length];

        Array.Copy(cmd, indexer, value, 0, length);

        indexer += length;

        return value;
    }
    #endregion

    #region C#数据类型转换为C++数据类型

    public static int GetInt(byte[] cmd, ref int index)
    {
        // The bytes are reversed so that BitConverter, which reads in host order, sees big-endian
        // data on a little-endian host: 00 00 01 02 gives 258.
        int value = System.BitConverter.ToInt32(
                        new byte[]{
                            cmd[index+3],
                            cmd[index + 2],
                            cmd[index + 1],
                            cmd[index]
                        }, 0);
        index += 4;

        return value;
    }

    public static short GetShort(byte[] cmd, ref int index)
    {
        int value = System.BitConverter.ToUInt16(new byte[]{cmd[index+1],cmd[index]}, 0);

        index += 2;

        // The cast to short wraps, so FF FF gives -1 and 01 00 gives 256.
        return (short)value;
    }

    public static string GetString(byte[] data, ref int offset)
    {
        string result = null;
        int textLength = 0;
        int i = 0;
        try
        {
            // Format is a 2-byte length followed by that many UTF-8 bytes; 00 03 61 62 63 at
            // offset 10 returns abc and leaves offset at 15.
            textLength = GetShort(data, ref offset);
            byte[] text = new byte[textLength];
            i = 0;
            for (; i < textLength; i++)
            {
                text[i] = data[i + offset];
            }
            offset += textLength;
            result = System.Text.Encoding.UTF8.GetString(text);
        }
        catch (System.IndexOutOfRangeException e)
        {
            Debug.Log(e.Message + "\n\nText Length : " + textLength + " \nIteration : " + i + "\n Offset : " + offset + "\n\n Data :\n" + data);
            // Rethrows after logging, and by then offset has already moved past the length prefix.
            throw;
        }
        return result;
    }
    #endregion


}
