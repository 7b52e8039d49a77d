// Stand-in for the third-party skinned-window container control: a plain panel that holds the
// main window's controls; DragSleep (milliseconds between drag repaints) is kept as given.
using System.Windows.Forms;

namespace AlphaFormTransformer
{
    public class AlphaFormTransformer : Panel
    {
        public uint DragSleep { get; set; }
    }
}
