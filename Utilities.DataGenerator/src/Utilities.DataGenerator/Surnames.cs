/*
 * Returns a surname picked at random from a fixed list, using the caller's Random so the results
 * follow that generator's seed.
 */
using System;

namespace Utilities.DataGenerator
{
    public static partial class Surnames
    {
        /// <summary>
        /// Each entry is equally likely to be drawn, so adding a repeated name would make it more
        /// frequent.
        /// </summary>
        private static readonly string[] Words =
        {
            "Xiang",
            "Zhang",
            "Wang",
            "Li",
            "Zhao",
            "Chen",
            "Yang",
            "Huang",
            "Wu",
            "Liu",
            "Tang",
            "Lin",
            "Lu",
            "Lei",
            "Duan",
            "Xu",
            "Fang",
            "Guo",
            "Zhou",
            "Zhu",
            "Sun",
            "Cai",
            "Song",
            "Gao",
            "Ding",
            "Tan",
            "Deng",
            "Hu",
            "Jing",
            "Yuan",
            "Tao",
            "Zeng",
        };

        public static string GetName(Random random)
        {
            // Random.Next excludes its upper bound, so with 32 names the index runs from 0 to 31
            // and always stays inside the array.
            var index = random.Next(0, Words.Length);
            return Words[index];
        }
    }
}
