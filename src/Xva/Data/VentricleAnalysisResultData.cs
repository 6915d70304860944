/*
 * Turns report data into typed result objects. BaseAnalysisResult supplies lookups that return a
 * default value, the unit NONE, or null when a key is missing. The classes here build their keys
 * from a BaseAnalysisResultIds instance, often by appending a predicate, a number or a fixed
 * phrase. LeftVentricleAnalysisResult adds long-axis, wall and mass values and builds the regional
 * and Slager segment results, while CenterlineExtentResult and TerritorialCenterlineAnalysisResult
 * combine several lookups into one object. Values are read in the constructors and then kept.
 */
using System;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.CAASNET.QA;
using ZalnoVex.CAASNET.Ventricular;
using ZalnoVex.Language.Properties;

namespace ZalnoVex.Xva.Data
{
    public abstract class BaseAnalysisResult
    {
        /// <summary>
        /// A missing key yields default(T): 0 for numbers, the zero value for enums and null for
        /// reference types such as result lists. Callers therefore cannot tell a missing number
        /// from a stored zero.
        /// </summary>
        protected T GetResult<T>(ReportData reportData, string key)
        {
            return (reportData.ContainsKey(key) ? reportData[key].GetValue<T>() : default(T));
        }

        protected AnalysisResultUnit GetUnit(ReportData data, string key)
        {
            return data.ContainsKey(key) ? data[key].Unit.FromAnalysisResultUnit() : AnalysisResultUnit.NONE;
        }

        /// <summary>
        /// Unlike GetResult, this keeps absence apart from zero: a missing key and an entry flagged
        /// IsEmpty both give null, and only a filled entry is converted.
        /// </summary>
        protected T? GetNullableResult<T>(ReportData reportData, string key) where T : struct
        {
            if (reportData.ContainsKey(key))
            {
                return reportData[key].IsEmpty ? (T?)null : reportData[key].GetValue<T>();
            }
            return null;
        }
    }

    public class CenterlineExtentResult
    {
        /// <summary>
        /// Builds the three ranges from the id set's extent prefixes plus the same predicate. For
        /// the LVA id set and predicate p, Hyperkinectic.Start is read from "XALVA-FR-015-07-" + p
        /// + "start chord number".
        /// </summary>
        internal CenterlineExtentResult(ReportData data, BaseAnalysisResultIds resultIds, string predicate)
        {
            Hyperkinectic = new CenterlineRangeAnalysisResult(data, resultIds.CenterlineExtentHyperkinectic + predicate);
            Hypokinectic = new CenterlineRangeAnalysisResult(data, resultIds.CenterlineExtentHypokinectic + predicate);
            Akinectic = new CenterlineRangeAnalysisResult(data, resultIds.CenterlineExtentAkinectic + predicate);
        }

        public CenterlineRangeAnalysisResult Hyperkinectic { get; private set; }

        public CenterlineRangeAnalysisResult Hypokinectic { get; private set; }
        
        public CenterlineRangeAnalysisResult Akinectic { get; private set; }
    }

    public class CenterlineRangeAnalysisResult : BaseAnalysisResult
    {
        private const string LENGTH = "chord length";
        private const string START = "start chord number";
        private const string END = "end chord number";

        /// <summary>
        /// Reads each value as int and widens it to double. A missing key leaves that value at 0,
        /// which looks the same as a range at chord 0.
        /// </summary>
        public CenterlineRangeAnalysisResult(ReportData data, string predicate)
        {
            Start = GetResult<int>(data, predicate + START);
            End = GetResult<int>(data, predicate + END);
            Length = GetResult<int>(data, predicate + LENGTH);
        }

        public double Start { get; private set; }

        public double End { get; private set; }

        public double Length { get; private set; }
    }

    public class TerritorialCenterlineAnalysisResult : BaseAnalysisResult
    {
        /// <summary>
        /// Reads a pair of territory entries numbered start and start + 1. The parentheses make the
        /// addition happen before concatenation, so start 3 reads keys ending in predicate + "3"
        /// and predicate + "4", not "31". Missing type keys fall back to the enum's zero value
        /// before conversion, and missing severities fall back to 0.
        /// </summary>
        internal TerritorialCenterlineAnalysisResult(ReportData data, BaseAnalysisResultIds resultIds, string predicate, int start)
        {
            var type = GetResult<CAASNET.Ventricular.VentricleArterialStatType>(data, resultIds.TerritorialType + predicate + start);
            var oppType = GetResult<CAASNET.Ventricular.VentricleArterialStatType>(data, resultIds.TerritorialType + predicate + (start + 1));
            Type = type.FromVentricleArterialStatType();
            OppType = oppType.FromVentricleArterialStatType();
            TypeSeverity = GetResult<double>(data, resultIds.TerritorialTypeSeverity + predicate + start);
            OppTypeSeverity = GetResult<double>(data, resultIds.TerritorialTypeSeverity + predicate + (start + 1));
        }

        public VentricleArterialStatType Type { get; private set; }

        public double TypeSeverity { get; private set; }

        public VentricleArterialStatType OppType { get; private set; }

        public double OppTypeSeverity { get; private set; }
    }

    public class LeftVentricleAnalysisResult : VentricleAnalysisResult
    {
        public LeftVentricleAnalysisResult(ReportData data, BaseAnalysisResultIds resultIds, VentricleAnalysisResultContainer container) : base(data, resultIds, container)
        {
            FillResults(data, resultIds);
        }

        /// <summary>
        /// Runs after the base constructor has finished. Long-axis and wall values use
        /// GetNullableResult, so each one is null rather than 0 when the report has no entry for
        /// it.
        /// </summary>
        private void FillResults(ReportData data, BaseAnalysisResultIds resultIds)
        {
            RegionalAnalysisResult = new RegionalAnalysisResult(data, resultIds);
            SlagerAnalysisResult = new SlagerAnalysisResult(data, resultIds);
            EDLongAxisLength = GetNullableResult<double>(data, resultIds.EDLongAxis);
            ESLongAxisLength = GetNullableResult<double>(data, resultIds.ESLongAxis);
            WallThickness = GetNullableResult<double>(data, resultIds.WallThickness);
            WallMass = GetNullableResult<double>(data, resultIds.WallMass);
            WallStress = GetNullableResult<double>(data, resultIds.WallStress);
            WallVolumne = this.GetNullableResult<double>(data, resultIds.WallVolume);
            var formulaFactor = this.GetNullableResult<double>(data, resultIds.MassFormulaFactor);
            var formulaConstant = this.GetNullableResult<double>(data, resultIds.MassFormulaConstant);
            if (formulaFactor != null)
            {
                // The first placeholder's format is "##.## * ", so the factor prints with up to
                // two decimals and no leading zero, followed by a literal multiplication sign, and
                // a missing constant prints as 0. For example, factor 1.25 with no constant gives
                // LBL_M + " = 1.25 * " + LBL_MASS_CALCULATED + " + 0", and factor 0.5 prints as
                // ".5".
                MassRegresionFormula = string.Format(Resources.LBL_M + " = {0:##.## * }" + Resources.LBL_MASS_CALCULATED + " + {1:#0.##}", formulaFactor, formulaConstant ?? 0);
            }
            else
            {
                MassRegresionFormula = Utils.EMPTY_VALUE;
            }
        }

        /// <summary>
        /// Starts from the empty placeholder and replaces it only when the needed parts exist. A
        /// mono formula shows only the end-diastolic part, as a volume formula. Otherwise both the
        /// end-diastolic and end-systolic parts must be non-empty, and they are shown on two lines
        /// separated by a newline.
        /// </summary>
        protected override void AddFormula(ReportData reportData, BaseAnalysisResultIds analysisResultIds)
        {
            var edFormulaA = GetFormulaString(reportData, analysisResultIds.Formula + EDA, analysisResultIds.Formula + EDB, analysisResultIds.Formula + EDC);
            var esFormulaA = GetFormulaString(reportData, analysisResultIds.Formula + ESA, analysisResultIds.Formula + ESB, analysisResultIds.Formula + ESC);

            Formula = Utils.EMPTY_VALUE;
            if (m_MonoFormula)
            {
                if (!string.IsNullOrEmpty(edFormulaA))
                {
                    Formula = string.Format(Resources.LBL_VOLUME_SHORT + " = {0}", edFormulaA);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(edFormulaA) && !string.IsNullOrEmpty(esFormulaA))
                {
                    Formula = string.Format("{0}{1}",
                        string.IsNullOrEmpty(edFormulaA) ? string.Empty : string.Format(Resources.LBL_EDV + " = {0}\n", edFormulaA),
                        string.IsNullOrEmpty(esFormulaA) ? string.Empty : string.Format(Resources.LBL_ESV + " = {0}", esFormulaA));
                }
            }
        }

        public double? EDLongAxisLength { get; private set; }

        public double? ESLongAxisLength { get; private set; }
        
        public double? WallThickness { get; set; }
        
        public double? WallVolumne { get; private set; }

        public double? WallMass { get; private set; }

        public double? WallStress { get; private set; }

        public RegionalAnalysisResult RegionalAnalysisResult { get; private set; }

        public SlagerAnalysisResult SlagerAnalysisResult { get; private set; }

        public string MassRegresionFormula { get; set; }

    }

    public class RegionalAnalysisResult : BaseAnalysisResult
    {
        public RegionalAnalysisResult(ReportData data, BaseAnalysisResultIds resultIds)
        {
            // The list is used only when it has exactly five entries, mapped in order from
            // antero-basal to postero-basal. A missing key yields null, and any other length
            // leaves all five segments at 0.
            var resultList = this.GetResult<CAASNET.QA.AnalysisResultList<double>>(data, resultIds.RegionalMotion);

            if (resultList != null && resultList.Count == 5)
            {
                AnteroBasal = resultList[0];
                AnteroLateral = resultList[1];
                Apical = resultList[2];
                Diaphragmatic = resultList[3];
                PosteroBasal = resultList[4];
            }
        }

        public double AnteroBasal { get; set; }

        public double AnteroLateral { get; set; }

        public double Apical { get; set; }

        public double Diaphragmatic { get; set; }

        public double PosteroBasal { get; set; }
    }

    public class SlagerAnalysisResult : BaseAnalysisResult
    {
        public SlagerAnalysisResult(ReportData data, BaseAnalysisResultIds resultIds)
        {
            // Only the first two anterior values are used, even though the list must have three
            // entries.
            var resultList = this.GetResult<CAASNET.QA.AnalysisResultList<double>>(data, resultIds.SlagerAnteriorMarker);

            if (resultList != null && resultList.Count == 3)
            {
                AnteroBasal = resultList[0];
                AnteroLateral = resultList[1];
            }

            // The posterior list is checked on its own and read in reverse: index 0 is
            // postero-basal, 1 is diaphragmatic and 2 is apical. If only one of the two lists
            // qualifies, the other list's segments stay 0.
            resultList = this.GetResult<CAASNET.QA.AnalysisResultList<double>>(data, resultIds.SlagerPosteriorMarker);

            if (resultList != null && resultList.Count == 3)
            {
                Apical = resultList[2];
                Diaphragmatic = resultList[1];
                PosteroBasal = resultList[0];
            }
        }

        public double AnteroBasal { get; set; }

        public double AnteroLateral { get; set; }

        public double Apical { get; set; }

        public double Diaphragmatic { get; set; }

        public double PosteroBasal { get; set; }
    }
}
