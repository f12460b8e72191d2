/*
 * Short emptiness tests: Null counts an empty string as null, so NotNull means at least one
 * character, and Null on a list counts an empty list as null.
 */
using System.Collections.Generic;

namespace CommonClass
{
    /// <summary>
    /// 文字列の拡張メソッド
    /// </summary>
    public static class ExtensionsString
    {
        /// <summary>
        /// nullまたは空文字ならtrue
        /// </summary>
        public static bool Null(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// Nullの逆
        /// </summary>
        public static bool NotNull(this string str)
        {
            return !str.Null();
        }

        /// <summary>
        /// リストがnullまたは空ならtrue
        /// </summary>
        public static bool Null<T>(this List<T> list)
        {
            return list == null || list.Count == 0;
        }
    }
}
