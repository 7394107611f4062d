/*
 * Declares the managed view of an external COM dispatch interface, so .NET code can drive a
 * component that implements it. Every member is late-bound: the runtime forwards each call through
 * IDispatch using the member's DispId, and the declaration itself holds no logic. Strings cross
 * the boundary as BSTRs, and ref parameters are passed by reference so the component can write
 * results back into the caller's variables. Any state shared between calls lives inside the
 * component, and any required call order is whatever that component enforces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RASTERMAPLib
{
	/// <summary>
	/// The Guid is the interface identifier used when a COM object is cast to this type, so
	/// changing it makes that cast fail. Because the interface is IDispatch-only, member order here
	/// does not matter, but each DispId does.
	/// </summary>
	[Guid("430B1A7F-D185-4D78-94CA-42890D839E2D")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _DTerrain3D
	{
		/// <summary>
		/// The DispId numbers, 1 through 47, are the identifiers passed to IDispatch::Invoke and
		/// must match the component's own numbering. Renaming a member is harmless, but changing
		/// its number routes the call to a different method. The int returned here is whatever the
		/// component produces.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		int ProcessKeyDown(int nChar);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void NeedUpdate();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void MoveForward();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void MoveBackward();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void LookUp();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void LookDown();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void LookRight();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void LookLeft();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void MoveUp();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void MoveDown();

		/// <summary>
		/// Both coordinates are passed by value, so the component cannot change the caller's
		/// variables.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void UpdatePosition(double aX, double aY);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void Reset();

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		bool IsInitialised();

		/// <summary>
		/// The string is marshalled as a BSTR that the runtime allocates and frees around the call.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetSettingsSection([MarshalAs(UnmanagedType.BStr)] string aName);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SSFindEnd();

		/// <summary>
		/// SSFindStart, SSFindNext and SSFindEnd share a prefix, and only the member named
		/// SSFindStart receives a file name. The int it returns comes from the component unchanged.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		int SSFindStart([MarshalAs(UnmanagedType.BStr)] string aFileName);

		/// <summary>
		/// Besides its BSTR result, this member reports two more values through ref parameters. C#
		/// requires both to be definitely assigned before the call, even though the component
		/// supplies their values.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SSFindNext(ref int aTheLong, ref bool aNoMore);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetPathToWalk(int aPLPtr);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetCameraFromTwoPoints(double aEyeX, double aEyeY, double aViewX, double aViewY, double aHeight);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void MoveLeft();

		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void MoveRight();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetSkyColour(int aRed, int aGreen, int aBlue);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetRotateSpeedAdjust(double aFactor);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetMoveSpeedAdjust(double aFactor);

		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void RegisterKeyHWND(int aHWND);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetVertExageration(double aFactor);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetPositionValues(double aEyeHor, double aEyeVert, double aHeight);

		/// <summary>
		/// This member takes the same three values as SetPositionValues but by reference, so the
		/// component fills the caller's variables instead of reading them.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void GetPositionValues(ref double aEyeHor, ref double aEyeVert, ref double aHeight);

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetWalkSpeed(int aMetersPerSec, int aDistanceAhead);

		/// <summary>
		/// A single double is returned through a ref parameter rather than as the return value.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void GetWalkLengthDone(ref double aLength);

		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetWalkLengthDone(double aLength);

		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void StartWalk();

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void StopWalk();

		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetInfoDisplayMode(int aMode);

		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		bool CheckForSaveFiles();

		/// <summary>
		/// Under IDispatch, each bool travels as a VARIANT boolean and is converted by the runtime
		/// on the way in.
		/// </summary>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetDisplayUserData(bool aBool, bool anotherBool);

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void RefreshChunks();

		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void PauseLoad(bool aPause);

		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		bool GetShowUserData();

		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetSunAngle(double aAngle);

		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetOffsetMarker(int aLong);

		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void SetMoveMode(int aMoveMode);

		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void LevelView();

		/// <summary>
		/// Init takes seven arguments in a fixed order: two BSTRs, two doubles, two more BSTRs and
		/// two ints. Swapping arguments of the same type compiles but sends wrong values. The int
		/// result is the component's, with no meaning defined here.
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		int Init([MarshalAs(UnmanagedType.BStr)] string aMapTypeName, double aMPerPixel, double aMapScale, [MarshalAs(UnmanagedType.BStr)] string aIniFile, [MarshalAs(UnmanagedType.BStr)] string aIniSection, int xValue, int yValue);

		[DispId(45)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		void DatabaseImport([MarshalAs(UnmanagedType.BStr)] string aDatabaseDir);

		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		bool PrintToFile([MarshalAs(UnmanagedType.BStr)] string aFileName, int width, int height);

		/// <summary>
		/// This member returns a bool and also writes two doubles back through ref parameters, so
		/// callers get three results from one call.
		/// </summary>
		[DispId(47)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		bool GetInfo(ref double aBearing, ref double aHeight);
	}
}
