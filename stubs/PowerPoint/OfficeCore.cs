// Stand-in for the few Office core interop types that the editor names: MsoTriState and the
// command bar button event interfaces that its two Microsoft/Office/Core files build on.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public interface CommandBarButton
    {
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public interface _CommandBarButtonEvents
    {
        void Click(CommandBarButton Ctrl, ref bool CancelDefault);
    }

    public interface _CommandBarButtonEvents_Event
    {
    }
}
