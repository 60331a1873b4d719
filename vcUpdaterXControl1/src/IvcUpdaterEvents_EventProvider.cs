/*
 * Bridges the COM connection-point events of the IvcUpdaterEvents interface to .NET delegates for
 * OnClick and OnKeyPress. The connection point is looked up lazily on the first add, from the
 * container passed to the constructor. Each added handler gets its own sink helper, which is
 * advised on the connection point. The returned cookie is kept on the helper so the matching
 * remove can unadvise it. Add and remove lock on the instance because they share the connection
 * point and the helper list. When the last helper is removed, the connection point is released and
 * both fields return to null, so a later add runs Init again.
 */
namespace vcUpdaterXControl1
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class IvcUpdaterEvents_EventProvider : vcUpdaterXControl1.IvcUpdaterEvents_Event, System.IDisposable
    {
        // Connection point container object for managing connection points.
        private IConnectionPointContainer m_ConnectionPointContainer;
        // An ArrayList to store sink helper objects.
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last helper is removed; the add methods
        /// test it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint cp = null;
            // The event interface's GUID is the key the container uses to find the matching
            // connection point.
            Guid guid = typeof(vcUpdaterXControl1.IvcUpdaterEvents).GUID;

            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            // The list is created alongside the connection point, so the two are set or null
            // together.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnClick(vcUpdaterXControl1.IvcUpdaterEvents_OnClickEventHandler handler)
        {
            // Locks on the provider itself so that concurrent adds and removes see one consistent
            // connection point and helper list.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper eventSinkHelper = new vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper();
                int nCookie = 0;
                // Advise registers the helper with the COM source as an event sink and returns a
                // cookie naming this subscription; remove later passes it to Unadvise.
                m_ConnectionPoint.Advise(eventSinkHelper, out nCookie);
                eventSinkHelper.m_dwCookie = nCookie;
                eventSinkHelper.m_OnClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnClick(vcUpdaterXControl1.IvcUpdaterEvents_OnClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
            // Loop through each IvcUpdaterEvents_SinkHelper to find the one that has a
            // delegate that matches the incoming event handler.
            if (m_aEventSinkHelpers != null)
            {
                // The count is read before removal, so a value of 1 means the match is the last
                // helper. For example, with one click handler subscribed, nHelpers is 1 and
                // removing it releases the connection point.
                int nHelpers = m_aEventSinkHelpers.Count;

                for (int i = 0; i < nHelpers; i++)
                {
                    vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper eventSinkHelper;
                    eventSinkHelper = (vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate equality matches the same target and method. Only the first
                    // matching helper is removed, so a handler added twice needs two removes.
                    if (eventSinkHelper.m_OnClickDelegate != null && eventSinkHelper.m_OnClickDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nHelpers == 1)
                        {
                            // Resetting both fields returns the provider to its initial state. The
                            // container is kept, so a later add can find the point again through
                            // Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stopping here is needed because RemoveAt has shifted the later indexes,
                        // and the loop bound still holds the old count.
                        break;
                    }
                }
            }

            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_OnKeyPress(vcUpdaterXControl1.IvcUpdaterEvents_OnKeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper eventSinkHelper = new vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper();
                int nCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out nCookie);
                eventSinkHelper.m_dwCookie = nCookie;
                eventSinkHelper.m_OnKeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnKeyPress(vcUpdaterXControl1.IvcUpdaterEvents_OnKeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
            // Loop through each IvcUpdaterEvents_SinkHelper to find the one that has a
            // delegate that matches the incoming event handler.
            if (m_aEventSinkHelpers != null)
            {
                int nHelpers = m_aEventSinkHelpers.Count;

                for (int i = 0; i < nHelpers; i++)
                {
                    vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper eventSinkHelper;
                    eventSinkHelper = (vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Same search as remove_OnClick, but on the key-press delegate, so helpers
                    // holding only an OnClick handler are skipped.
                    if (eventSinkHelper.m_OnKeyPressDelegate != null && eventSinkHelper.m_OnKeyPressDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (nHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }

            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public IvcUpdaterEvents_EventProvider(object connectionPointContainer)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. No connection point is looked up until the first handler
            // is added.
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }
        // IDisposable::Dispose method.
        public void Dispose()
        {
            Cleanup();
            // Tells the garbage collector not to finalize this object, since Dispose has already
            // run Cleanup.
            System.GC.SuppressFinalize(this);
        } // Dispose().
    }
}
