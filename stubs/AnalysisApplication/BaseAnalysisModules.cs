// Stand-in for the host application's module base (ZalnoVex.AnalysisApplication.BaseAnalysisModules), which can't be had.
using System;

namespace ZalnoVex.AnalysisApplication.BaseAnalysisModules
{
    /// <summary>
    /// The arguments of a module's request to the application.
    /// </summary>
    public class AnalysisApplicationModuleEventArgs : EventArgs
    {
    }
}
