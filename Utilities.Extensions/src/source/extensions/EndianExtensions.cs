using System.IO;
using System.Runtime.InteropServices;
using System.Net;

namespace Utilities.Extensions;

/// <summary>
/// Byte ordering of stored data.
/// </summary>
public enum EndianType
{
    Unknown,
    BigEndian,
    LittleEndian,
    Vax
};

/// <summary>
/// Extension methods to handle endianness.
/// </summary>
public static class EndianExtensions
{
    /// <summary>
    /// Both fields share offset 0, so the double's bits can be read and written as an integer
    /// without numeric conversion.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    struct UInt64Double
    {
        [FieldOffset(0)]
        public double DoubleValue;

        [FieldOffset(0)]
        public ulong UInt64Value;
    };

    /// <summary>
    /// Converts variable to LittleEndian ordering.
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns> 
    public static double ToLittleEndian(this double val)
    {
        UInt64Double u = new UInt64Double();
        u.UInt64Value = 0;
        u.DoubleValue = val;
        // NetworkToHostOrder reverses the bytes only on a little-endian host; on a big-endian host
        // the value passes through unchanged.
        long l = IPAddress.NetworkToHostOrder((long)u.UInt64Value);
        u.UInt64Value = (ulong)l;
        return u.DoubleValue;
    }

    /// <summary>
    /// Converts variable to LittleEndian ordering.
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns>    
    public static int ToLittleEndian(this int val)
    {
        return IPAddress.NetworkToHostOrder(val);
    }

    /// <summary>
    /// Reads a 32 bit integer stored in the given ordering.
    /// </summary>
    /// <param name="br"></param>
    /// <param name="fmt"></param>
    public static int ReadInt32(this BinaryReader br, EndianType fmt)
    {
        int value = br.ReadInt32();
        // BinaryReader reads little-endian, so only BigEndian data is swapped; every other
        // ordering, Vax and Unknown included, is returned as read.
        if (fmt == EndianType.BigEndian)
        {
            value = value.ToLittleEndian();
        }

        return value;
    }

    /// <summary>
    /// Reads a double stored in the given ordering.
    /// </summary>
    /// <param name="br"></param>
    /// <param name="fmt"></param>
    public static double ReadDouble(this BinaryReader br, EndianType fmt)
    {
        double value = br.ReadDouble();
        if (fmt == EndianType.BigEndian)
        {
            value = value.ToLittleEndian();
        }

        return value;
    }
}
