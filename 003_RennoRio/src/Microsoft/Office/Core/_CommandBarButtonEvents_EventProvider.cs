/*
 * Connects .NET Click handlers to an Office command bar button's COM connection point, one sink
 * helper per handler. The connection point is looked up lazily on the first add_Click, each
 * handler is advised separately and its sink kept in a list, and remove_Click unadvises the
 * matching sink; removing the last one releases the connection point so the next add starts over.
 * Both methods lock the provider, so adds and removes do not interleave.
 */
using System;

using System.Collections;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Core
{
    sealed class _CommandBarButtonEvents_EventProvider :
        _CommandBarButtonEvents_Event, IDisposable
    {


        /// <summary>
        /// Looks up the connection point for the fixed interface id below and starts an empty sink
        /// list; add_Click calls it only while no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;

            Guid tmpguid = new System.Guid(
                new byte[] { 81, 3, 12, 0, 0, 0, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70 }
             );


            m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out tempConnectionPoint);


            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;


            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }



        public void add_Click(_CommandBarButtonEvents_ClickEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _CommandBarButtonEvents_SinkHelper tmpSinkHelper =
                    new _CommandBarButtonEvents_SinkHelper();
                Int32 cookey = 0;
                // Advise returns the cookie that remove_Click later passes to Unadvise.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookey);
                tmpSinkHelper.m_dwCookie = cookey;


                tmpSinkHelper.m_ClickDelegate = param0;


                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        public void remove_Click(_CommandBarButtonEvents_ClickEventHandler param0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    // Only the first sink whose delegate equals param0 is removed; an unknown
                    // handler, or a call before any add, changes nothing.
                    for (int i = 0; i < cnt; i++)
                    {

                        _CommandBarButtonEvents_SinkHelper tmp =
                            (_CommandBarButtonEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp.m_ClickDelegate != null
                            && tmp.m_ClickDelegate.Equals(param0) == true)
                        {


                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);


                            // cnt is the count before removal, so 1 means the list is now empty,
                            // and the connection point is released and cleared.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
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

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;


        private System.Collections.ArrayList m_aEventSinkHelpers;


        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        public _CommandBarButtonEvents_EventProvider(Object param0)
        {
            m_ConnectionPointContainer =
                (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)param0;
        }


        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        foreach (_CommandBarButtonEvents_SinkHelper tmp in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        }
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }
}
