/*
 * Holds the COM object's IConnectionPointContainer; Init must run before m_ConnectionPoint or
 * m_aEventSinkHelpers are used, since only Init fills them, looking up the point for one fixed
 * GUID.
 */
#pragma warning disable 1591

namespace RASTERMAPLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DTerrain3DEvents_EventProvider : _DTerrain3DEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid g3DEvents = new
                Guid(new byte[]
                {         
                    0xD6, 0x0F, 0xEB, 0xA1, 
                    0xF0, 0x3A, 
                    0xCB, 
                    0x45, 
                    0x8C, 0x81, 0x4C, 
                    0xDB, 0x7E, 0x38, 0xFA, 0x14
                }); // {A1EB0FD6-3AF0-45CB-8C81-4CDB7E38FA14}
            // The GUID is passed by ref and the found point comes back through pCP.
            m_ConnectionPointContainer.FindConnectionPoint(ref g3DEvents, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DTerrain3DEvents_EventProvider(Object obj)
        {
            // Only the container is kept here; a null obj is stored as null and fails later in
            // Init.
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        public void Dispose()
        {
            Finalize();
            // This prevents a second finalization after Finalize was called explicitly.
            GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
