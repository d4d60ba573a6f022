using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace HR_4P_Programmer.Tests
{
    public class Smoke
    {
        [Fact]
        public void Mod() { Assert.Equal("9600", new CYVEDOR_Mod().GetStringContent("9600 Baud - default")); }
    }
}
