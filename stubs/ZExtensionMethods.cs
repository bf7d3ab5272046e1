// Stand-in for the Z.ExtensionMethods library: the string extensions the code calls.
using System;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string Left(this string text, int length) => text.Substring(0, Math.Min(length, text.Length));

        public static string Right(this string text, int length) => text.Substring(Math.Max(0, text.Length - length));

        /// <summary>The text between before and after, or "" when either is missing.</summary>
        public static string GetBetween(this string text, string before, string after)
        {
            var start = text.IndexOf(before, StringComparison.Ordinal);
            if (start < 0) return "";
            start += before.Length;
            var end = text.IndexOf(after, start, StringComparison.Ordinal);
            return end < 0 ? "" : text.Substring(start, end - start);
        }

        public static string[] Split(this string text, string separator) => text.Split(new[] { separator }, StringSplitOptions.None);
    }
}
