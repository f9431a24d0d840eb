using System;
using System.Text;

namespace Bramero.Base.BaseClass
{
    /// <summary>Helpers shared by the pages and the libraries.</summary>
    public static class Shareds
    {
        public static string Base64Encode(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        public static string Base64Decode(string s)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }
    }
}
