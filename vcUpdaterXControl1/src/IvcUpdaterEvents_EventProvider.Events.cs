namespace vcUpdaterXControl1
{
    using System.Threading;
    using System.Runtime.InteropServices;

    internal sealed partial class IvcUpdaterEvents_EventProvider
    {
        event vcUpdaterXControl1.IvcUpdaterEvents_OnClickEventHandler vcUpdaterXControl1.IvcUpdaterEvents_Event.OnClick
        {
            add { add_OnClick(value); }
            remove { remove_OnClick(value); }
        }

        event vcUpdaterXControl1.IvcUpdaterEvents_OnKeyPressEventHandler vcUpdaterXControl1.IvcUpdaterEvents_Event.OnKeyPress
        {
            add { add_OnKeyPress(value); }
            remove { remove_OnKeyPress(value); }
        }

        // Unadvises every sink still advised and releases the connection point, under the same
        // lock as add and remove.
        private void Cleanup()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (vcUpdaterXControl1.IvcUpdaterEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        ~IvcUpdaterEvents_EventProvider()
        {
            // At shutdown the connection point's wrapper may be finalized already, and using it
            // would abort the process.
            if (!System.Environment.HasShutdownStarted)
            {
                Cleanup();
            }
        }
    }
}
