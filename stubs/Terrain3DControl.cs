// Stand-in for the native 3D terrain viewer (the Terrain3D ActiveX control, a Windows renderer).
// It keeps what it is given and answers from it; nothing is drawn. AxHost creates it by the CLSID
// of Terrain3DClass.
namespace AxRASTERMAPLib
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;

    [Guid("CD33433F-0D5C-4910-A467-8122FA080F5D")]
    internal class Terrain3DControl : RASTERMAPLib._DTerrain3D
    {
        private const double MoveStep = 10.0;
        private const double LookAngle = 5.0;
        private const int VK_PRIOR = 0x21, VK_NEXT = 0x22, VK_LEFT = 0x25, VK_UP = 0x26, VK_RIGHT = 0x27, VK_DOWN = 0x28;

        private string mapTypeName, iniFile, iniSection, settingsSection;
        private double mPerPixel, mapScale;
        private int startX, startY;
        private bool initialised;

        private double east, north, height, bearing, pitch;
        private double moveSpeed = 1.0, rotateSpeed = 1.0;
        private int moveMode, keyHWND, pathToWalk, walkSpeed, walkDistanceAhead;
        private double walkLengthDone;
        private readonly Stopwatch walkClock = new Stopwatch();

        private Color skyColour = Color.SkyBlue;
        private double sunAngle, vertExageration = 1.0;
        private int infoDisplayMode, offsetMarker;
        private bool showUserData, showOtherUserData, loadPaused;

        private string[] foundFiles;
        private int nextFound;

        public int Init(string aMapTypeName, double aMPerPixel, double aMapScale, string aIniFile, string aIniSection, int xValue, int yValue)
        {
            mapTypeName = aMapTypeName;
            mPerPixel = aMPerPixel;
            mapScale = aMapScale;
            iniFile = aIniFile;
            iniSection = aIniSection;
            startX = xValue;
            startY = yValue;
            initialised = true;
            Reset();
            return 1;
        }

        public bool IsInitialised() { return initialised; }

        public void SetSettingsSection(string aName) { settingsSection = aName; }

        public void Reset()
        {
            east = startX;
            north = startY;
            bearing = 0;
            pitch = 0;
        }

        public void SetPositionValues(double aEyeHor, double aEyeVert, double aHeight)
        {
            east = aEyeHor;
            north = aEyeVert;
            height = aHeight;
        }

        public void GetPositionValues(ref double aEyeHor, ref double aEyeVert, ref double aHeight)
        {
            aEyeHor = east;
            aEyeVert = north;
            aHeight = height;
        }

        public void UpdatePosition(double aX, double aY)
        {
            east = aX;
            north = aY;
        }

        public void SetCameraFromTwoPoints(double aEyeX, double aEyeY, double aViewX, double aViewY, double aHeight)
        {
            SetPositionValues(aEyeX, aEyeY, aHeight);
            bearing = Turn(Math.Atan2(aViewX - aEyeX, aViewY - aEyeY) * 180 / Math.PI);
        }

        /// <summary>
        /// Moves a step times the speed factor, "ahead" degrees clockwise of the bearing.
        /// </summary>
        private void Move(double ahead)
        {
            double radians = (bearing + ahead) * Math.PI / 180;
            east += MoveStep * moveSpeed * Math.Sin(radians);
            north += MoveStep * moveSpeed * Math.Cos(radians);
        }

        public void MoveForward() { Move(0); }
        public void MoveBackward() { Move(180); }
        public void MoveLeft() { Move(-90); }
        public void MoveRight() { Move(90); }
        public void MoveUp() { height += MoveStep * moveSpeed; }
        public void MoveDown() { height -= MoveStep * moveSpeed; }
        public void SetMoveMode(int aMoveMode) { moveMode = aMoveMode; }
        public void SetMoveSpeedAdjust(double aFactor) { moveSpeed = aFactor; }

        /// <summary>
        /// A bearing in degrees from north, brought into 0 to 360.
        /// </summary>
        private static double Turn(double degrees)
        {
            return (degrees % 360 + 360) % 360;
        }

        public void LookLeft() { bearing = Turn(bearing - LookAngle * rotateSpeed); }
        public void LookRight() { bearing = Turn(bearing + LookAngle * rotateSpeed); }
        public void LookUp() { pitch += LookAngle * rotateSpeed; }
        public void LookDown() { pitch -= LookAngle * rotateSpeed; }
        public void LevelView() { pitch = 0; }
        public void SetRotateSpeedAdjust(double aFactor) { rotateSpeed = aFactor; }

        public bool GetInfo(ref double aBearing, ref double aHeight)
        {
            aBearing = bearing;
            aHeight = height;
            return initialised;
        }

        public void RegisterKeyHWND(int aHWND) { keyHWND = aHWND; }

        /// <summary>
        /// Windows virtual-key codes: the arrows move forward and back and look left and right,
        /// Page Up and Page Down move up and down. Returns 1 for a key used, else 0.
        /// </summary>
        public int ProcessKeyDown(int nChar)
        {
            switch (nChar)
            {
                case VK_UP: MoveForward(); break;
                case VK_DOWN: MoveBackward(); break;
                case VK_LEFT: LookLeft(); break;
                case VK_RIGHT: LookRight(); break;
                case VK_PRIOR: MoveUp(); break;
                case VK_NEXT: MoveDown(); break;
                default: return 0;
            }
            return 1;
        }

        public void SetPathToWalk(int aPLPtr) { pathToWalk = aPLPtr; }

        public void SetWalkSpeed(int aMetersPerSec, int aDistanceAhead)
        {
            walkSpeed = aMetersPerSec;
            walkDistanceAhead = aDistanceAhead;
        }

        public void StartWalk() { walkClock.Start(); }

        public void StopWalk()
        {
            double length = 0;
            GetWalkLengthDone(ref length);
            walkLengthDone = length;
            walkClock.Reset();
        }

        public void SetWalkLengthDone(double aLength)
        {
            walkLengthDone = aLength;
            if (walkClock.IsRunning)
            {
                walkClock.Restart();
            }
        }

        public void GetWalkLengthDone(ref double aLength)
        {
            aLength = walkLengthDone + walkSpeed * walkClock.Elapsed.TotalSeconds;
        }

        public void SetSkyColour(int aRed, int aGreen, int aBlue) { skyColour = Color.FromArgb(aRed, aGreen, aBlue); }
        public void SetSunAngle(double aAngle) { sunAngle = aAngle; }
        public void SetVertExageration(double aFactor) { vertExageration = aFactor; }
        public void SetInfoDisplayMode(int aMode) { infoDisplayMode = aMode; }
        public void SetOffsetMarker(int aLong) { offsetMarker = aLong; }
        public void PauseLoad(bool aPause) { loadPaused = aPause; }

        public void SetDisplayUserData(bool aBool, bool anotherBool)
        {
            showUserData = aBool;
            showOtherUserData = anotherBool;
        }

        public bool GetShowUserData() { return showUserData; }

        /// <summary>
        /// Nothing is drawn, so there is nothing to redraw or reload.
        /// </summary>
        public void NeedUpdate() { }
        public void RefreshChunks() { }

        public int SSFindStart(string aFileName)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(aFileName));
            foundFiles = Directory.GetFiles(folder, Path.GetFileName(aFileName));
            Array.Sort(foundFiles, StringComparer.Ordinal);
            nextFound = 0;
            return foundFiles.Length;
        }

        /// <summary>
        /// Returns the next file's name and size; aNoMore is set once no file is left after it.
        /// </summary>
        public string SSFindNext(ref int aTheLong, ref bool aNoMore)
        {
            int count = foundFiles == null ? 0 : foundFiles.Length;
            if (nextFound >= count)
            {
                aTheLong = 0;
                aNoMore = true;
                return "";
            }
            string file = foundFiles[nextFound++];
            aTheLong = (int)new FileInfo(file).Length;
            aNoMore = nextFound >= count;
            return Path.GetFileName(file);
        }

        public void SSFindEnd() { foundFiles = null; }

        /// <summary>
        /// Saved files lie beside the ini file given to Init.
        /// </summary>
        private string SaveFolder()
        {
            return Path.GetDirectoryName(Path.GetFullPath(iniFile));
        }

        public bool CheckForSaveFiles()
        {
            return iniFile != null && Directory.GetFiles(SaveFolder(), "*.sav").Length > 0;
        }

        public void DatabaseImport(string aDatabaseDir)
        {
            foreach (string file in Directory.GetFiles(aDatabaseDir, "*.sav"))
            {
                File.Copy(file, Path.Combine(SaveFolder(), Path.GetFileName(file)), true);
            }
        }

        /// <summary>
        /// Writes a blank view in the sky colour; the format follows the file's extension.
        /// </summary>
        public bool PrintToFile(string aFileName, int width, int height)
        {
            if (!initialised || width < 1 || height < 1)
            {
                return false;
            }
            using (var image = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(skyColour);
                }
                image.Save(aFileName, ImageFormatOf(Path.GetExtension(aFileName)));
            }
            return true;
        }

        private static ImageFormat ImageFormatOf(string extension)
        {
            switch (extension.ToLowerInvariant())
            {
                case ".bmp": return ImageFormat.Bmp;
                case ".jpg": case ".jpeg": return ImageFormat.Jpeg;
                case ".gif": return ImageFormat.Gif;
                case ".tif": case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }
    }
}
