using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Bramero.Crystal.Reports
{
    /// <summary>
    /// A report to show: its file, where its data comes from (a database logon or an XML data file)
    /// and the parameter values known beforehand.
    /// </summary>
    public class Report
    {
        /// <summary>A parameter of the report file; DefaultValue joins its default values with ";" (null when none).</summary>
        public class Param
        {
            public string ParamFieldName;
            public string ParamPrompt;
            public string DefaultValue;
        }

        public string FilePath { get; set; } = string.Empty;
        public string DBServer { get; set; } = string.Empty;
        public string DBDatabase { get; set; } = string.Empty;
        public string DBUserID { get; set; } = string.Empty;
        public string DBPassword { get; set; } = string.Empty;
        public string XMLDataFile { get; set; } = string.Empty;

        /// <summary>The host's settings; when set, the report logs on to the database.</summary>
        public object Config { get; set; }

        /// <summary>Parameter values by name; a parameter not here is asked of the user.</summary>
        public Dictionary<string, object> ParamValues { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object GetParamValue(string name)
        {
            object value;
            return ParamValues.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The parameters of the report file at FilePath.</summary>
        public Param[] GetParameterNames()
        {
            var doc = new ReportDocument();
            doc.Load(FilePath);
            var result = new List<Param>();
            foreach (ParameterField f in doc.ParameterFields)
            {
                var defaults = new List<string>();
                foreach (ParameterDiscreteValue v in f.DefaultValues)
                    defaults.Add(Convert.ToString(v.Value));
                result.Add(new Param { ParamFieldName = f.ParameterFieldName, ParamPrompt = f.PromptText, DefaultValue = defaults.Count > 0 ? string.Join(";", defaults) : null });
            }
            return result.ToArray();
        }
    }
}
