/*
 * Extension methods turn a 32-bit unsigned number into text forms: digits in a caller-chosen
 * alphabet, English words, an ordinal word, a mod-97 check-digit value and an Interleaved 2 of 5
 * barcode. The barcode is built in two stages. Code2of5Code produces a string of b/B (narrow/wide
 * bar) and s/S (narrow/wide space) letters, and Code2of5Svg lays that string out as SVG
 * rectangles. InWords calls itself for the million, thousand and hundred groups, and no method
 * keeps state between calls.
 */
using System;
using System.Text;

namespace Utilities.Extensions;

/// <summary>
/// Utilities for extending 32 bit unsigned integer.
/// </summary>
public static class UintEx
{
    #region Conversion

    /// <summary>
    /// Convert number to basex format.
    /// </summary>
    /// <param name="value"></param>
    /// <param name="baseChars"></param>
    /// <returns></returns>
    public static string ToBaseX(this uint value, params char[] baseChars)
    {

        // Digits are prepended, least significant first. The do-while emits at least one digit, so
        // 0 yields baseChars[0]. Example: 10 with '0','1' builds 0, then 10, 010 and finally 1010.
        string result = string.Empty;
        // The base is the alphabet length, so an empty alphabet makes the modulo below throw
        // DivideByZeroException.
        uint targetBase = (uint)baseChars.Length;
        do
        {
            result = baseChars[value % targetBase] + result;
            value /= targetBase;
        }
        while (value > 0);

        return result;
    }
    #endregion Conversion

    #region Transformations

    /// <summary>
    /// Append two check digits computed as 98 - (number * 100) % 97.
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static uint WithChecksum(this uint number)
    {
        // checked makes any number above 42949672 throw OverflowException instead of wrapping.
        uint num = checked(number * 100);
        // num % 97 is 0 to 96, so the check value is 2 to 98 and fits in the two zero digits.
        // Example: 123 becomes 12300, 12300 % 97 is 78, the check is 20, and the result 12320 has
        // remainder 1 mod 97.
        uint checkDigits = 98 - num % 97;
        num += checkDigits;
        return num;
    }

    /// <summary>
    /// Check whether number fails the mod 97 check (remainder must be 1).
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static bool ChecksumFails(this uint number)
    {
        bool result = true;

        // Only a remainder of exactly 1 passes, which is the remainder WithChecksum produces.
        if (number % 97 == 1) result = false;
        return result;
    }

    /// <summary>
    /// Converts number to string representation.
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static string InWords(this uint number)
    {
        // Zero is spelled only here; recursive calls never receive zero, because each group is
        // tested for being above 0 first.
        if (number == 0)
            return "zero";

        string word = "";
        // Each group of a thousand or more recurses. For example, 1234567 reads "one million two
        // hundred and thirty-four thousand five hundred and sixty-seven".
        if (number / 1000000 > 0)
        {
            word += (number / 1000000).InWords() + " million ";
            number %= 1000000;
        }
        if (number / 1000 > 0)
        {
            word += (number / 1000).InWords() + " thousand ";
            number %= 1000;
        }
        if (number / 100 > 0)
        {
            word += (number / 100).InWords() + " hundred ";
            number %= 100;
        }
        if (number > 0)
        {
            // "and" goes before the last two digits only when a larger group was already written.
            // For example, 1005 gives "one thousand and five", while 1000 keeps a trailing space.
            if (word != "")
                word += "and ";
            String[] units = new String[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
            String[] tens = new String[] { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
            // Below 20 the unit table covers the teens. Otherwise the tens word is joined with a
            // hyphen to a nonzero unit, so 47 gives "forty-seven".
            if (number < 20)
                word += units[number];
            else
            {
                word += tens[number / 10];
                if ((number % 10) > 0)
                    word += "-" + units[number % 10];
            }
        }
        return word;
    }

    /// <summary>
    /// Converts number to nth string-representation.
    /// </summary>
    /// <param name="n"></param>
    /// <returns></returns>
    public static string GetNth(this uint n)
    {
        string res = "UNDEFINED";

        // Index 0 holds the fallback word, so 0 and any value above 20 both give "UNDEFINED".
        string[] nthos =
            new string[]
            {
                    "UNDEFINED",
                    "FIRST",
                    "SECOND",
                    "THIRD",
                    "FOURTH",
                    "FIFTH",
                    "SIXTH",
                    "SEVENTH",
                    "EIGHTH",
                    "NINETH",
                    "TENTH",
                    "ELEVENTH",
                    "TWELVETH" ,
                    "THIRTEENTH",
                    "FOURTEENTH",
                    "FIFTEENTH",
                    "SIXTEENTH",
                    "SEVENTEENTH",
                    "EIGHTEENTH",
                    "NINETEENTH",
                    "TWENTIETH",
            };

        if (n < nthos.Length)
        {
            res = nthos[n];
        }
        return res;
    }

    /// <summary>
    /// Convert number into Interleaved 2 of 5 code.
    /// </summary>
    /// <param name="n"></param>
    /// <param name="digits">Length of length; if longer number takes precendence.</param>
    /// <returns></returns>
    public static string Code2of5Code(this uint n, uint digits = 0)
    {
        StringBuilder sb = new();
        // A positive digits value zero-pads with the D format, so 42 with 5 gives 00042; a longer
        // number is not truncated.
        string str = (digits > 0) ? n.ToString($"D{digits}") : n.ToString();
        // Digits are encoded in pairs, so an odd count gets a leading zero: 5 becomes 05.
        if ((str.Length & 1) == 1)
            str = "0" + str;
        // Each entry is the five-element pattern for one digit, indexed by the digit value, where
        // 1 marks a wide element.
        string[] encodings = ["00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010"];

        string[] items = new string[str.Length];
        for (int i = 0; i < str.Length; i++)
        {
            // str holds only decimal digits, so GetNumericValue yields 0 to 9 and indexes
            // encodings directly.
            uint digit = (uint)char.GetNumericValue(str[i]);
            items[i] = encodings[digit];
        }

        // This is the narrow bar, space, bar, space start pattern, and the Bsb after the loop is
        // the stop. For 12 the full code is bsbsBsbSbsbsBSBsb.
        _ = sb.Append("bsbs");
        // In each pair, the first digit drives five bars and the second digit drives five spaces,
        // alternating bar then space. For 12, the patterns 10001 and 01001 give BsbSbsbsBS.
        for (int segs = 0; segs < str.Length; segs += 2)
        {
            string odd = items[segs];
            string even = items[segs + 1];

            for (int i = 0; i < encodings[0].Length; i++)
            {
                _ = sb.Append(odd[i] == '0' ? "b" : "B");
                _ = sb.Append(even[i] == '0' ? "s" : "S");
            }
        }
        _ = sb.Append("Bsb");
        return sb.ToString();
    }

    /// <summary>
    /// Convert number into Interleaved 2 of 5 code in SVG form.
    /// </summary>
    /// <param name="n"></param>
    /// <param name="digits">Length of length; if longer number takes precendence.</param>
    /// <returns></returns>
    public static string Code2of5Svg(this uint n, uint digits = 0)
    {
        StringBuilder sb = new();
        string code = n.Code2of5Code(digits);

        // Removing the uppercase letters leaves the narrow elements, so wc counts narrow ones and
        // nc counts wide ones.
        uint wc = (uint)code.Replace("B", "").Replace("S", "").Length;
        uint nc = (uint)code.Replace("b", "").Replace("s", "").Length;

        uint totalWidth = wc * 2 + nc * 2 * 3; // we are using narrow to 2 pixels and wide to 6 pixels for 1
        // For 12 the code has 12 narrow and 5 wide elements. The width is 24 + 30 = 54, and the
        // height, by integer division, is 10.
        uint totalHeight = totalWidth / 5;
        _ = sb.AppendLine($"<svg xmlns='http://www.w3.org/2000/svg' viewBox='0 0 {totalWidth} {totalHeight}' width='{totalWidth}' height='{totalHeight}'>");

        uint w = 6;
        uint x = 0;
        // x is the running left edge. Bars emit a full-height rectangle and advance, spaces only
        // advance, so the final x equals totalWidth.
        foreach (char c in code)
        {
            switch (c)
            {
                case 'b':
                    _ = sb.AppendFormat("<rect x='{0}' y='{1}' width='{2}' height='{3}'/>", x, 0, 2, totalHeight);
                    _ = sb.AppendLine();
                    x += 2;
                    break;
                case 'B':
                    _ = sb.AppendFormat("<rect x='{0}' y='{1}' width='{2}' height='{3}'/>", x, 0, w, totalHeight);
                    _ = sb.AppendLine();
                    x += w;
                    break;
                case 's':
                    x += 2;
                    break;
                case 'S':
                    x += w;
                    break;
                default:
                    _ = sb.AppendLine("<text>UNEXPECTED CODE</text>");
                    break;
            }
        }
        _ = sb.AppendLine("</svg>");

        return sb.ToString();
    }

    #endregion Transformations
}
