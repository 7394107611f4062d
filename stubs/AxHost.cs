// Stand-in for Windows' ActiveX container (System.Windows.Forms.AxHost), which Mono does not
// implement. Compiled into AxInterop.RASTERMAPLib only off Windows, where AxTerrain3D and
// AxRasterMap bind to it ahead of the real one. It hosts the stand-in controls of this folder.
namespace AxRASTERMAPLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public abstract class AxHost : Control
    {
        private readonly Guid clsid;
        private object ocx;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        /// <summary>
        /// Creates the control its CLSID names, as COM finds a class by CLSID: here the class of
        /// this assembly that carries that Guid. It is created once, then attached; the sink is
        /// connected on every handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (ocx == null)
            {
                Type control = Array.Find(typeof(AxHost).Assembly.GetTypes(), t => t.IsDefined(typeof(GuidAttribute), false) && t.GUID == clsid);
                ocx = Activator.CreateInstance(control);
                AttachInterfaces();
            }
            CreateSink();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            DetachSink();
            base.OnHandleDestroyed(e);
        }

        public object GetOcx()
        {
            return ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        /// <summary>
        /// No designer runs here to offer an About entry, so the delegate is not kept.
        /// </summary>
        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
        }

        protected delegate void AboutBoxDelegate();

        public enum ActiveXInvokeKind
        {
            MethodInvoke
        }

        /// <summary>
        /// Derives from the Windows Forms exception, so that a program catching that one catches
        /// this one too.
        /// </summary>
        public class InvalidActiveXStateException : System.Windows.Forms.AxHost.InvalidActiveXStateException
        {
            private readonly string message;

            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(name, (System.Windows.Forms.AxHost.ActiveXInvokeKind)kind)
            {
                message = kind + " " + name + " cannot be called before the control is created.";
            }

            public override string Message
            {
                get { return message; }
            }
        }

        /// <summary>
        /// Connects a sink to the source's events until Disconnect. The event interfaces carry no
        /// events, so holding the sink is all there is to do.
        /// </summary>
        public class ConnectionPointCookie
        {
            private object source;
            private object sink;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                if (!eventInterface.IsInstanceOfType(sink))
                {
                    throw new InvalidCastException(sink.GetType() + " does not implement " + eventInterface);
                }
                this.source = source;
                this.sink = sink;
            }

            public void Disconnect()
            {
                source = null;
                sink = null;
            }
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
            }
        }
    }
}
