// Stand-in for the maker's ZTConfiguration parameter description: what the configuration screen
// shows and checks for one declared parameter (type, default, limits, access levels).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZTConfiguration
{
    public enum ParameterType
    {
        STRING,
        PASSWORD,
        INTEGER,
        DOUBLE,
        BOOLEAN,
        ENUM,
        MULTIPLE_CHECK_ENUM,
    }

    public class Parameter
    {
        private string sectionDesc;
        private string fieldDesc;

        public Parameter(Enum section, Enum key, ParameterType type, string defaultValue)
        {
            Section = section;
            Key = key;
            Type = type;
            DefaultValue = defaultValue ?? string.Empty;
            Measure = string.Empty;
            Options = new List<object>();
            ReadMinLevel = 1;
            WriteMinLevel = 3;
        }

        public Enum Section { get; private set; }
        public Enum Key { get; private set; }
        public ParameterType Type { get; private set; }

        /// <summary>The default value as stored text.</summary>
        public string DefaultValue { get; private set; }

        /// <summary>The current value (stored, or the default).</summary>
        public object Value
        {
            get { return Configuration.GetValue(Section, Key); }
        }

        public string SectionDesc
        {
            get { return sectionDesc ?? Section.ToString(); }
            set { sectionDesc = value; }
        }

        public string FieldDesc
        {
            get { return fieldDesc ?? Key.ToString(); }
            set { fieldDesc = value; }
        }

        /// <summary>Unit shown after the description, e.g. "s".</summary>
        public string Measure { get; set; }

        /// <summary>The choices of an ENUM or MULTIPLE_CHECK_ENUM parameter.</summary>
        public List<object> Options { get; set; }

        /// <summary>Limits of an INTEGER or DOUBLE parameter (null: no limit).</summary>
        public double? MinValue { get; set; }
        public double? MaxValue { get; set; }

        /// <summary>Maintenance access level needed to see and to change the parameter (operators 1, installers 3).</summary>
        public int ReadMinLevel { get; set; }
        public int WriteMinLevel { get; set; }

        /// <summary>Checks a new value against the parameter's type and limits.</summary>
        public bool Validate(object value)
        {
            string text = Configuration.ToText(value).Trim();
            switch (Type)
            {
                case ParameterType.INTEGER:
                    long l;
                    return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l) && InLimits(l);
                case ParameterType.DOUBLE:
                    double d;
                    return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && InLimits(d);
                case ParameterType.BOOLEAN:
                    bool b;
                    return bool.TryParse(text, out b) || text == "0" || text == "1";
                case ParameterType.ENUM:
                    return value != null;
                default:
                    return true;
            }
        }

        private bool InLimits(double value)
        {
            return (!MinValue.HasValue || value >= MinValue.Value) && (!MaxValue.HasValue || value <= MaxValue.Value);
        }
    }
}
