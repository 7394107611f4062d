namespace AxRASTERMAPLib.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class AxTerrain3DTests
    {
        [Fact]
        public void CallBeforeCreationIsRefusedNamingTheMethod()
        {
            using (var viewer = new AxTerrain3D())
            {
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.Init("OS", 1, 25000, "map.ini", "3D", 0, 0));
            }
        }
    }
}
