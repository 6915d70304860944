/*
 * Holds one arterial-stats record as four analysis results and fills them from the CAASNET
 * VentricleArterialStats. The three primitive results go through AnalysisResult's own
 * FromAnalysisResult. The enum-typed result needs the private helper, because its value must be
 * converted between two enum types rather than copied.
 */
using System;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.CAASNET.Ventricular;
using VentricleArterialStatsQA = ZalnoVex.CAASNET.Ventricular.VentricleArterialStats;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Ventricle arterial stats data type and object.
    /// </summary>
    public class VentricleArterialStats
    {
        public AnalysisResult<bool> IsDiseased { get; set; }

        public AnalysisResult<int> Region { get; set; }

        public AnalysisResult<double> Severity { get; set; }

        public AnalysisResult<VentricleArterialStatType> Type { get; set; }

        #region Factory functions

        /// <summary>
        /// Replaces all four properties with new objects instead of updating the existing ones, so
        /// references held elsewhere keep the old values. A null argument throws
        /// NullReferenceException at the first member access.
        /// </summary>
        public void FromVentricleArterialStats(VentricleArterialStatsQA ventricleArterialStats)
        {
            IsDiseased = new AnalysisResult<bool>();
            IsDiseased.FromAnalysisResult(ventricleArterialStats.IsDiseased);
            Region = new AnalysisResult<int>();
            Region.FromAnalysisResult(ventricleArterialStats.Region);
            Severity = new AnalysisResult<double>();
            Severity.FromAnalysisResult(ventricleArterialStats.Severity);
            // Type cannot use FromAnalysisResult like the others, because the source and target
            // value types are different enums.
            Type = FromAnalysisResultOfType(ventricleArterialStats.Type);
        }

        /// <summary>
        /// Copies the metadata fields across as they are, converts Unit through
        /// FromAnalysisResultUnit, and passes Value and EmptyValue through
        /// FromVentricleArterialStatType. An unknown enum value in either therefore becomes None.
        /// </summary>
        private AnalysisResult<VentricleArterialStatType> FromAnalysisResultOfType(ZalnoVex.CAASNET.QA.AnalysisResult<ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType> analysisResultQA)
        {
            return new AnalysisResult<VentricleArterialStatType>
            {
                Id = analysisResultQA.Id,
                IsDerived = analysisResultQA.IsDerived,
                IsEmpty = analysisResultQA.IsEmpty,
                ShortDescription = analysisResultQA.ShortDescription,
                Unit = analysisResultQA.Unit.FromAnalysisResultUnit(),
                Value = analysisResultQA.Value.FromVentricleArterialStatType(),
                EmptyValue = analysisResultQA.EmptyValue.FromVentricleArterialStatType()
            };
        }

        #endregion Factory functions
    }
}
