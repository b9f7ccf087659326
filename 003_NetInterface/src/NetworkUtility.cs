/*
 * Formats count bytes of data starting at index as two-digit uppercase hex, space-separated;
 * {0x0A, 0xFF} gives "0A FF".
 */
using UnityEngine;
public class NetworkUtility
{
    public static string GetBytesString(byte[] data, int index, int count)
    {
        string ret = string.Empty;
        for (int i = 0; i < count; i++)
        {
            if (i > 0)
            {
                ret += " ";
            }
            ret += string.Format("{0:X2}", data[index + i]);
        }

        return ret;
    }
}
