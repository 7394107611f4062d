/*
 * Wraps an ActiveX control, identified by the CLSID in its attribute, as a Windows Forms control
 * whose only method opens the control's about box, and connects an event sink object to the
 * control's events interface. AxHost decides when each hook runs: AttachInterfaces fetches the
 * typed interface, CreateSink connects the sink, and DetachSink disconnects it.
 */
namespace AxRASTERMAPLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Design;

    [ClsidAttribute("{af5f73ca-67c8-4aff-acbf-27feda6a45fa}"), DesignTimeVisibleAttribute(true)]
    public class AxRasterMap : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control; it stays null until AttachInterfaces
        /// succeeds, which is why AboutBox checks it before calling.
        /// </summary>
        private RASTERMAPLib._DRasterMap ocx;
        private AxRasterMapEventMulticaster eventMulticaster = null;
        private AxHost.ConnectionPointCookie cookie = null;

        public AxRasterMap() : 
                base("af5f73ca-67c8-4aff-acbf-27feda6a45fa")
        {
            // Registering this delegate lets AxHost offer the control's about box, which then runs
            // AboutBox below.
            SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
        }
        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                ocx.AboutBox();
            }
        }
        protected override void CreateSink()
        {
            try 
            {
                // The sink is built before the cookie because ConnectionPointCookie needs it as
                // the object to connect.
                eventMulticaster = new AxRasterMapEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(RASTERMAPLib._DRasterMapEvents));
            }
            catch (Exception)
            {

            }
        }        
        protected override void DetachSink()
        {
            try 
            {
                // If CreateSink failed and cookie is still null, the exception raised here is
                // caught and ignored.
                cookie.Disconnect();
            }
            catch (Exception)
            {

            }
        }
        protected override void AttachInterfaces()
        {
            try 
            {
                ocx = (RASTERMAPLib._DRasterMap)GetOcx();
            }
            catch (Exception)
            {

            }
        }
    
    }
    [ClassInterface(ClassInterfaceType.None)]
    public class AxRasterMapEventMulticaster : RASTERMAPLib._DRasterMapEvents
    {

        private AxRasterMap parent;

        public AxRasterMapEventMulticaster(AxRasterMap parent)
        {
            this.parent = parent;
        }
    }

}
