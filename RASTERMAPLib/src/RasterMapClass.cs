/*
 * Declares the managed face of a creatable COM control whose one member shows its about box. Calls
 * go through COM interop to the registered class, and events come from the source interface that
 * the attributes name.
 */
namespace RASTERMAPLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [
    ComImport,
    TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl),
    Guid("AF5F73CA-67C8-4AFF-ACBF-27FEDA6A45FA"),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces("RASTERMAPLib._DRasterMapEvents\0\0")
    ]
    public class RasterMapClass : _DRasterMap, RasterMap, _DRasterMapEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
