/*
 * Wraps a second ActiveX control, the one named by the CLSID in its attribute, as a Windows Forms
 * control through AxHost and exposes its camera, walk, display, search, import and print
 * operations as public methods. Every public method follows the same pattern: if ocx is still null
 * it throws InvalidActiveXStateException naming itself, otherwise it forwards its arguments
 * unchanged to the COM interface and returns any result as is. AxHost fills ocx in
 * AttachInterfaces and later calls CreateSink and DetachSink, which connect and disconnect an
 * event sink object through a connection-point cookie. No public method has logic of its own, so
 * its behaviour and the meaning of its values are decided inside the control.
 */
namespace AxRASTERMAPLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Design;

    [ClsidAttribute("{cd33433f-0d5c-4910-a467-8122fa080f5d}"), DesignTimeVisibleAttribute(true)]
    public class AxTerrain3D : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control. It stays null until AttachInterfaces
        /// succeeds, so a method called earlier, or after a failed cast, throws
        /// InvalidActiveXStateException rather than a NullReferenceException.
        /// </summary>
        private RASTERMAPLib._DTerrain3D ocx;
        /// <summary>
        /// Created in CreateSink and kept alongside the cookie that holds the connection to the
        /// control.
        /// </summary>
        private AxTerrain3DEventMulticaster eventMulticaster = null;
        /// <summary>
        /// The cookie is the only handle DetachSink uses to break the event connection, so it must
        /// come from the same CreateSink call.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// The CLSID string given to AxHost must match the ClsidAttribute on the class, since
        /// AxHost uses it to create the ActiveX instance. Unlike AxRasterMap, no about-box delegate
        /// is registered here.
        /// </summary>
        public AxTerrain3D() : 
                base("cd33433f-0d5c-4910-a467-8122fa080f5d")
        {
        }
        /// <summary>
        /// The key code goes to the control unchanged, and the int it returns is passed straight
        /// back; no mapping of either value is done here.
        /// </summary>
        public virtual int ProcessKeyDown(int nChar)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ProcessKeyDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.ProcessKeyDown(nChar);
            }
        
        }
        /// <summary>
        /// Takes no arguments and returns nothing; any redraw or recalculation it triggers happens
        /// inside the control.
        /// </summary>
        public virtual void NeedUpdate()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NeedUpdate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.NeedUpdate();

            }
        }
        /// <summary>
        /// This and the other argument-free move and look wrappers below carry no step size or
        /// direction value, so how far each call moves the view is set inside the control.
        /// </summary>
        public virtual void MoveForward()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveForward", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.MoveForward();

            }
        }
        public virtual void MoveBackward()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveBackward", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.MoveBackward();

            }
        }
        public virtual void LookUp()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LookUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.LookUp();

            }
        }
        public virtual void LookDown()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LookDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.LookDown();

            }
        }
        public virtual void LookRight()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LookRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.LookRight();

            }
        }
        public virtual void LookLeft()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LookLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.LookLeft();

            }
        }
        public virtual void MoveUp()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.MoveUp();

            }
        }
        public virtual void MoveDown()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.MoveDown();

            }
        }
        /// <summary>
        /// Both coordinates are forwarded as doubles without range checks or unit conversion.
        /// </summary>
        public virtual void UpdatePosition(double aX, double aY)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("UpdatePosition", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.UpdatePosition(aX, aY);

            }
        }
        /// <summary>
        /// Throws like every other wrapper if the control is not attached, so it cannot be used to
        /// recover an instance whose interface cast failed.
        /// </summary>
        public virtual void Reset()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Reset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.Reset();

            }
        }
        /// <summary>
        /// Even this status query needs ocx to be attached: before AttachInterfaces has succeeded
        /// it throws InvalidActiveXStateException instead of returning false.
        /// </summary>
        public virtual bool IsInitialised()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsInitialised", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.IsInitialised();
            }
        
        }
        /// <summary>
        /// The section name string goes to the control as given, including null or empty values.
        /// </summary>
        public virtual void SetSettingsSection(string aName)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSettingsSection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetSettingsSection(aName);

            }
        }
        /// <summary>
        /// Takes no arguments, so any search state it ends is held by the control, not by this
        /// wrapper.
        /// </summary>
        public virtual void SSFindEnd()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SSFindEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SSFindEnd();
            }
        }
        /// <summary>
        /// The file name is passed through unchanged, and the int result comes straight from the
        /// control.
        /// </summary>
        public virtual int SSFindStart(string aFileName)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SSFindStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.SSFindStart(aFileName);
            }
        
        }
        /// <summary>
        /// Both parameters are ref so the control can write back into the caller's variables; the
        /// returned string and the updated aTheLong and aNoMore all come directly from the COM
        /// call.
        /// </summary>
        public virtual string SSFindNext(ref int aTheLong, ref bool aNoMore)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SSFindNext", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.SSFindNext(ref aTheLong, ref aNoMore);
            }
        
        }
        /// <summary>
        /// The int argument is forwarded unchanged; this wrapper does not read or check it.
        /// </summary>
        public virtual void SetPathToWalk(int aPLPtr)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPathToWalk", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetPathToWalk(aPLPtr);

            }
        }
        /// <summary>
        /// The five values are forwarded in the same order, eye X, eye Y, view X, view Y, height,
        /// so swapping the eye and view arguments at a call site would silently change the request.
        /// </summary>
        public virtual void SetCameraFromTwoPoints(double aEyeX, double aEyeY, double aViewX, double aViewY, double aHeight)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCameraFromTwoPoints", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetCameraFromTwoPoints(aEyeX, aEyeY, aViewX, aViewY, aHeight);

            }
        }
        /// <summary>
        /// Paired with MoveRight below; both only forward the call.
        /// </summary>
        public virtual void MoveLeft()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.MoveLeft();

            }
        }
        public virtual void MoveRight()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MoveRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.MoveRight();

            }
        }
        /// <summary>
        /// Red, green and blue are separate ints forwarded as given; nothing here limits them to
        /// any range.
        /// </summary>
        public virtual void SetSkyColour(int aRed, int aGreen, int aBlue)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSkyColour", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetSkyColour(aRed, aGreen, aBlue);

            }
        }
        /// <summary>
        /// The factor is forwarded unchanged; zero, negative or very large values are not rejected
        /// here.
        /// </summary>
        public virtual void SetRotateSpeedAdjust(double aFactor)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRotateSpeedAdjust", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetRotateSpeedAdjust(aFactor);

            }
        }
        /// <summary>
        /// Same pattern as SetRotateSpeedAdjust, for the move factor.
        /// </summary>
        public virtual void SetMoveSpeedAdjust(double aFactor)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMoveSpeedAdjust", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetMoveSpeedAdjust(aFactor);

            }
        }
        /// <summary>
        /// The int handle value is passed to the control without any conversion.
        /// </summary>
        public virtual void RegisterKeyHWND(int aHWND)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RegisterKeyHWND", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.RegisterKeyHWND(aHWND);

            }
        }
        /// <summary>
        /// The factor goes to the control without validation.
        /// </summary>
        public virtual void SetVertExageration(double aFactor)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetVertExageration", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetVertExageration(aFactor);

            }
        }
        /// <summary>
        /// Takes the same three doubles in the same order as GetPositionValues, so values read
        /// there can be passed back here.
        /// </summary>
        public virtual void SetPositionValues(double aEyeHor, double aEyeVert, double aHeight)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPositionValues", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetPositionValues(aEyeHor, aEyeVert, aHeight);

            }
        }
        /// <summary>
        /// Results come back only through the ref parameters; as C# requires for ref, the caller
        /// must assign its variables before the call, and the control may overwrite all three.
        /// </summary>
        public virtual void GetPositionValues(ref double aEyeHor, ref double aEyeVert, ref double aHeight)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPositionValues", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.GetPositionValues(ref aEyeHor, ref aEyeVert, ref aHeight);

            }
        }
        /// <summary>
        /// Both values are ints, so fractional speeds or distances cannot be passed through this
        /// wrapper.
        /// </summary>
        public virtual void SetWalkSpeed(int aMetersPerSec, int aDistanceAhead)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWalkSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetWalkSpeed(aMetersPerSec, aDistanceAhead);

            }
        }
        /// <summary>
        /// Returns its value through aLength rather than a return value, and pairs with
        /// SetWalkLengthDone below, which takes the same double.
        /// </summary>
        public virtual void GetWalkLengthDone(ref double aLength)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetWalkLengthDone", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.GetWalkLengthDone(ref aLength);

            }
        }
        public virtual void SetWalkLengthDone(double aLength)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWalkLengthDone", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetWalkLengthDone(aLength);

            }
        }
        /// <summary>
        /// StartWalk and StopWalk take no arguments, so what is walked is whatever the control
        /// holds at the time of the call.
        /// </summary>
        public virtual void StartWalk()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartWalk", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.StartWalk();

            }
        }
        public virtual void StopWalk()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StopWalk", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.StopWalk();

            }
        }
        /// <summary>
        /// The mode number is forwarded as is; which values are accepted is decided by the control.
        /// </summary>
        public virtual void SetInfoDisplayMode(int aMode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetInfoDisplayMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetInfoDisplayMode(aMode);

            }
        }
        /// <summary>
        /// Returns the control's bool result unchanged.
        /// </summary>
        public virtual bool CheckForSaveFiles()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CheckForSaveFiles", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.CheckForSaveFiles();
            }
        
        }
        /// <summary>
        /// Both flags are forwarded in order; swapping them at a call site would not be detected.
        /// </summary>
        public virtual void SetDisplayUserData(bool aBool, bool anotherBool)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDisplayUserData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetDisplayUserData(aBool, anotherBool);

            }
        }
        public virtual void RefreshChunks()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RefreshChunks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.RefreshChunks();

            }
        }
        /// <summary>
        /// The flag is passed straight through, with true and false both forwarded.
        /// </summary>
        public virtual void PauseLoad(bool aPause)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PauseLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.PauseLoad(aPause);

            }
        }
        /// <summary>
        /// Returns the control's bool answer without caching it, so each call goes to COM.
        /// </summary>
        public virtual bool GetShowUserData()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetShowUserData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.GetShowUserData();
            }
        
        }
        /// <summary>
        /// The angle is forwarded as a double with no normalisation to any range.
        /// </summary>
        public virtual void SetSunAngle(double aAngle)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSunAngle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetSunAngle(aAngle);

            }
        }
        /// <summary>
        /// The int argument is passed through without checks.
        /// </summary>
        public virtual void SetOffsetMarker(int aLong)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetOffsetMarker", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetOffsetMarker(aLong);

            }
        }
        public virtual void SetMoveMode(int aMoveMode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMoveMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.SetMoveMode(aMoveMode);

            }
        }
        /// <summary>
        /// Takes no arguments; any change to the view is made inside the control.
        /// </summary>
        public virtual void LevelView()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LevelView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.LevelView();

            }
        }
        /// <summary>
        /// All seven arguments go to the control in the same order, and its int result is returned
        /// unchanged; this wrapper adds no defaults or validation, so a missing ini file or section
        /// is up to the control to handle.
        /// </summary>
        public virtual int Init(string aMapTypeName, double aMPerPixel, double aMapScale, string aIniFile, string aIniSection, int xValue, int yValue)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Init", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.Init(aMapTypeName, aMPerPixel, aMapScale, aIniFile, aIniSection, xValue, yValue);
            }
        
        }
        /// <summary>
        /// The directory path string is forwarded unchanged.
        /// </summary>
        public virtual void DatabaseImport(string aDatabaseDir)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DatabaseImport", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.DatabaseImport(aDatabaseDir);

            }
        }
        /// <summary>
        /// The width and height are passed as given, and the bool result from the control is
        /// returned directly.
        /// </summary>
        public virtual bool PrintToFile(string aFileName, int width, int height)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintToFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.PrintToFile(aFileName, width, height);
            }
        
        }
        /// <summary>
        /// Results come back both as the bool return value and through the two ref doubles, all
        /// written by the control.
        /// </summary>
        public virtual bool GetInfo(ref double aBearing, ref double aHeight)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                return ocx.GetInfo(ref aBearing, ref aHeight);
            }
        
        }
        /// <summary>
        /// Builds the sink object and connects it to the control's connection point for the events
        /// interface. Any exception, such as one from ConnectionPointCookie, is caught and
        /// discarded, so the control then runs without connected events and DetachSink may find no
        /// cookie.
        /// </summary>
        protected override void CreateSink()
        {
            try 
            {
                eventMulticaster = new AxTerrain3DEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(RASTERMAPLib._DTerrain3DEvents));
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Breaks the event connection made in CreateSink; if cookie is null because that step
        /// failed, the exception raised here is caught and ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try 
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Casts the object returned by GetOcx to the typed interface. A failed cast is caught,
        /// leaving ocx null, so every public method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try 
            {
                ocx = (RASTERMAPLib._DTerrain3D)GetOcx();
            }
            catch (Exception)
            {

            }
        }
    
    }
    /// <summary>
    /// Object passed to ConnectionPointCookie as the event sink. ClassInterfaceType.None means COM
    /// sees it only through the events interface it implements, with no generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxTerrain3DEventMulticaster : RASTERMAPLib._DTerrain3DEvents
    {

        /// <summary>
        /// Back-reference to the owning control, set once in the constructor.
        /// </summary>
        private AxTerrain3D parent;

        public AxTerrain3DEventMulticaster(AxTerrain3D parent)
        {
            this.parent = parent;
        }
    }

}
