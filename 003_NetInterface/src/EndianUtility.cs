using System;

public class EndianUtility
{
    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static Int16 GetBigEndian(Int16 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static UInt16 GetBigEndian(UInt16 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static Int32 GetBigEndian(Int32 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static UInt32 GetBigEndian(UInt32 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static Int64 GetBigEndian(Int64 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static UInt64 GetBigEndian(UInt64 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static float GetBigEndian(float value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static double GetBigEndian(double value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);
        else
            return value;
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static Int16 GetLittleEndian(Int16 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        else
            return swapByteOrder(value);
    }
    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static UInt16 GetLittleEndian(UInt16 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        else
            return swapByteOrder(value);
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static Int32 GetLittleEndian(Int32 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        else
            return swapByteOrder(value);
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static UInt32 GetLittleEndian(UInt32 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        else
            return swapByteOrder(value);
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static float GetLittleEndian(float value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        else
            return swapByteOrder(value);
    }

    /// <summary>
    /// Returns a value according to the endian type.
    /// </summary>
    public static double GetLittleEndian(double value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        else
            return swapByteOrder(value);
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static Int16 swapByteOrder(Int16 value)
    {
        return (Int16)(
            ((0xff & (value >> 0x08)) << 0x00) |
            ((0xff00 & (value << 0x08)))
        );
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static UInt16 swapByteOrder(UInt16 value)
    {
        return (UInt16)(
            ((0xff & (value >> 0x08)) << 0x00) |
            ((0xff00 & (value << 0x08)))
        );
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static Int32 swapByteOrder(Int32 value)
    {
        Int32 buffer = ((Int32)(
            ((0xff & (value >> 0x18)) << 0x00) |
            ((0xff00 & (value >> 0x08))) |
            ((0xff0000 & (value << 0x08))) |
            ((0xff000000 & (value << 0x18)))
        ));

        return buffer;
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static UInt32 swapByteOrder(UInt32 value)
    {
        UInt32 buffer = (
            ((0xff & (value >> 0x18)) << 0x00) |
            ((0xff00 & (value >> 0x08))) |
            ((0xff0000 & (value << 0x08))) |
            ((0xff000000 & (value << 0x18)))
        );

        return buffer;
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static Int64 swapByteOrder(Int64 value)
    {
        Byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer, 0, buffer.Length);
        return BitConverter.ToInt64(buffer, 0);
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static UInt64 swapByteOrder(UInt64 value)
    {
        Byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer, 0, buffer.Length);
        return BitConverter.ToUInt64(buffer, 0);
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static float swapByteOrder(float value)
    {
        Byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer, 0, buffer.Length);
        return BitConverter.ToSingle(buffer, 0);
    }

    /// <summary>
    /// byte swap.
    /// </summary>
    private static double swapByteOrder(double value)
    {
        Byte[] buffer = BitConverter.GetBytes(value);
        Array.Reverse(buffer, 0, buffer.Length);
        return BitConverter.ToDouble(buffer, 0);
    }
}
