/*
 * Builds a ventricle analysis report model from a ReportData lookup and a container of image sets,
 * per-view data and calibrations. The constructor copies the flags, composes the formula text, and
 * takes patient data from the first available image set. From that data it computes body surface
 * area and builds orientation results for the lateral (LAO) and frontal (RAO) views. It then reads
 * each numeric result by its id, fetching units for the indexed volumes only when the index
 * exists. The formula text is assembled from coefficients stored under keys made of
 * resultIds.Formula plus an ED or ES suffix.
 */
using System;
using ZalnoVex.AnalysisApplication.ImageSet;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.CAASNET.QA;
using ZalnoVex.CAASNET.Ventricular;
using ZalnoVex.Graph.Data;

namespace ZalnoVex.Xva.Data
{
    public class VentricleAnalysisResult : BaseAnalysisResult
    {
        #region members

        /// <summary>
        /// These suffixes are appended to resultIds.Formula to form the keys of coefficients A, B
        /// and C for end-diastole and end-systole.
        /// </summary>
        protected const string EDA = "EdA";
        protected const string EDB = "EdB";
        protected const string EDC = "EdC";
        protected const string ESA = "EsA";
        protected const string ESB = "EsB";
        protected const string ESC = "EsC";

        /// <summary>
        /// Set from the container before AddFormula runs, because AddFormula reads it.
        /// </summary>
        protected bool m_MonoFormula { get; set; }

        IPatientData m_PatientData;

        #endregion

        #region constructor

        public VentricleAnalysisResult(ReportData data, BaseAnalysisResultIds resultIds, VentricleAnalysisResultContainer container)
        {
            // Patient data come from the first non-null set in this order: frontal ED, frontal ES,
            // lateral ED, lateral ES; the result is null when all four are null.
            var setForPatientData = container.FrontalEdImageSet != null ? container.FrontalEdImageSet :
                container.FrontalEsImageSet != null ? container.FrontalEsImageSet :
                container.LateralEdImageSet != null ? container.LateralEdImageSet : container.LateralEsImageSet;

            m_MonoFormula = container.MonoFormula;
            HasContours = container.HasContours;
            FormulaWarning = container.FormulaWarning;

            // Runs after m_MonoFormula and FormulaWarning are assigned, since it reads both; being
            // virtual, an override runs before any derived constructor body.
            AddFormula(data, resultIds);

            // With no image set, the patient fields, BodySurfaceArea and both orientation results
            // keep their defaults.
            if (setForPatientData != null)
            {
                m_PatientData = setForPatientData.PatientData;
                PatientHeight = setForPatientData.PatientData.Height;
                PatientWeight = setForPatientData.PatientData.Weight;

                double bsa = 0;
                // The coefficients are those of the Du Bois formula for centimetres and kilograms;
                // e.g. height 180 and weight 80 give about 0.007184 × 43.17 × 6.437 ≈ 2.00.
                if (setForPatientData.PatientData.Height > 0 && setForPatientData.PatientData.Weight > 0)
                {
                    bsa = 0.007184 * Math.Pow(setForPatientData.PatientData.Height, 0.725) * Math.Pow(setForPatientData.PatientData.Weight, 0.425);
                }
                // A zero result, including a missing height or weight, becomes null so that no
                // area is reported.
                BodySurfaceArea = bsa.Equals(0) ? new double?() : bsa;

                // Lateral sets feed LaoResult and frontal sets feed RaoResult, each with its own
                // per-phase data and calibration; a view with neither phase stays null.
                if (container.LateralEdImageSet != null || container.LateralEsImageSet != null)
                {
                    LaoResult = new VentricleOrientationResult(container.LateralEdImageSet, container.LateralEsImageSet,
                        container.LateralEdData, container.LateralEsData, container.LateralCalibration);
                }
                if (container.FrontalEdImageSet != null || container.FrontalEsImageSet != null)
                {
                    RaoResult = new VentricleOrientationResult(container.FrontalEdImageSet, container.FrontalEsImageSet,
                        container.FrontalEdData, container.FrontalEsData, container.FrontalCalibration);
                }
            }

            EjectionFraction = this.GetNullableResult<double>(data, resultIds.EjectionFraction);

            EDFrontalArea = this.GetNullableResult<double>(data, resultIds.EdFrontalArea);
            // The area unit comes from the ED frontal area entry, whether or not that value is
            // present.
            AreaUnit = GetUnit(data, resultIds.EdFrontalArea);

            EDVolume = this.GetNullableResult<double>(data, resultIds.EdVolume);
            EDVolumeIndex = this.GetNullableResult<double>(data, resultIds.EdVolumeIndex);
            // Units are read only when the index exists; otherwise the unit property keeps its
            // default.
            if (EDVolumeIndex != null)
            {
                EDVolumeUnit = GetUnit(data, resultIds.EdVolumeIndex);
            }

            ESFrontalArea = this.GetNullableResult<double>(data, resultIds.EsFrontalArea);

            ESVolume = this.GetNullableResult<double>(data, resultIds.EsVolume);
            ESVolumeIndex = this.GetNullableResult<double>(data, resultIds.EsVolumeIndex);
            if (ESVolumeIndex != null)
            {
                ESVolumeUnit = GetUnit(data, resultIds.EsVolumeIndex);
            }

            StrokeVolume = this.GetNullableResult<double>(data, resultIds.StrokeVolume);
            StrokeVolumeIndex = this.GetNullableResult<double>(data, resultIds.StrokeVolumeIndex);
            if (StrokeVolumeIndex != null)
            {
                StrokeVolumeUnit = GetUnit(data, resultIds.StrokeVolumeIndex);
            }

            CardiacOutputIndex = this.GetNullableResult<double>(data, resultIds.CardiacOutputIndex);
            CardiacOutput = this.GetNullableResult<double>(data, resultIds.CardiacOutput);

            CenterlineAnalysisResult = new VentricleCenterlineAnalysisResult(data, resultIds);

            NormalizedGraphData = GetNormalizedGraphData(data, resultIds);
            StandardDeviationGraphData = GetStandardGraphData(data, resultIds);
        }

        #endregion

        #region public methods

        protected virtual void AddFormula(ReportData reportData, BaseAnalysisResultIds analysisResultIds)
        {
            var edFormulaStr = GetFormulaString(reportData, analysisResultIds.Formula + EDA, analysisResultIds.Formula + EDB, analysisResultIds.Formula + EDC);
            var esFormulaStr = GetFormulaString(reportData, analysisResultIds.Formula + ESA, analysisResultIds.Formula + ESB, analysisResultIds.Formula + ESC);

            // This stays the placeholder unless ED coefficients exist; ES coefficients alone
            // produce no formula.
            Formula = Utils.EMPTY_VALUE;

            if (!string.IsNullOrEmpty(edFormulaStr))
            {
                if (m_MonoFormula)
                {
                    // Mono mode shows a single volume line built from the ED coefficients.
                    Formula = string.Format(Language.Properties.Resources.LBL_VOLUME_SHORT + " = {0}",
                        edFormulaStr);
                }
                else
                {
                    // Otherwise the ED line ends in a newline and the ES line is appended only
                    // when ES coefficients exist.
                    Formula = string.Format("{0}{1}",
                        string.IsNullOrEmpty(edFormulaStr) ? string.Empty : string.Format(Language.Properties.Resources.LBL_EDV + " = {0}\n", edFormulaStr),
                        string.IsNullOrEmpty(esFormulaStr) ? string.Empty : string.Format(Language.Properties.Resources.LBL_ESV + " = {0}", esFormulaStr));
                }
            }

            // The incoming warning is kept only when there is a formula to attach it to.
            if (FormulaWarning && !string.IsNullOrEmpty(edFormulaStr))
            {
                FormulaWarning = true;
            }
            else
            {
                FormulaWarning = false;
            }
        }

        /// <summary>
        /// Returns "" unless keys a and b exist and hold values; c is optional and acts as an
        /// exponent. E.g. A=1.2, B=-3.5, C=2 gives "1.2 * " + LBL_VOLUME_CALCULATED + " ^2 - 3.5".
        /// </summary>
        protected string GetFormulaString(ReportData data, string a, string b, string c)
        {
            if (!data.ContainsKey(a) || !data.ContainsKey(b))
            {
                return string.Empty;
            }

            var A = this.GetNullableResult<double>(data, a);
            var B = this.GetNullableResult<double>(data, b);
            var C = this.GetNullableResult<double>(data, c);

            string formula = "";

            if (!A.HasValue || !B.HasValue)
            {
                return string.Empty;
            }

            if (C.HasValue)
            {
                // A and |B| show up to three decimals and C up to two; C equal to 1 drops the
                // exponent, and the sign of B becomes the operator.
                formula = string.Format("{0:0.###} * " + Language.Properties.Resources.LBL_VOLUME_CALCULATED + " {3} {1} {2:0.###}",
                    A.Value,
                    B < 0 ? "-" : "+",
                    Math.Abs(B.Value),
                    C.Value == 1 ? string.Empty : string.Format("^{0}", C.Value.ToString("0.##")));
            }
            else
            {
                formula = string.Format("{0:0.###} * " + Language.Properties.Resources.LBL_VOLUME_CALCULATED + " {1} {2:0.###}",
                    A.Value,
                    B < 0 ? "-" : "+",
                    Math.Abs(B.Value));
            }

            return formula;
        }

        public GraphData GetNormalizedGraphData(ReportData reportData, BaseAnalysisResultIds resultIds)
        {
            return new GraphData();
        }

        private GraphData GetStandardGraphData(ReportData reportData, BaseAnalysisResultIds resultIds)
        {
            return new GraphData();
        }

        #endregion

        #region public properties

        public bool HasContours { get; set; }

        public double PatientWeight { get; set; }

        public double PatientHeight { get; set; }

        public string PatientAge
        {
            // Empty when no image set supplied patient data.
            get { return m_PatientData?.AgeAsString ?? string.Empty; }
        }

        public double? BodySurfaceArea { get; set; }

        public double? EjectionFraction { get; set; }

        public double? EDVolume { get; set; }
        public double? EDVolumeIndex { get; set; }

        public AnalysisResultUnit EDVolumeUnit { get; set; }
        public AnalysisResultUnit AreaUnit { get; set; }

        public double? EDFrontalArea { get; set; }

        public double? ESVolume { get; set; }
        public double? ESVolumeIndex { get; set; }

        public AnalysisResultUnit ESVolumeUnit { get; set; }

        public double? ESFrontalArea { get; set; }

        public double? StrokeVolume { get; set; }
        public double? StrokeVolumeIndex { get; set; }

        public AnalysisResultUnit StrokeVolumeUnit { get; set; }

        public double? CardiacOutput { get; set; }
        public double? CardiacOutputIndex { get; set; }

        public string Formula { get; set; }
        public bool FormulaWarning { get; set; }

        public VentricleOrientationResult LaoResult { get; set; }
        public VentricleOrientationResult RaoResult { get; set; }

        public VentricleCenterlineAnalysisResult CenterlineAnalysisResult { get; private set; }

        public GraphData NormalizedGraphData { get; private set; }
        public GraphData StandardDeviationGraphData { get; private set; }
        #endregion
    }
}
