/*
 * Declares the dispatch-only interface for the raster map control, so its member is reached by
 * dispatch id rather than by vtable slot.
 */
namespace RASTERMAPLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("E8702E4E-4C78-4BC3-AA77-DCB5BFE5FD30")]
    public interface _DRasterMap
    {
        /// <summary>
        /// Dispatch id -552 is the standard COM id for a control's about box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
}
