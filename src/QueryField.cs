using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// One condition in a filter group; FilterConvert only accepts a Name that is a plain
    /// identifier.
    /// </summary>
    public class QueryField
    {
        public Conjunction Conjunction { get; set; }
        
        public Guid? FieldId { get; set; }

        public string Name { get; set; }
        
        /// <summary>
        /// When this is DateTime, Value is parsed as a date; any other type makes Value be bound as
        /// that type, and an unset one as a string.
        /// </summary>
        public Type CsType { get; set; }
        

        public bool IsConst { get; set; } = true;

        public Operation Operation { get; set; }
        
        public string Value { get; set; }
    }
}
