/*
 * Event payloads for importing a file into a table over the event bus. The start event carries the
 * source file, the cell where reading begins and how repeated rows are treated. The completion
 * event repeats those fields and adds a title, a success flag and output.
 */
using System;
using Volo.Abp.EventBus;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Etos
{
    /// <summary>
    /// Handlers are bound to this event name, so renaming it breaks their subscriptions.
    /// </summary>
    [EventName("IxvoLio.Abp.LowCode.DataModel.ImportStart")]
    public class DataModelImportStartEto
    {
        public Guid Id { get; set; }

        public Guid TableId { get; set; }

        /// <summary>
        /// The stored file that the rows are read from.
        /// </summary>
        public Guid BlobId { get; set; }

        /// <summary>
        /// 开始行数
        /// </summary>
        public int StartRow { get; set; }

        /// <summary>
        /// 开始列数
        /// </summary>
        public int StartColumn { get; set; }

        /// <summary>
        /// Fill is the default whenever the sender does not set a repeat mode.
        /// </summary>
        public ImportRepeat Repeat { get; set; } = ImportRepeat.Fill;

        public string userNameColumn { get; set; }

        /// <summary>
        /// 执行用户
        /// </summary>
        public Guid? UserId { get; set; }
    }

    /// <summary>
    /// A handler needs nothing from the start event, because every import setting is repeated here.
    /// </summary>
    [EventName("IxvoLio.Abp.LowCode.DataModel.ImportComplete")]
    public class DataModelImportCompleteEto
    {
        public Guid Id { get; set; }

        public Guid TableId { get; set; }

        public Guid BlobId { get; set; }

        /// <summary>
        /// 开始行数
        /// </summary>
        public int StartRow { get; set; }

        /// <summary>
        /// 开始列数
        /// </summary>
        public int StartColumn { get; set; }

        /// <summary>
        /// The same Fill default as the start event, so a copy that omits the mode keeps the same
        /// behaviour.
        /// </summary>
        public ImportRepeat Repeat { get; set; } = ImportRepeat.Fill;

        public string userNameColumn { get; set; }

        /// <summary>
        /// 执行用户
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// 标题方便查看，一般是文件名
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 是否正常。视为导入文件格式是否错误
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 输出文件结果
        /// </summary>
        public object Output { get; set; }
    }
}
