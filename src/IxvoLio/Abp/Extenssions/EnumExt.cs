/*
 * Reflection helpers that read custom attributes from enum members. One finds the attribute of a
 * single value, and the other walks every member of the enum type and hands each attribute found
 * to a callback.
 */
using System;
using System.Linq;

namespace IxvoLio.Abp.Extenssions
{
    public static class EnumExt
    {
        /// <summary>
        /// 获取枚举的特性
        /// </summary>
        /// <typeparam name="Attr"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Attr EumAttr<Attr>(this Enum value) where Attr : Attribute
        {
            // Every defined member of the value's enum type is enumerated, so a combined flags
            // value that is not itself defined never matches and gives null.
            var val = Enum.GetValues(value.GetType());
            if (val != null && val.Length > 0)
            {
                foreach (var a in val)
                {
                    // Members that differ from the value are skipped, so only the matching
                    // member's attribute is read.
                    if (!a.Equals(value))
                    {
                        continue;
                    }

                    // The attribute type must match exactly, so attributes derived from Attr are
                    // ignored. Only the first match is taken.
                    var attr = a.GetType().GetField(a.ToString()).GetCustomAttributes(false)
                        .Where(x => x.GetType() == typeof(Attr)).FirstOrDefault();
                    if (attr != null)
                    {
                        return (Attr)attr;
                    }
                }
            }

            // If no member matches, or it carries no such attribute, the result is null.
            return default(Attr);
        }

        /// <summary>
        /// Only the enum type of value is used. The handler runs once for each member carrying
        /// Attr, in GetValues order, and a null handler does nothing.
        /// </summary>
        public static void EnumAttr<Attr>(this Enum value, Action<object, Attr> actHandler) where Attr : Attribute
        {
            var val = Enum.GetValues(value.GetType());
            if (val != null && val.Length > 0)
            {
                foreach (var a in val)
                {
                    var attr = a.GetType().GetField(a.ToString()).GetCustomAttributes(false)
                        .Where(x => x.GetType() == typeof(Attr)).FirstOrDefault();
                    if (attr != null)
                    {
                        if (actHandler != null)
                        {
                            actHandler(a, (Attr)attr);
                        }
                    }
                }
            }
        }
    }
}
