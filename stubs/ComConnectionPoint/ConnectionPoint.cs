// Stands in for the connection points of the COM servers that raise the interop libraries' events
// (the 3D viewer ActiveX control, the IPMTK server), which can't be had here; and, in Events<T>, for
// the runtime joining an event interface of such a server's object to its event provider.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ComConnectionPoint
{
    /// <summary>
    /// A server object's IConnectionPointContainer: one connection point per outgoing interface.
    /// </summary>
    public class ConnectionPointContainer : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
                points[riid] = point = new ConnectionPoint();
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The event provider that TEvents' [ComEventInterface] names, over this container, as the
        /// runtime makes it when a handler is added to an event of a COM object.
        /// </summary>
        public TEvents Events<TEvents>()
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
            return (TEvents)Activator.CreateInstance(attribute.EventProvider, this);
        }

        /// <summary>
        /// Calls every sink advised for the outgoing interface TSink, as the server does when it
        /// raises an event.
        /// </summary>
        public void Raise<TSink>(Action<TSink> call)
        {
            ConnectionPoint point;
            if (points.TryGetValue(typeof(TSink).GUID, out point))
                foreach (TSink sink in new List<object>(point.Sinks.Values))
                    call(sink);
        }
    }

    /// <summary>
    /// An IConnectionPoint: holds the sinks advised on it under their cookies.
    /// </summary>
    public class ConnectionPoint : IConnectionPoint
    {
        internal readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        private int lastCookie;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            Sinks.Remove(dwCookie);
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
    }
}
