using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Bramero.Base.BaseClass
{
    /// <summary>Helpers shared by the pages and the libraries.</summary>
    public static class Shareds
    {
        public static string Base64Encode(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
        }

        public static string Base64Decode(string s)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }

        /// <summary>The text without its HTML tags (captions are stored with markup).</summary>
        public static string RemoveHtmlTags(this string s)
        {
            return s == null ? null : Regex.Replace(s, "<[^>]*>", "");
        }

        /// <summary>A script made smaller for the page: lines trimmed, empty lines dropped.</summary>
        public static string JSCompress(string script)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in (script ?? "").Split('\n'))
            {
                string l = line.Trim();
                if (l != "") sb.Append(l).Append('\n');
            }
            return sb.ToString();
        }
    }
}
