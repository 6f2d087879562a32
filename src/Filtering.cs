/*
 * Helpers for key-press checks, decimal separators, converting combo box items to strings, and
 * normalising line breaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalvoDex {
    public static class Filtering {
        /// <summary>
        /// Backspace, (char)Keys.Back, also passes this test and the next two, so key-press filters
        /// built on them still allow deleting.
        /// </summary>
        public static bool IsDigit(char c) {
            return (c >= '0' && c <= '9') || c == (char)Keys.Back;
        }
        /// <summary>
        /// Only the ASCII letters A to Z and a to z count.
        /// </summary>
        public static bool IsLetter(char c) {
            return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == (char)Keys.Back;
        }
        public static bool IsDigitOrComma(char c) {
            return (c >= '0' && c <= '9') || c == ',' || c == (char)Keys.Back;
        }
        /// <summary>
        /// Every dot is replaced, so "12.5" becomes "12,5".
        /// </summary>
        public static string DotsToCommas(string s) {
            return s.Replace('.', ',');
        }
        /// <summary>
        /// Each item goes through ToString, so pigeon items come back as ring numbers.
        /// </summary>
        public static List<string> ObjectCollectionToList(ComboBox.ObjectCollection coll) {
            List<string> lis = new List<string>();
            foreach (var el in coll) {
                lis.Add(el.ToString());
            }
            return lis;
        }
        /// <summary>
        /// Replaces each lone '\n' and each "\r\n" or "\n\r" pair, the last character included,
        /// with Environment.NewLine.
        /// </summary>
        public static string CheckNewLinesChars(string str) {
            var newMsg = new StringBuilder(str.Length);
            // Trace for "a\r\nb": the '\r' is skipped, the '\n' becomes Environment.NewLine, and
            // 'b' is kept. A '\r' with no neighbouring '\n' is copied unchanged.
            for (var i = 0; i < str.Length; i++) {
                if (str[i] == '\r' && i < str.Length - 1 && str[i + 1] == '\n') {
                    continue;
                }
                if (str[i] == '\n') {
                    newMsg.Append(Environment.NewLine);
                    if (i < str.Length - 1 && str[i + 1] == '\r') {
                        i++;
                    }
                    continue;
                }
                newMsg.Append(str[i]);
            }

            return newMsg.ToString();
        }
    }
}
