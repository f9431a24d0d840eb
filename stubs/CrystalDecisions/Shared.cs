// Stand-in for CrystalDecisions.Shared (Crystal Reports for .NET): logon info and parameter values.
using System.Collections.ObjectModel;

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Crystal also has DiscreteAndRangeValue, which this stub lacks.
    /// </summary>
    public enum DiscreteOrRangeKind { DiscreteValue, RangeValue }

    /// <summary>
    /// Crystal's enum also names field, text, line, box and other objects.
    /// </summary>
    public enum ReportObjectKind { SubreportObject }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }

    public abstract class ParameterValue { }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
        public override string ToString() { return System.Convert.ToString(Value); }
    }

    public class ParameterRangeValue : ParameterValue
    {
        public object StartValue { get; set; }
        public object EndValue { get; set; }
        public override string ToString() { return StartValue + " .. " + EndValue; }
    }

    public class ParameterValues : Collection<ParameterValue> { }

    public class ParameterFields : Collection<ParameterField> { }

    public class ParameterField
    {
        public string ParameterFieldName { get; internal set; }
        public string PromptText { get; internal set; }
        public DiscreteOrRangeKind DiscreteOrRangeKind { get; internal set; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
        public ParameterValues DefaultValues { get; } = new ParameterValues();
    }
}
