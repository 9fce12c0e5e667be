using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// 字段类型接口
    /// </summary>
    public interface IFieldTypeProvider : ITransientDependency
    {
        /// <summary>
        /// 类型ID
        /// </summary>
        int Id { get; }

        /// <summary>
        /// 字段类型
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 数据库类型
        /// </summary>
        SqlDbType DbType { get; }

        /// <summary>
        /// 实体类型
        /// </summary>
        Type CsType { get; }

        /// <summary>
        /// 实体值转换为存储值,如日期，分类等类型转换使用。 如果是枚举类，存储键值
        /// </summary>
        /// <returns></returns>
        Task<object> StandardAsync(object input, IDictionary<string, string> options = null);

        /// <summary>
        /// 输入值转换为存储值
        /// </summary>
        /// <param name="input"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        Task<object> ParserAsync(object input, IDictionary<string, string> options = null);
    }

    public interface IFieldTypeProviderManager
    {
        ICollection<IFieldTypeProvider> Providers { get; }
    }
}
