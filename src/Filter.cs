/*
 * Bundles a query's condition groups, in the shape DynamicEval's FilterEval takes, with its sort
 * orders, a list of field names and an optional FkId; every collection starts empty and never
 * null.
 */
using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode
{
    public class Filter
    {
        public Guid? FkId { get; set; }
        
        public List<QueryGroup> Query { get; set; } = new List<QueryGroup>();

        public List<FieldOrder> Orders { get; set; } = new();

        public IEnumerable<string> Fields { get; set; } = new List<string>();
    }
}
