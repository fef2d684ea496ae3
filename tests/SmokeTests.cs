using JALDERO.Entity.DB;
using Xunit;
public class SmokeTests
{
    [Fact]
    public void MaxId()
    {
        var a = int.Parse(new BaseCustomerOrder().GetBaseCustomersMaxId());
        var b = int.Parse(new BaseCustomerOrder().GetBaseCustomersMaxId());
        Assert.True(b > a);
    }
}
