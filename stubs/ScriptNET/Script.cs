// Stand-in for the Script.NET scripting engine (ScriptNET.Script): compiles "return <condition>;" and evaluates it with DynamicExpresso.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DynamicExpresso;

namespace ScriptNET
{
    public class ScriptContext
    {
        internal readonly Dictionary<string, object> Items = new Dictionary<string, object>();

        public void SetItem(string name, object value)
        {
            Items[name] = value;
        }
    }

    public class Script
    {
        private readonly string expression;
        public ScriptContext Context { get; } = new ScriptContext();

        private Script(string expression)
        {
            this.expression = expression;
        }

        /// <summary>Takes the script "return expr;" (or "expr;") and keeps the expression.</summary>
        public static Script Compile(string code)
        {
            string s = code.Trim().TrimEnd(';').Trim();
            if (s.StartsWith("return ")) s = s.Substring(7);
            return new Script(s);
        }

        /// <summary>Evaluates the expression; context items may be named with any prefix ("@RV_x"), so each is bound under a plain name.</summary>
        public object Execute()
        {
            Interpreter interpreter = new Interpreter();
            string text = expression;
            List<string> names = new List<string>(Context.Items.Keys);
            names.Sort((a, b) => b.Length.CompareTo(a.Length));
            for (int i = 0; i < names.Count; i++)
            {
                string id = "v__" + i;
                text = Regex.Replace(text, Regex.Escape(names[i]) + @"(?![A-Za-z0-9_])", id);
                object value = Context.Items[names[i]];
                interpreter.SetVariable(id, value, value == null ? typeof(object) : value.GetType());
            }
            return interpreter.Eval(text);
        }
    }
}
