/*
 * Gathers a ventricle kinese analysis: an abnormality list, three centerline-extent lists, an
 * arterial-stats list and a region result. The fill method hands each list to a Utils conversion
 * helper and builds Region the same way the data classes build their scalar results.
 */
using ZalnoVex.AnalysisModules.Common;
using VentricleKineseResultsQA = ZalnoVex.CAASNET.Ventricular.VentricleKineseResults;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Ventricle kinese results data type and object.
    /// </summary>
    public class VentricleKineseResults
    {
        public AnalysisResultList<AnalysisResult<double>> Abnormality { get; set; }

        public AnalysisResultList<VentricleCenterlineExtent> AKinese { get; set; }

        public AnalysisResultList<VentricleArterialStats> ArterialStats { get; set; }

        public AnalysisResultList<VentricleCenterlineExtent> Hyperkinese { get; set; }

        public AnalysisResultList<VentricleCenterlineExtent> Hypokinese { get; set; }

        public AnalysisResult<int> Region { get; set; }

        #region Factory functions

        public void FromVentricleKineseResults(VentricleKineseResultsQA ventricleKineseResults)
        {
            // Abnormality names its Utils class in full while the other list conversions call
            // Utils without a namespace. The three centerline-extent lists (AKinese, Hyperkinese,
            // Hypokinese) share one helper.
            Abnormality = ZalnoVex.AnalysisModules.Common.Utils.FromAnalysisResultListOfDouble(ventricleKineseResults.Abnormality);
            AKinese = Utils.FromAnalysisResultListOfCenterLineExtent(ventricleKineseResults.AKinese);
            ArterialStats = Utils.FromAnalysisResultListOfVentricleArterialStats(ventricleKineseResults.ArterialStats);
            Hyperkinese = Utils.FromAnalysisResultListOfCenterLineExtent(ventricleKineseResults.Hyperkinese);
            Hypokinese = Utils.FromAnalysisResultListOfCenterLineExtent(ventricleKineseResults.Hypokinese);
            // Region is replaced by a fresh AnalysisResult filled from the source, as in the other
            // data classes. A null source would already have thrown at the first line.
            Region = new AnalysisResult<int>();
            Region.FromAnalysisResult(ventricleKineseResults.Region);
        }

        #endregion Factory functions
    }
}
