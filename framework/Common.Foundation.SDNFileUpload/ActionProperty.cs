using System.Collections.Generic;

namespace Common.Foundation.SDNFileUpload
{
    /// <summary>
    /// A named setting of a scheduler action: one Value, or a list of Values, as Type says.
    /// </summary>
    public class ActionProperty
    {
        public enum ValueType
        {
            Value,
            List
        }

        public string Name { get; set; }
        public string Value { get; set; }
        public List<string> Values { get; set; } = new List<string>();
        public ValueType Type { get; set; }
    }
}
