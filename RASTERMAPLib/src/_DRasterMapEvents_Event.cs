namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of the raster map control; ComEventInterface tells the runtime which provider to create
    /// when a caller subscribes through it.
    /// </summary>
    [ComEventInterface(typeof(_DRasterMapEvents), typeof(_DRasterMapEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DRasterMapEvents_Event
    {
    }
}
