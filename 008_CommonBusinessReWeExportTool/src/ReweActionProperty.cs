/*
 * Describes one named action setting that holds either a single Value or a list of Values. A new
 * instance defaults to Single with an empty list, and DataCategoryContainer reads it that way.
 */
using System.Collections.Generic;

namespace Common.Business.ReWe.ExportTool
{
    public class ReweActionProperty
    {
        public enum ValueType
        {
            Single,
            List
        }

        public ReweActionProperty()
        {
            Values = new List<string>();
            Type = ValueType.Single;
        }
        
        public string Value { get; set; }
        
        public string Name { get; set; }
        
        public List<string> Values { get; set; }

        public ValueType Type { get; set; }
    }
}
