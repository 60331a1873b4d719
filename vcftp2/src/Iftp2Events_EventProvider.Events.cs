namespace vcftp2
{

    internal sealed partial class Iftp2Events_EventProvider
    {
        event Iftp2Events_OnRequestDoneEventHandler Iftp2Events_Event.OnRequestDone
        {
            add { add_OnRequestDone(value); }
            remove { remove_OnRequestDone(value); }
        }

        event Iftp2Events_OnMsgEventHandler Iftp2Events_Event.OnMsg
        {
            add { add_OnMsg(value); }
            remove { remove_OnMsg(value); }
        }

        event Iftp2Events_OnProgressEventHandler Iftp2Events_Event.OnProgress
        {
            add { add_OnProgress(value); }
            remove { remove_OnProgress(value); }
        }

        /// <summary>
        /// Unadvises every sink still advised and releases the connection point, under the same lock
        /// as add and remove; the next add connects again through Init.
        /// </summary>
        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (Iftp2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        ~Iftp2Events_EventProvider()
        {
            // At shutdown the connection point's wrapper may be finalized already, and using it
            // would abort the process.
            if (!System.Environment.HasShutdownStarted)
            {
                Cleanup();
            }
        }
    } // EventProvider

} // vcftp2
