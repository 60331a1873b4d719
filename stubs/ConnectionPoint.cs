// Stand-in for a component's COM connection point: it keeps the advised sinks, on which the stand-in
// servers fire their events.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class ConnectionPoint : IConnectionPoint
    {
        private readonly Guid iid;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public ConnectionPoint(Guid iid)
        {
            this.iid = iid;
        }

        /// <summary>
        /// The sinks advised now, copied, so that a handler may add or remove while they are called.
        /// </summary>
        public List<T> Sinks<T>()
        {
            return sinks.Values.Cast<T>().ToList();
        }

        /// <summary>
        /// What the container's FindConnectionPoint answers: this connection point as a COM object,
        /// since the event provider releases it with Marshal.ReleaseComObject.
        /// </summary>
        public IConnectionPoint Find(Guid riid)
        {
            if (riid != iid)
            {
                throw new COMException("No connection point for this interface", unchecked((int)0x80040200));
            }
            return (IConnectionPoint)ComRuntime.Create(this, typeof(ConnectionPointObject));
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        [ComImport, Guid("c0e1891a-0ca7-43d0-9899-59f903a46973")]
        private class ConnectionPointObject
        {
        }
    }
}
