/*
 * One sort instruction: a field, by id or by name, and the direction to sort it in.
 */
using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class FieldOrder
    {
        public Guid? FieldId { get; set; }
        
        public string Name { get; set; }

        public OrderType Order { get; set; }
    }
}
