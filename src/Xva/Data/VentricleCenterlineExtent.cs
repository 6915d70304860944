/*
 * Holds one centerline extent as seven analysis results and fills them from the CAASNET
 * VentricleCenterlineExtent. The fill method builds a fresh AnalysisResult for each property and
 * lets FromAnalysisResult copy the matching source field into it. The class is also the element
 * type of the kinese-result lists in VentricleKineseResults.
 */
using ZalnoVex.AnalysisModules.Common;
using VentricleCenterlineExtentQA = ZalnoVex.CAASNET.Ventricular.VentricleCenterlineExtent;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Ventricle centerline extent data type and object.
    /// </summary>
    public class VentricleCenterlineExtent
    {
        public AnalysisResult<int> End { get; set; }

        public AnalysisResult<double> EndPosition { get; set; }

        public AnalysisResult<int> Length { get; set; }

        public AnalysisResult<double> Severity { get; set; }

        public AnalysisResult<int> Start { get; set; }

        public AnalysisResult<double> StartPosition { get; set; }

        public AnalysisResult<double> Threshold { get; set; }

        #region Factory functions

        /// <summary>
        /// Every property is replaced by a new instance, so calling this again discards the earlier
        /// results rather than merging into them. A null source throws at the first member access.
        /// </summary>
        public void FromVentricleCenterlineExtent(VentricleCenterlineExtentQA ventricleCenterlineExtent)
        {
            End = new AnalysisResult<int>();
            End.FromAnalysisResult(ventricleCenterlineExtent.End);
            EndPosition = new AnalysisResult<double>();
            EndPosition.FromAnalysisResult(ventricleCenterlineExtent.EndPosition);
            Length = new AnalysisResult<int>();
            Length.FromAnalysisResult(ventricleCenterlineExtent.Length);
            Severity = new AnalysisResult<double>();
            Severity.FromAnalysisResult(ventricleCenterlineExtent.Severity);
            Start = new AnalysisResult<int>();
            Start.FromAnalysisResult(ventricleCenterlineExtent.Start);
            StartPosition = new AnalysisResult<double>();
            StartPosition.FromAnalysisResult(ventricleCenterlineExtent.StartPosition);
            Threshold = new AnalysisResult<double>();
            Threshold.FromAnalysisResult(ventricleCenterlineExtent.Threshold);
        }

        #endregion Factory functions
    }
}
