/*
 * Declares a sink for the terrain view's event interface with a public integer cookie that starts
 * at zero. Only this assembly can construct it.
 */
namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    [
    ClassInterface(ClassInterfaceType.None),
    TypeLibType(TypeLibTypeFlags.FHidden)
    ]
    public sealed class _DTerrain3DEvents_SinkHelper : _DTerrain3DEvents
    {
        public int m_dwCookie;

        internal _DTerrain3DEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
