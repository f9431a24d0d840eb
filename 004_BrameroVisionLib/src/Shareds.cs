/*
 * Turns script text into a tree of dtVS_FormFields.sCommand values. ParseCommands accepts two
 * formats. Text headed by AppConstans.VISIONSCRIPT_ID is read line by line through the recursive
 * Parse, which nests block commands under their opener until a ")" line. Any other text is split
 * into a flat list of commands, each starting with a keyword. AddItem appends each parsed child to
 * its parent's Commands array. The file also holds two right-item record types and a title/body
 * TracerItem.
 */
using System;


using Bramero.Vision.Lib.Data;
using Bramero.Tools;

namespace Bramero.Vision.Lib
{
    [Serializable]
    public static class Shareds
    {  
  
        /// <summary>
        /// Design-time form of a right item: every setting, Visible and ReadOnly included, is a
        /// string, whereas sRightItem below holds them as int.
        /// </summary>
        public  struct sRightItemDesign
        {
            public string ObjectID { get; set; }
            public string ControlID { get; set; }
            public string Condition { get; set; }
            public string Desc { get; set; }
            public string Visible { get; set; }
            public string ReadOnly { get; set; }
            public string Require { get; set; }
            public string VisibleCol { get; set; }
        }

        public struct sRightItem
        {
            public string ObjectID;
            public string ControlID;
            public string Condition;
            public string Desc;
            public int Visible;
            public int ReadOnly;
        }

        /// <summary>
        /// Returns a flat array for separator-split text, or a one-element array whose MAIN command
        /// holds the whole parsed tree for script text; an unknown keyword makes Enum.Parse throw,
        /// and input shorter than VISIONSCRIPT_ID makes the first Substring throw.
        /// </summary>
        public static dtVS_FormFields.sCommand[] ParseCommands(string CommandsStr)
        {
            dtVS_FormFields.sCommand[] ls = new dtVS_FormFields.sCommand[0];
            dtVS_FormFields.sCommand v = new dtVS_FormFields.sCommand();
            string[] sa;
            int i;

            if (CommandsStr.Substring(0, AppConstans.VISIONSCRIPT_ID.Length) == AppConstans.VISIONSCRIPT_ID)
            {
                // Drops the ID plus the two characters after it before splitting into lines; Parse
                // then walks the lines with i as a shared cursor starting at 0.
                CommandsStr = CommandsStr.Substring(AppConstans.VISIONSCRIPT_ID.Length + 2);
                sa = CommandsStr.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                i = 0;
                v.Command = dtVS_FormFields.eCommandType.MAIN;
                Parse(ref v, sa, ref i);
                ls = new dtVS_FormFields.sCommand[] { v };
            }
            else
            {
                string[] command;
                // The first separator found wins, in this order: COMMANDSEPARATORSTR,
                // COMMANDSEPARATORSTR2, then a plain ';'; other separators in the text are not
                // split further.
                if (CommandsStr.IndexOf(AppConstans.COMMANDSEPARATORSTR, 0) > -1)
                {
                    command = CommandsStr.Split(AppConstans.COMMANDSEPARATOR, StringSplitOptions.None);
                }
                else if (CommandsStr.IndexOf(AppConstans.COMMANDSEPARATORSTR2, 0) > -1)
                {
                    command = CommandsStr.Split(AppConstans.COMMANDSEPARATOR2, StringSplitOptions.None);
                }
                else
                {
                    command = CommandsStr.Split(';');
                }

                // With a single piece a trailing ';' is dropped, so "runquery x;" becomes
                // "runquery x".
                if (command.Length == 1 && command[0].EndsWith(";"))
                {
                    command[0] = command[0].Substring(0, command[0].Length - 1);
                }

                int i2;
                string[] com2;
                dtVS_FormFields.sCommand c;
                for (i2 = 0; i2 < command.Length; i2++)
                {
                    // Only single spaces split off the keyword; a piece with a leading space, such
                    // as " b" from "a; b", has an empty first word and is dropped whole.
                    com2 = command[i2].Split(' ');
                    // endfor and endbreak markers produce no command in this flat format.
                    if (com2[0] != string.Empty && com2[0] != "endfor" && com2[0] != "endbreak")
                    {
                        c = new dtVS_FormFields.sCommand();
                        c.Command = (dtVS_FormFields.eCommandType)Enum.Parse(typeof(dtVS_FormFields.eCommandType), com2[0]);
                        if (com2.Length > 1)
                        {
                            // param is everything after the first space, so "runquery x y" keeps
                            // "x y" intact.
                            c.param = command[i2].Substring(command[i2].IndexOf(' ') + 1);
                        }
                        // Both branches of the conditional give Length + 1, so the array grows by
                        // one per command and keeps source order.
                        Array.Resize(ref ls, ls.Length == 0 ? 1 : ls.Length + 1);
                        ls[ls.Length - 1] = c;

                    }
                }
            }

            return (ls);
        }

        /// <summary>
        /// Consumes lines from count onward, appending each recognised command to command.Commands,
        /// and returns after a ")" line so the caller resumes after the block; count is shared by
        /// ref across every recursion level. Example: lines "if(x", "runquery y;", ")" yield an IF
        /// with param "x" containing one runquery with param "y".
        /// </summary>
        public static void Parse(ref dtVS_FormFields.sCommand command, string[] CommandString, ref int count)
        {
            bool isc;
            isc = true;
            string com;
            com = string.Empty;
            bool state = false;

            while (CommandString.Length > count)
            {
                dtVS_FormFields.sCommand c;
                string comtestline;

                comtestline = CommandString[count].Trim();
                // A "#" line is skipped and the next line is read in its place within the same
                // pass.
                if (comtestline == "#")
                {
                    count = count + 1;
                    comtestline = CommandString[count].Trim();
                }

                if (comtestline == ")") { count = count + 1; return; }


                if (comtestline != string.Empty)
                {
                    // The ';' test comes first, so a one-line "for ...;" or "runquery ...;" is a
                    // plain command and opens no block.
                    if ((comtestline).Substring(comtestline.Length - 1, 1) == ";")
                    {
                        com = comtestline.Substring(0, comtestline.Length - 1);
                        isc = true;
                    }
                    else if (comtestline.Length > 2 && (comtestline).Substring(0, 3) == "if(")
                    {
                        // An "if(" opener is the IF command; the rest of the line is its condition.
                        com = "IF " + comtestline.Substring(3);
                        state = true;
                        isc = true;
                    }
                    else if (comtestline.Length > 2 && (comtestline).Substring(0, 3) == "for")
                    {
                        // for and runquery openers keep no parameter: the rest of the line is
                        // discarded and only the block body is parsed.
                        com = "for";
                        state = true;
                        isc = true;
                    }
                    else if (comtestline.Length > 7 && (comtestline).Substring(0, 8) == "runquery")
                    {
                        com = "runquery";
                        state = true;
                        isc = true;
                    }
                    else
                    {
                        // Lines matching no pattern are skipped but still advance count.
                        isc = false;
                    }

                    // count advances before any recursion so the nested Parse starts on the first
                    // line of the block body.
                    count = count + 1;
                    if (isc == true)
                    {
                        string[] sa = com.Split(' ');
                        if (sa[0] != string.Empty)
                        {
                            c = new dtVS_FormFields.sCommand();
                            c.Command = (dtVS_FormFields.eCommandType)Enum.Parse(typeof(dtVS_FormFields.eCommandType), sa[0]);
                            if (sa.Length > 1)
                            {
                                c.param = com.Substring(com.IndexOf(' ') + 1);
                            }
                            if (state == true)
                            {
                                // Passing c by ref lets the nested call fill c.Commands before c
                                // is appended to its parent.
                                Parse(ref c, CommandString, ref count);
                            }
                            AddItem(ref command, c);
                            // state is reset so the next plain command on this level does not open
                            // a block.
                            state = false;
                        }
                    }

                }
                else
                {
                    count = count + 1;
                }

            }
        }

        /// <summary>
        /// A null Commands array starts empty; the item goes at the end, so children keep line
        /// order.
        /// </summary>
        private static void AddItem(ref dtVS_FormFields.sCommand array, dtVS_FormFields.sCommand item)
        {
            if (array.Commands == null)
            {
                array.Commands = new dtVS_FormFields.sCommand[0];
            }
            Array.Resize(ref array.Commands, array.Commands.Length == 0 ? 1 : array.Commands.Length + 1);

            array.Commands[array.Commands.Length - 1] = item;

        }
    }

    [Serializable]
    public class TracerItem
    {
        /// <summary>
        /// title and body start empty rather than null.
        /// </summary>
        public string title = string.Empty;
      
        public string body = string.Empty;
      

        public TracerItem()
        {
        }
    }
}
