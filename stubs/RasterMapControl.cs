// Stand-in for the native raster map control (the RasterMap ActiveX control, a Windows renderer).
// Nothing is drawn; its About box is a small window. AxHost creates it by the CLSID of
// RasterMapClass.
namespace AxRASTERMAPLib
{
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [Guid("AF5F73CA-67C8-4AFF-ACBF-27FEDA6A45FA")]
    internal class RasterMapControl : RASTERMAPLib._DRasterMap
    {
        /// <summary>
        /// Shows the About box and returns at once: it is not modal.
        /// </summary>
        public void AboutBox()
        {
            var about = new Form { Text = "About RasterMap", ClientSize = new Size(240, 60), FormBorderStyle = FormBorderStyle.FixedDialog };
            about.Controls.Add(new Label { Text = "RasterMap", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            about.Show();
        }
    }
}
