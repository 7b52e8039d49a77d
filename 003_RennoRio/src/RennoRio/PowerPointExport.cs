/*
 * An empty class whose only member is a parameterless constructor with no body.
 */
using Dundas.Charting.WinControl;

namespace RennoRio
{
    class PowerPointExport
    {
        public PowerPointExport()
        {

        }
    }
}
