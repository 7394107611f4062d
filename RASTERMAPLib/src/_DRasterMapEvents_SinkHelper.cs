/*
 * Declares a sink for the raster map's event interface with a public integer cookie that starts at
 * zero. Only this assembly can construct it.
 */
namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    [
    ClassInterface(ClassInterfaceType.None),
    TypeLibType(TypeLibTypeFlags.FHidden)
    ]
    public sealed class _DRasterMapEvents_SinkHelper : _DRasterMapEvents
    {
        public int m_dwCookie;

        internal _DRasterMapEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
