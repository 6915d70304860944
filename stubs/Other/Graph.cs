// Stand-in for the maker's Graph assembly (ZalnoVex.Graph.Data, ZalnoVex.Graph.Settings), which can't be had:
// the graph control is a renderer and isn't rebuilt; these plain types let the library's code run.
namespace ZalnoVex.Graph.Data
{
    /// <summary>
    /// The data of a graph.
    /// </summary>
    public class GraphData
    {
    }
}

namespace ZalnoVex.Graph.Settings
{
    /// <summary>
    /// The settings of a graph control.
    /// </summary>
    public class GraphControlSettings
    {
    }
}
