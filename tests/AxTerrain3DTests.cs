/*
 * xUnit makes a new instance for each test, so each test gets its own shown form holding the
 * viewer and an empty temporary folder, and Dispose removes both afterwards. Positions and
 * bearings are read back rounded, and the expected numbers assume a step of 10 and a turn of 5
 * degrees, each multiplied by its speed factor.
 */
namespace AxRASTERMAPLib.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Each job of the terrain viewer, reached as a program reaches it: the control on a form that
    /// is shown, then its public methods.
    /// </summary>
    public class AxTerrain3DTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly AxTerrain3D viewer = new AxTerrain3D();
        /// <summary>
        /// A new Guid for each instance keeps the folder unique, so tests never share ini, save or
        /// image files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public AxTerrain3DTests()
        {
            form.Controls.Add(viewer);
            // Showing the form creates the viewer's handle; without it, calls are refused, as the
            // last test shows.
            form.Show();
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private void AssertPosition(double east, double north, double height)
        {
            double e = 0, n = 0, h = 0;
            viewer.GetPositionValues(ref e, ref n, ref h);
            // Rounding to six places hides the tiny error left by sine and cosine, so a step due
            // east compares as exactly 10 and 0.
            Assert.Equal(new[] { east, north, height }, new[] { Math.Round(e, 6), Math.Round(n, 6), Math.Round(h, 6) });
        }

        private double Bearing()
        {
            double bearing = 0, height = 0;
            Assert.True(viewer.GetInfo(ref bearing, ref height));
            return Math.Round(bearing, 6);
        }

        [Fact]
        public void InitPlacesTheEyeAndResetReturnsToIt()
        {
            Assert.False(viewer.IsInitialised());
            Assert.Equal(1, viewer.Init("OS", 2.5, 25000, Path.Combine(folder, "map.ini"), "3D", 400, 300));
            viewer.SetSettingsSection("Viewer");
            Assert.True(viewer.IsInitialised());
            viewer.LookRight();
            viewer.MoveForward();
            // Reset after a turn and a step must put the eye back at Init's 400, 300 and the
            // bearing back to 0; height stays 0 because nothing set it.
            viewer.Reset();
            AssertPosition(400, 300, 0);
            Assert.Equal(0, Bearing());
        }

        [Fact]
        public void CameraIsPlacedAndMovedAlongAndAcrossTheBearing()
        {
            viewer.SetPositionValues(100, 200, 30);
            AssertPosition(100, 200, 30);
            viewer.UpdatePosition(5, 6);
            AssertPosition(5, 6, 30);
            // An eye at 0,0 looking at 10,0 faces due east, bearing 90, so forward reaches 10,0
            // and left, 90 degrees anticlockwise, reaches 10,10; move mode 1 is expected to leave
            // the step unchanged.
            viewer.SetCameraFromTwoPoints(0, 0, 10, 0, 50);
            viewer.SetMoveMode(1);
            viewer.MoveForward();
            AssertPosition(10, 0, 50);
            viewer.MoveLeft();
            AssertPosition(10, 10, 50);
            // Speed 2 doubles each step: up gives height 70, back moves 20 west to -10,10, right
            // moves 20 south to -10,-10, and down returns the height to 50.
            viewer.SetMoveSpeedAdjust(2);
            viewer.MoveUp();
            viewer.MoveBackward();
            AssertPosition(-10, 10, 70);
            viewer.MoveRight();
            viewer.MoveDown();
            AssertPosition(-10, -10, 50);
        }

        [Fact]
        public void LooksTurnTheBearingAndGetInfoReadsIt()
        {
            viewer.Init("OS", 1, 25000, Path.Combine(folder, "map.ini"), "3D", 0, 0);
            viewer.SetPositionValues(0, 0, 120);
            // Turning left by 5 from 0 must wrap to 355, not -5.
            viewer.LookLeft();
            Assert.Equal(355, Bearing());
            // With factor 3, right turns by 15: 355 + 15 = 370, wrapped to 10. Up, down and level
            // must leave the bearing alone, and the height stays at 120.
            viewer.SetRotateSpeedAdjust(3);
            viewer.LookRight();
            viewer.LookUp();
            viewer.LookDown();
            viewer.LevelView();
            double bearing = 0, height = 0;
            Assert.True(viewer.GetInfo(ref bearing, ref height));
            Assert.Equal(new[] { 10.0, 120.0 }, new[] { Math.Round(bearing, 6), height });
        }

        [Fact]
        public void KeysMoveTheViewerAndUnusedKeysAreSaidSo()
        {
            // Keys values equal the Windows virtual-key codes. Without Init the eye is expected to
            // start at 0,0,0 facing north, so Up moves it to 0,10 and PageUp raises the height to
            // 10.
            viewer.RegisterKeyHWND(form.Handle.ToInt32());
            Assert.Equal(1, viewer.ProcessKeyDown((int)Keys.Up));
            Assert.Equal(1, viewer.ProcessKeyDown((int)Keys.PageUp));
            AssertPosition(0, 10, 10);
            Assert.Equal(0, viewer.ProcessKeyDown((int)Keys.A));
        }

        [Fact]
        public void WalkLengthGrowsOnlyWhileWalking()
        {
            viewer.SetPathToWalk(0);
            // At 1000 m/s a 50 ms walk gives about 50; the wide range allows for timer slack, and
            // the equal reading 20 ms after StopWalk shows that the length stops growing.
            viewer.SetWalkSpeed(1000, 50);
            viewer.StartWalk();
            Thread.Sleep(50);
            viewer.StopWalk();
            double walked = 0, later = 0;
            viewer.GetWalkLengthDone(ref walked);
            Thread.Sleep(20);
            viewer.GetWalkLengthDone(ref later);
            Assert.InRange(walked, 40, 10000);
            Assert.Equal(walked, later);
            viewer.SetWalkLengthDone(12.5);
            viewer.GetWalkLengthDone(ref later);
            Assert.Equal(12.5, later);
        }

        [Fact]
        public void DisplaySettingsAreTakenAndUserDataIsShownByTheFirstFlag()
        {
            // These setters have no getters, so the test only requires that they don't fail and
            // that GetShowUserData follows the first flag alone.
            viewer.SetSkyColour(10, 20, 30);
            viewer.SetSunAngle(45);
            viewer.SetVertExageration(1.5);
            viewer.SetInfoDisplayMode(2);
            viewer.SetOffsetMarker(3);
            viewer.NeedUpdate();
            viewer.RefreshChunks();
            viewer.PauseLoad(true);
            viewer.SetDisplayUserData(true, false);
            Assert.True(viewer.GetShowUserData());
            viewer.SetDisplayUserData(false, true);
            Assert.False(viewer.GetShowUserData());
        }

        [Fact]
        public void SavedFilesAreFoundWithTheirSizes()
        {
            File.WriteAllText(Path.Combine(folder, "a.sav"), "abc");
            File.WriteAllText(Path.Combine(folder, "b.sav"), "abcde");
            // c.txt does not match *.sav, so two files are found; their sizes are the byte counts
            // of the ASCII text, 3 and 5.
            File.WriteAllText(Path.Combine(folder, "c.txt"), "x");
            viewer.Init("OS", 1, 25000, Path.Combine(folder, "map.ini"), "3D", 0, 0);
            Assert.True(viewer.CheckForSaveFiles());
            Assert.Equal(2, viewer.SSFindStart(Path.Combine(folder, "*.sav")));
            int size = 0;
            bool noMore = false;
            // Files come back in name order, and noMore turns true with the last file rather than
            // on a further call.
            Assert.Equal("a.sav", viewer.SSFindNext(ref size, ref noMore));
            Assert.Equal(3, size);
            Assert.False(noMore);
            Assert.Equal("b.sav", viewer.SSFindNext(ref size, ref noMore));
            Assert.Equal(5, size);
            Assert.True(noMore);
            viewer.SSFindEnd();
        }

        [Fact]
        public void DatabaseImportBringsSavedFilesBesideTheIniFile()
        {
            string database = Directory.CreateDirectory(Path.Combine(folder, "database")).FullName;
            File.WriteAllText(Path.Combine(database, "walk.sav"), "abc");
            viewer.Init("OS", 1, 25000, Path.Combine(folder, "map.ini"), "3D", 0, 0);
            // The .sav file lies in a subfolder, which CheckForSaveFiles must not count until
            // DatabaseImport copies the file beside map.ini.
            Assert.False(viewer.CheckForSaveFiles());
            viewer.DatabaseImport(database);
            Assert.True(viewer.CheckForSaveFiles());
            Assert.Equal("abc", File.ReadAllText(Path.Combine(folder, "walk.sav")));
        }

        [Fact]
        public void PrintWritesTheViewAtTheSizeAsked()
        {
            string image = Path.Combine(folder, "view.png");
            // Printing must fail before Init and at width 0. PNG is lossless, so the pixel read
            // back must exactly match the sky colour.
            Assert.False(viewer.PrintToFile(image, 32, 16));
            viewer.Init("OS", 1, 25000, Path.Combine(folder, "map.ini"), "3D", 0, 0);
            viewer.SetSkyColour(10, 20, 30);
            Assert.False(viewer.PrintToFile(image, 0, 16));
            Assert.True(viewer.PrintToFile(image, 32, 16));
            using (var printed = new Bitmap(image))
            {
                Assert.Equal(new Size(32, 16), printed.Size);
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), printed.GetPixel(5, 5).ToArgb());
            }
        }

        [Fact]
        public void CallsBeforeCreationAreRefusedNamingTheMethod()
        {
            // These controls are never placed on a shown form, so they have no handle, and each
            // call must throw an exception whose message names the method.
            using (var hidden = new AxTerrain3D())
            using (var map = new AxRasterMap())
            {
                var refused = Assert.ThrowsAny<AxHost.InvalidActiveXStateException>(() => hidden.Init("OS", 1, 25000, "map.ini", "3D", 0, 0));
                Assert.Contains("Init", refused.Message);
                refused = Assert.ThrowsAny<AxHost.InvalidActiveXStateException>(() => map.AboutBox());
                Assert.Contains("AboutBox", refused.Message);
            }
        }
    }
}
