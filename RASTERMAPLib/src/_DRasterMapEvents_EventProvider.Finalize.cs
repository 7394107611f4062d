#pragma warning disable 1591, 0465

namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    internal sealed partial class _DRasterMapEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose: once a connection point was found, every sink helper is unadvised by
        /// its cookie and the connection point is released.
        /// </summary>
        public void Finalize()
        {
            if (m_ConnectionPoint == null)
            {
                return;
            }
            foreach (_DRasterMapEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            {
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            }
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
        }
    }
}
#pragma warning restore 1591, 0465
