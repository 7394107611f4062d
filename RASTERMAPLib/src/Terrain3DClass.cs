/*
 * Exposes a creatable COM terrain-view control to managed code. No method here has a managed body:
 * the runtime passes each call to the COM object by its dispatch id and marshals strings, bools
 * and ref values across. The class implements its dispatch interface, its coclass interface and an
 * event interface, so one object serves both direct calls and event hookup. Handlers reach managed
 * code through the source interface named in the attributes.
 */
namespace RASTERMAPLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The ComSourceInterfaces string is a list of event interface names ended by a double null,
    /// and here it holds one name. The type library flags are written as a raw number rather than
    /// as named values.
    /// </summary>
    [
    ComImport,
    Guid("CD33433F-0D5C-4910-A467-8122FA080F5D"),
    TypeLibType((short) 38),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces("RASTERMAPLib._DTerrain3DEvents\0\0")
    ]
    public class Terrain3DClass : _DTerrain3D, Terrain3D, _DTerrain3DEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int ProcessKeyDown(int nChar);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void NeedUpdate();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void MoveForward();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void MoveBackward();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void LookUp();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void LookDown();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void LookRight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void LookLeft();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void MoveUp();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void MoveDown();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void UpdatePosition(double aX, double aY);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool IsInitialised();
        /// <summary>
        /// The name goes in only, as a COM BSTR, and nothing is written back into the caller's
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SetSettingsSection([In, MarshalAs(UnmanagedType.BStr)] string aName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SSFindEnd();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern int SSFindStart([In, MarshalAs(UnmanagedType.BStr)] string aFileName);
        /// <summary>
        /// Both ref arguments may be written by the COM call, so the caller reads them after each
        /// call along with the returned BSTR, which arrives as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SSFindNext(ref int aTheLong, ref bool aNoMore);
        /// <summary>
        /// The argument crosses as a 32-bit int passed by value, exactly as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SetPathToWalk(int aPLPtr);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SetCameraFromTwoPoints(double aEyeX, double aEyeY, double aViewX, double aViewY, double aHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void MoveLeft();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void MoveRight();
        /// <summary>
        /// Each channel is a separate int. The managed side does no range check, so any limit on
        /// the values is whatever the COM object enforces.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void SetSkyColour(int aRed, int aGreen, int aBlue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void SetRotateSpeedAdjust(double aFactor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void SetMoveSpeedAdjust(double aFactor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void RegisterKeyHWND(int aHWND);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void SetVertExageration(double aFactor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern void SetPositionValues(double aEyeHor, double aEyeVert, double aHeight);
        /// <summary>
        /// All three results come back only through the ref doubles. The caller must pass
        /// variables, and their current values also reach the callee, because ref is in and out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void GetPositionValues(ref double aEyeHor, ref double aEyeVert, ref double aHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void SetWalkSpeed(int aMetersPerSec, int aDistanceAhead);
        /// <summary>
        /// The length comes back through the ref argument. The matching setter below takes the same
        /// value by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void GetWalkLengthDone(ref double aLength);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void SetWalkLengthDone(double aLength);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void StartWalk();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void StopWalk();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void SetInfoDisplayMode(int aMode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern bool CheckForSaveFiles();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void SetDisplayUserData(bool aBool, bool anotherBool);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern void RefreshChunks();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern void PauseLoad(bool aPause);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern bool GetShowUserData();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern void SetSunAngle(double aAngle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern void SetOffsetMarker(int aLong);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern void SetMoveMode(int aMoveMode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern void LevelView();
        /// <summary>
        /// Init takes seven arguments in this fixed order. Because the call is dispatched by id, a
        /// mismatch in argument order or type with the COM member shows up only at run time, not at
        /// compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int Init([In, MarshalAs(UnmanagedType.BStr)] string aMapTypeName, double aMPerPixel, double aMapScale, [In, MarshalAs(UnmanagedType.BStr)] string aIniFile, [In, MarshalAs(UnmanagedType.BStr)] string aIniSection, int xValue, int yValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern void DatabaseImport([In, MarshalAs(UnmanagedType.BStr)] string aDatabaseDir);
        /// <summary>
        /// The file name goes in as a BSTR with the width and height by value. The Boolean result
        /// from the COM side is converted back to a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern bool PrintToFile([In, MarshalAs(UnmanagedType.BStr)] string aFileName, int width, int height);
        /// <summary>
        /// The bool return and both ref doubles are all filled by one call, so the caller gets
        /// three results together.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern bool GetInfo(ref double aBearing, ref double aHeight);

    }
}
