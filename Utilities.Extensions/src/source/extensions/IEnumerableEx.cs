using System;
using System.Collections.Generic;
using System.Text;

namespace Utilities.Extensions;

/// <summary>
/// Extension methods for sequences.
/// </summary>
public static class IEnumerableEx
{

    /// <summary>
    /// Convert this sequence into a string with comma separated values, using ToString method for each item in sequence.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="xs"></param>
    /// <returns>String of comma separated values.</returns>
    public static string ToCsvString<T>(this IEnumerable<T> xs)
    {
        return xs.ToCsvString(new StringBuilder());
    }

    /// <summary>
    /// Convert this sequence into a string with comma separated values, using the given StringBuilder and ToString method for each item in sequence.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="xs"></param>
    /// <param name="sb"></param>
    /// <returns>String of comma separated values.</returns>
    public static string ToCsvString<T>(this IEnumerable<T> xs, StringBuilder sb)
    {
        // Any previous contents of sb are discarded; reusing one builder across calls saves
        // allocations.
        sb.Clear();
        foreach (T item in xs)
        {
            // Null items are written as the text null, so {1, null, 3} gives "1,null,3".
            _ = sb.Append((item is not null) ? item.ToString() : "null");
            _ = sb.Append(',');
        }

        // Remove trailing comma
        if (sb.Length > 0)
            sb.Length--;
        // Length is zero only for an empty sequence, which yields an empty string.
        return sb.ToString();
    }
}
