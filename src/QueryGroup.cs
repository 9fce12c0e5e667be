/*
 * One set of conditions: Conjunction joins this group to the one before it and is ignored for the
 * first group, and Fields are joined by their own conjunctions.
 */
using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class QueryGroup
    {
        public Conjunction Conjunction { get; set; }

        public List<QueryField> Fields { get; set; } = new List<QueryField>();

        public List<QueryGroup> Groups { get; set; } = new List<QueryGroup>();
    }
}
