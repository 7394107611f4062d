/*
 * Wraps a COM object as an IConnectionPointContainer; Init then looks up the connection point for
 * one fixed event interface GUID and starts an empty sink-helper list, so both fields stay null
 * until Init runs.
 */
#pragma warning disable 1591

namespace RASTERMAPLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DRasterMapEvents_EventProvider : _DRasterMapEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid gRasterMapEvents = new
                Guid(new byte[]
                {         
                    0x02, 0x4F, 0x21, 0xCD, 
                    0x7A, 0x27, 
                    0xA8, 
                    0x4E, 
                    0xBC, 0x25, 0x6B, 
                    0xC8, 0x13, 0x86, 0x36, 0xB9
                }); // {CD214F02-277A-4EA8-BC25-6BC8138636B9}
            // A null container, from a null obj passed to the constructor, throws here rather than
            // in the constructor.
            m_ConnectionPointContainer.FindConnectionPoint(ref gRasterMapEvents, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DRasterMapEvents_EventProvider(Object obj)
        {
            // The cast throws if obj does not expose IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        public void Dispose()
        {
            Finalize();
            // This stops the garbage collector from running the finalizer again after Finalize has
            // already run.
            GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
