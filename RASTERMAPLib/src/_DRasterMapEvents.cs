namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source dispinterface of the raster map control; the event provider finds its connection point by this
    /// Guid. The component fires no events through it, so it has no members.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("CD214F02-277A-4EA8-BC25-6BC8138636B9")]
    public interface _DRasterMapEvents
    {
    }
}
