/*
 * Receives Click calls from an Office command bar button and forwards them to one stored delegate;
 * m_dwCookie keeps the advise cookie used later to disconnect it.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ClassInterface(ClassInterfaceType.None),
    TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _CommandBarButtonEvents_SinkHelper :
        _CommandBarButtonEvents
    {
        public _CommandBarButtonEvents_ClickEventHandler m_ClickDelegate;

        public System.Int32 m_dwCookie;

        public void Click(Microsoft.Office.Core.CommandBarButton param0, ref System.Boolean param1)
        {
            // Without a delegate the click is ignored.
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate(param0, ref param1);
                return;
            }
        }




        internal _CommandBarButtonEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ClickDelegate = null;
        }

    }
}
