/*
 * An extension that turns a FieldType enum member into its underlying integer value, the same
 * value the field type providers expose as their Id.
 */
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.Extenssions
{
    public static class FieldTypeExtenssion
    {
        /// <summary>
        /// 字段类型转换为整数值
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int ToInt(this FieldType type)
        {
            return (int)type;
        }
    }
}
