/*
 * Checks that EumAttr returns the DescriptionAttribute of the enum member it is called on, for one
 * Operation member and one Conjunction member.
 */
using System.ComponentModel;
using IxvoLio.Abp.Extenssions;
using IxvoLio.Abp.LowCode.Enums;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

public class EnumExtTests
{
    [Fact]
    public void EumAttr_gives_the_attribute_of_the_member_it_is_called_on()
    {
        Assert.Equal("包含", Operation.Like.EumAttr<DescriptionAttribute>().Description);
        Assert.Equal("或者", Conjunction.Or.EumAttr<DescriptionAttribute>().Description);
    }
}
