// Stand-in for the platform's system-code DTO: one entry of the code table.
namespace IxvoLio.Abp.Platform.SysCodes;

public class SysCodeDto
{
    public long Id { get; set; }

    /// <summary>
    /// Id of the group (the parent code) this code belongs to.
    /// </summary>
    public long ParentId { get; set; }

    public string Name { get; set; }
}
