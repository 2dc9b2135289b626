using System;
using System.Collections.Generic;

namespace Utilities.Extensions;

/// <summary>
/// Utilities to handle lists.
/// </summary>
public static class ListEx
{
    /// <summary>
    /// Perform in place shuffle of elements in provided list.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="list"></param>
    /// <param name="random"></param>
    public static void Shuffle<T>(this IList<T> list, Random random)
    {
        int n = list.Count;
        // Lists with fewer than two elements are left untouched.
        while (n > 1)
        {
            n--;
            // k ranges over 0..n inclusive, so an element may stay in place; this keeps every
            // ordering equally likely.
            int k = random.Next(n + 1);
            (list[k], list[n]) = (list[n], list[k]);
        }
    }
}
