/*
 * Checks that AboutBox, called on a control whose form is shown, opens a separate visible window
 * titled "About RasterMap" among the application's open forms, and then closes that window.
 */
namespace AxRASTERMAPLib.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class AxRasterMapTests
    {
        [Fact]
        public void AboutBoxOpensBesideTheForm()
        {
            using (var form = new Form())
            {
                var map = new AxRasterMap();
                form.Controls.Add(map);
                form.Show();
                map.AboutBox();
                Form about = Application.OpenForms.Cast<Form>().Single(f => f.Text == "About RasterMap");
                Assert.True(about.Visible);
                about.Close();
            }
        }
    }
}
