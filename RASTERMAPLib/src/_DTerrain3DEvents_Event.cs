namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of the 3D terrain viewer; ComEventInterface tells the runtime which provider to create
    /// when a caller subscribes through it.
    /// </summary>
    [ComEventInterface(typeof(_DTerrain3DEvents), typeof(_DTerrain3DEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DTerrain3DEvents_Event
    {
    }
}
