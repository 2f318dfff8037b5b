/*
 * Extracts a PDF's first-page text by matching every string drawn with Tj, undoing its backslash
 * escapes and decoding the resulting bytes as UTF-16BE.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;

namespace SolviDex.Tests
{
    /// <summary>
    /// The text of a report's first page: its strings are PDF literals of UTF-16BE codes
    /// (UniJIS-UCS2 fonts), joined here with spaces.
    /// </summary>
    static class PdfText
    {
        public static string Read(string path)
        {
            // ISO-8859-1 maps each byte to one char and back, so the byte values survive the trip
            // through strings.
            Encoding bytes = Encoding.GetEncoding("ISO-8859-1");
            string content = bytes.GetString(new PdfReader(path).GetPageContent(1));
            StringBuilder text = new StringBuilder();
            foreach (Match literal in Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)Tj", RegexOptions.Singleline))
            {
                string raw = Regex.Replace(literal.Groups[1].Value, @"\\([0-7]{1,3}|.)", escape =>
                {
                    string code = escape.Groups[1].Value;
                    int at = "nrtbf".IndexOf(code[0]);
                    // An octal escape such as \101 becomes that byte; n, r, t, b and f become
                    // their control characters; any other escaped character, such as \( or \\,
                    // stands for itself.
                    return char.IsDigit(code[0]) ? ((char)Convert.ToInt32(code, 8)).ToString() : at >= 0 ? "\n\r\t\b\f"[at].ToString() : code;
                }, RegexOptions.Singleline);
                text.Append(Encoding.BigEndianUnicode.GetString(bytes.GetBytes(raw))).Append(' ');
            }
            return text.ToString();
        }
    }
}
