/*
 * Cache entry for a standardized value; GetKey puts the field id and the raw value after a fixed
 * prefix, so one field id with value "3" always gives the same key.
 */
using System;

namespace IxvoLio.Abp.LowCode
{
    public class StandardDataModelCacheItem
    {
        public object Data { get; set; }
        
        
        public static string GetKey(Guid fieldId, string v)
        {
            return $"StandardData:{fieldId}:{v}";
        }
    }
}
