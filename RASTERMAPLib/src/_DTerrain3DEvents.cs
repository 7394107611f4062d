namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source dispinterface of the 3D terrain viewer; the event provider finds its connection point by this
    /// Guid. The component fires no events through it, so it has no members.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("A1EB0FD6-3AF0-45CB-8C81-4CDB7E38FA14")]
    public interface _DTerrain3DEvents
    {
    }
}
