/*
 * Event payloads for a table export run over the event bus. One marks the start of an export and
 * one carries its outcome. The completion payload repeats the start fields and adds a title, a
 * success flag and the produced output.
 */
using System;
using Volo.Abp.EventBus;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Etos
{
    /// <summary>
    /// Subscribers match on this event name, so changing the string detaches every handler for it.
    /// </summary>
    [EventName("IxvoLio.Abp.LowCode.DataModel.ExportStart")]
    public class DataModelExportStartEto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// 模板文件，如果没有则使用系统默认格式导出
        /// </summary>
        public Guid? TemplateBlobId { get; set; }

        public Guid TableId { get; set; }

        /// <summary>
        /// The filter that chooses which rows of the table are exported.
        /// </summary>
        public Filter Filter { get; set; }

        /// <summary>
        /// 执行用户
        /// </summary>
        public Guid? UserId { get; set; }
    }

    /// <summary>
    /// Every field of the start event is repeated here, so a handler can act on the result without
    /// looking up the start event.
    /// </summary>
    [EventName("IxvoLio.Abp.LowCode.DataModel.ExportComplete")]
    public class DataModelExportCompleteEto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// 模板文件，如果没有则使用系统默认格式导出
        /// </summary>
        public Guid? TemplateBlobId { get; set; }

        public Guid TableId { get; set; }

        public Filter Filter { get; set; }

        /// <summary>
        /// 执行用户
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 导出标题方便查看，一般是文件名
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 是否正常
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 输出文件结果
        /// </summary>
        public object Output { get; set; }
    }
}
