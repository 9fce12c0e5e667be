/*
 * Carries one named, typed value; DynamicEval turns each one into an interpreter parameter of this
 * Type, and the properties are assigned only in the constructor.
 */
using System;

namespace IxvoLio.Abp.LowCode
{
    public class DynamicData
    {
        public DynamicData(string key, Type type, object value)
        {
            Key = key;
            Type = type;
            Value = value;
        }

        public string Key { get; private set; }
        public Type Type { get; private set; }
        public object Value { get; private set; }
    }
}
