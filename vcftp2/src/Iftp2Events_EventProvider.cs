/*
 * Connects managed event handlers to the component's Iftp2Events connection point. The provider is
 * built around the component's connection point container. The first add of any handler looks up
 * the connection point through Init and starts the helper list. Each add advises a new
 * Iftp2Events_SinkHelper that carries just that one delegate and keeps it with its cookie, and
 * each remove unadvises the first matching helper. Removing the last helper releases the
 * connection point and drops the list, so a later add starts over through Init. Adds and removes
 * lock on the provider itself, which guards the list and the connection point together.
 */
namespace vcftp2
{

    internal sealed partial class Iftp2Events_EventProvider : Iftp2Events_Event, System.IDisposable
    {
        /// <summary>
        /// Finds the connection point for the Iftp2Events interface ID and starts an empty helper
        /// list; the add methods only call it while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
            // FindConnectionPoint takes the interface ID by reference, so the GUID has to sit in a
            // local variable.
            System.Guid guid = typeof(Iftp2Events).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnRequestDone(Iftp2Events_OnRequestDoneEventHandler handler)
        {
            // Locking on the provider keeps a concurrent add or remove from seeing the connection
            // point and list half set up or half torn down.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before the first add and again after the last handler was removed, so the
                // connection is set up lazily and can be set up again later.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                Iftp2Events_SinkHelper sinkHelper = new Iftp2Events_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the component as a sink and returns the cookie that
                // Unadvise needs later; if Advise throws, the helper never reaches the list.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this one delegate is set, so each helper forwards a single handler of a
                // single event.
                sinkHelper.m_OnRequestDoneDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnRequestDone(Iftp2Events_OnRequestDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when no handler was ever added or the last one was removed, and then
                // removing does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // cnt counts the helpers of all three events, not just this one, so the
                    // connection stays open while any event still has a handler.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        Iftp2Events_SinkHelper sinkHelper = (Iftp2Events_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so an equal delegate finds
                        // its helper; if the same handler was added twice, only the first helper
                        // found is removed.
                        if ((sinkHelper.m_OnRequestDoneDelegate != null) && (sinkHelper.m_OnRequestDoneDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // cnt was read before RemoveAt, so 1 means the list is now empty; with
                            // two handlers added, the first removal sees cnt 2 and keeps the
                            // connection, and the second sees cnt 1 and releases it.
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving at once matters, because RemoveAt shifted the later items
                            // down and cnt is now stale, so continuing would skip an item or index
                            // past the end.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnRequestDone but fills m_OnMsgDelegate, so this helper ignores the
        /// other two events.
        /// </summary>
        public void add_OnMsg(Iftp2Events_OnMsgEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                Iftp2Events_SinkHelper sinkHelper = new Iftp2Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMsgDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_OnRequestDone, matched on m_OnMsgDelegate only.
        /// </summary>
        public void remove_OnMsg(Iftp2Events_OnMsgEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        Iftp2Events_SinkHelper sinkHelper = (Iftp2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnMsgDelegate != null) && (sinkHelper.m_OnMsgDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnRequestDone but fills m_OnProgressDelegate.
        /// </summary>
        public void add_OnProgress(Iftp2Events_OnProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                Iftp2Events_SinkHelper sinkHelper = new Iftp2Events_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_OnRequestDone, matched on m_OnProgressDelegate only.
        /// </summary>
        public void remove_OnProgress(Iftp2Events_OnProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        Iftp2Events_SinkHelper sinkHelper = (Iftp2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnProgressDelegate != null) && (sinkHelper.m_OnProgressDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; the cast throws InvalidCastException if the object lacks
        /// IConnectionPointContainer, and no connection point is touched until the first add.
        /// </summary>
        public Iftp2Events_EventProvider(System.Object cont)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)cont;
        }

        public void Dispose()
        {
            Cleanup();
            // SuppressFinalize runs after Cleanup, so if Cleanup throws, the object stays
            // registered for finalization.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// One helper per added handler, in the order they were added; removals search it from the
        /// front.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and reset to null after the last removal, and the add methods test it for
        /// null to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Kept for the provider's whole lifetime so Init can run again after the connection point
        /// has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    } // EventProvider

} // vcftp2
