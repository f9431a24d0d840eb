using System.Collections.Generic;
using System.Text;

namespace Bramero.Tools.CommandLine
{
    /// <summary>Splits a whole command line (as Environment.CommandLine gives it) into the parameters after the program's name.</summary>
    public class CommandLineParser
    {
        public string[] Parameters { get; private set; }

        /// <summary>Items are separated by white space; double quotes keep spaces inside one item.</summary>
        public CommandLineParser(string commandLine)
        {
            List<string> items = new List<string>();
            StringBuilder item = new StringBuilder();
            bool quoted = false, inItem = false;
            foreach (char c in commandLine ?? "")
            {
                if (c == '"') { quoted = !quoted; inItem = true; }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (inItem) items.Add(item.ToString());
                    item.Clear();
                    inItem = false;
                }
                else { item.Append(c); inItem = true; }
            }
            if (inItem) items.Add(item.ToString());
            // The first item is the program itself.
            if (items.Count > 0) items.RemoveAt(0);
            Parameters = items.ToArray();
        }
    }
}
