// Part of the stand-in for the chart control library: namespaces the code names in using lines only.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CustomChartTypeHelper")]

namespace Dundas.Charting { internal class NamespacePlaceholder { } }
namespace Dundas.Charting.WinControl.Utilities { internal class NamespacePlaceholder { } }
namespace Dundas.Charting.WinControl.Formulas { internal class NamespacePlaceholder { } }
namespace Dundas.Charting.WinControl.Data { internal class NamespacePlaceholder { } }
namespace Dundas.Charting.WinControl.ChartingComponents { internal class NamespacePlaceholder { } }
