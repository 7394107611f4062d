/*
 * Runs the two controls once from the command line. Main needs eight arguments and shows the form.
 * When the form first appears, OnShown initialises the terrain viewer, places, moves and turns it,
 * and writes its position, its bearing and the result of saving a 640 by 480 image. It then opens
 * the map's About box and closes the form, which ends Application.Run.
 */
namespace Example
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using AxRASTERMAPLib;

    /// <summary>
    /// A form holding both controls. Once it is shown it drives the terrain viewer with the
    /// command line's values, writes what comes back, opens the raster map's About box and closes.
    /// </summary>
    internal class ExampleForm : Form
    {
        private readonly AxTerrain3D terrain = new AxTerrain3D();
        private readonly AxRasterMap rasterMap = new AxRasterMap();
        private readonly string[] args;

        private ExampleForm(string[] args)
        {
            this.args = args;
            Text = "RASTERMAP example";
            // Windows Forms docks the last-added control first, so the map takes its strip on the
            // left and the terrain fills the rest.
            terrain.Dock = DockStyle.Fill;
            rasterMap.Dock = DockStyle.Left;
            Controls.Add(terrain);
            Controls.Add(rasterMap);
        }

        private double Number(int index)
        {
            // Invariant culture reads "2.5" the same under any locale; an argument that is not a
            // number throws.
            return double.Parse(args[index], CultureInfo.InvariantCulture);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // EAST and NORTH are cut toward zero (400.9 becomes 400), because Init takes whole
            // numbers, and the placement below reuses the cut values.
            int x = (int)Number(4), y = (int)Number(5);
            Console.WriteLine("Init: " + terrain.Init(args[0], Number(1), Number(2), args[3], "Terrain3D", x, y));
            terrain.SetPositionValues(x, y, Number(6));
            terrain.MoveForward();
            terrain.LookLeft();
            double east = 0, north = 0, height = 0, bearing = 0;
            terrain.GetPositionValues(ref east, ref north, ref height);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Position: east {0} north {1} height {2}", east, north, height));
            bool initialised = terrain.GetInfo(ref bearing, ref height);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Bearing: {0} height {1} (initialised: {2})", bearing, height, initialised));
            Console.WriteLine("Printed " + args[7] + ": " + terrain.PrintToFile(args[7], 640, 480));
            rasterMap.AboutBox();
            Close();
        }

        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 8)
            {
                Console.Error.WriteLine("usage: Example.exe MAP_TYPE M_PER_PIXEL MAP_SCALE INI_FILE EAST NORTH HEIGHT IMAGE_FILE");
                return 2;
            }
            Application.Run(new ExampleForm(args));
            return 0;
        }
    }
}
