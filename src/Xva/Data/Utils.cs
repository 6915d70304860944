namespace ZalnoVex.Xva.Data
{
    using System;
    using System.Linq;
    using ZalnoVex.AnalysisApplication.Common;
    using ZalnoVex.AnalysisModules.Common;
    using ZalnoVex.Common;
    using ZalnoVex.Language.Properties;

    /// <summary>
    /// Provides various static functionality.
    /// </summary>
    public class Utils : ZalnoVex.AnalysisModules.Common.Utils
    {
        #region Constants

        /// <summary>
        /// Placeholder shown for a missing value. TranslateCalibrationObjectType maps it back to
        /// "".
        /// </summary>
        public const string EMPTY_VALUE = "-";
        #endregion Constants

        #region Fields

        private static VentricleSettings m_VentricleSettings;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Created lazily on first access. The check is not synchronized, so concurrent first reads
        /// may each construct an instance.
        /// </summary>
        public static VentricleSettings VentricleSettings
        {
            get
            {
                if (m_VentricleSettings == null)
                {
                    ReadVentricleSettings();
                }

                return m_VentricleSettings;
            }
        }
        #endregion Properties

        #region Private methods
        private static void ReadVentricleSettings()
        {
            m_VentricleSettings = new VentricleSettings();
        }
        #endregion Private methods

        #region Casting to Xva analysis related types
        /// <summary>
        /// Casting an analysis result (of type <see cref="VentricleDetectionType"/>) that was retrieved from
        /// the CAASNET.Ventricular analysis interface to an analysis result that conforms to the Xva interface.
        /// </summary>
        /// <param name="analysisResultQA">
        /// The analysis result to cast.
        /// </param>
        /// <returns>
        /// The casted analysis result.
        /// </returns>
        public static AnalysisModules.Common.AnalysisResult<VentricleDetectionType> FromAnalysisResultOfDetectionType(CAASNET.QA.AnalysisResult<CAASNET.Ventricular.VentricleDetectionType> analysisResultQA)
        {
            // Scalar fields are assigned directly; Unit, Value and EmptyValue go through their
            // conversion extensions.
            AnalysisModules.Common.AnalysisResult<VentricleDetectionType> analysisResultXva = new AnalysisModules.Common.AnalysisResult<VentricleDetectionType>()
            {
                Id = analysisResultQA.Id,
                IsDerived = analysisResultQA.IsDerived,
                IsEmpty = analysisResultQA.IsEmpty,
                ShortDescription = analysisResultQA.ShortDescription,
                Unit = analysisResultQA.Unit.FromAnalysisResultUnit(),
                Value = analysisResultQA.Value.FromVentricleDetectionType(),
                EmptyValue = analysisResultQA.EmptyValue.FromVentricleDetectionType()
            };

            return analysisResultXva;
        }

        /// <summary>
        /// Casting an analysis result (list of type <see cref="VentricleCenterlineExtent"/>) that was retrieved from
        /// the CAASNET.Ventricular analysis interface to an analysis result that conforms to the Xva interface.
        /// </summary>
        /// <param name="analysisResultListQA">
        /// The analysis result to cast.
        /// </param>
        /// <returns>
        /// The casted analysis result.
        /// </returns>
        public static AnalysisModules.Common.AnalysisResultList<VentricleCenterlineExtent> FromAnalysisResultListOfCenterLineExtent(CAASNET.QA.AnalysisResultList<CAASNET.Ventricular.VentricleCenterlineExtent> analysisResultListQA)
        {
            // Builds a new list element by element in source order; an empty input yields an empty
            // list.
            AnalysisModules.Common.AnalysisResultList<VentricleCenterlineExtent> analysisResultListXva = new AnalysisModules.Common.AnalysisResultList<VentricleCenterlineExtent>();

            foreach (CAASNET.Ventricular.VentricleCenterlineExtent extent in analysisResultListQA)
            {
                Xva.Data.VentricleCenterlineExtent xvaExtent = new VentricleCenterlineExtent();

                // Called on the fresh instance before it is added; its return value is not used.
                xvaExtent.FromVentricleCenterlineExtent(extent);
                analysisResultListXva.Add(xvaExtent);
            }

            return analysisResultListXva;
        }

        /// <summary>
        /// Casting an analysis result (list of type <see cref="VentricleArterialStats"/>) that was retrieved from
        /// the CAASNET.Ventricular analysis interface to an analysis result that conforms to the Xva interface.
        /// </summary>
        /// <param name="analysisResultListQA">
        /// The analysis result to cast.
        /// </param>
        /// <returns>
        /// The casted analysis result.
        /// </returns>
        public static AnalysisModules.Common.AnalysisResultList<VentricleArterialStats> FromAnalysisResultListOfVentricleArterialStats(CAASNET.QA.AnalysisResultList<CAASNET.Ventricular.VentricleArterialStats> analysisResultListQA)
        {
            AnalysisModules.Common.AnalysisResultList<VentricleArterialStats> analysisResultListXva = new AnalysisModules.Common.AnalysisResultList<VentricleArterialStats>();

            foreach (CAASNET.Ventricular.VentricleArterialStats arterialStats in analysisResultListQA)
            {
                // Each source item becomes a new Xva instance, so the result holds no CAASNET
                // elements.
                Xva.Data.VentricleArterialStats xvaExtent = new VentricleArterialStats();

                xvaExtent.FromVentricleArterialStats(arterialStats);
                analysisResultListXva.Add(xvaExtent);
            }

            return analysisResultListXva;
        }

        /// <summary>
        /// Casting an analysis result (list of type <see cref="VentricleCenterlineWallMotionRangeIndication"/>) that was retrieved from
        /// the CAASNET.Ventricular analysis interface to an analysis result that conforms to the Xva interface.
        /// </summary>
        /// <param name="analysisResultQA">
        /// The analysis result to cast.
        /// </param>
        /// <returns>
        /// The casted analysis result.
        /// </returns>
        public static AnalysisModules.Common.AnalysisResult<AnalysisModules.Common.AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>> FromAnalysisResultOfRangeIndication(CAASNET.QA.AnalysisResult<CAASNET.QA.AnalysisResultList<CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication>> analysisResultQA)
        {
            AnalysisModules.Common.AnalysisResult<AnalysisModules.Common.AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>> analysisResultXva = new AnalysisModules.Common.AnalysisResult<AnalysisModules.Common.AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>>();

            analysisResultXva.Id = analysisResultQA.Id;
            analysisResultXva.IsDerived = analysisResultQA.IsDerived;
            analysisResultXva.IsEmpty = analysisResultQA.IsEmpty;
            analysisResultXva.ShortDescription = analysisResultQA.ShortDescription;
            analysisResultXva.Unit = analysisResultQA.Unit.FromAnalysisResultUnit();
            analysisResultXva.Value = new AnalysisModules.Common.AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>();
            analysisResultXva.Value.Clear();
            // Value and EmptyValue are each rebuilt as new lists of converted items. A null Value
            // or EmptyValue on the input throws in these loops.
            foreach (CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication indication in analysisResultQA.Value)
            {
                analysisResultXva.Value.Add(indication.FromVentricleCenterlineWallMotionRangeIndication());
            }

            analysisResultXva.EmptyValue = new AnalysisModules.Common.AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>();
            analysisResultXva.EmptyValue.Clear();
            foreach (CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication indication in analysisResultQA.EmptyValue)
            {
                analysisResultXva.EmptyValue.Add(indication.FromVentricleCenterlineWallMotionRangeIndication());
            }

            return analysisResultXva;
        }

        /// <summary>
        /// Casting an analysis result (list of type <see cref="RegionalWallMotionClassification"/>) that was retrieved from
        /// the CAASNET.Ventricular analysis interface to an analysis result that conforms to the Xva interface.
        /// </summary>
        /// <param name="analysisResultQA">
        /// The analysis result to cast.
        /// </param>
        /// <returns>
        /// The casted analysis result.
        /// </returns>
        public static AnalysisModules.Common.AnalysisResult<AnalysisModules.Common.AnalysisResultList<RegionalWallMotionClassification>> FromAnalysisResultOfRegionalWallMotionClassification(CAASNET.QA.AnalysisResult<CAASNET.QA.AnalysisResultList<CAASNET.Ventricular.RegionalWallMotionClassification>> analysisResultQA)
        {
            AnalysisModules.Common.AnalysisResult<AnalysisModules.Common.AnalysisResultList<RegionalWallMotionClassification>> analysisResultXva = new AnalysisModules.Common.AnalysisResult<AnalysisModules.Common.AnalysisResultList<RegionalWallMotionClassification>>();

            analysisResultXva.Id = analysisResultQA.Id;
            analysisResultXva.IsDerived = analysisResultQA.IsDerived;
            analysisResultXva.IsEmpty = analysisResultQA.IsEmpty;
            analysisResultXva.ShortDescription = analysisResultQA.ShortDescription;
            analysisResultXva.Unit = analysisResultQA.Unit.FromAnalysisResultUnit();
            analysisResultXva.Value = new AnalysisModules.Common.AnalysisResultList<RegionalWallMotionClassification>();
            analysisResultXva.Value.Clear();
            // Same conversion pattern as the range-indication result: Value and EmptyValue become
            // new lists of converted items.
            foreach (CAASNET.Ventricular.RegionalWallMotionClassification classification in analysisResultQA.Value)
            {
                analysisResultXva.Value.Add(classification.FromRegionalWallMotionClassification());
            }

            analysisResultXva.EmptyValue = new AnalysisModules.Common.AnalysisResultList<RegionalWallMotionClassification>();
            analysisResultXva.EmptyValue.Clear();
            foreach (CAASNET.Ventricular.RegionalWallMotionClassification classification in analysisResultQA.EmptyValue)
            {
                analysisResultXva.EmptyValue.Add(classification.FromRegionalWallMotionClassification());
            }

            return analysisResultXva;
        }

        /// <summary>
        /// Translates calibration type to specific type that user sees
        /// </summary>
        /// <param name="calibrationObjectType">original calibration type</param>
        /// <returns>translated calibration type</returns>
        public static string TranslateCalibrationObjectType(string calibrationObjectType)
        {
            // Only the four known object type names are translated. EMPTY_VALUE becomes "", and
            // any other string, null included, is returned unchanged.
            switch (calibrationObjectType)
            {
                case "Curved": return Resources.LBL_CURVED;
                case "Straight": return Resources.LBL_STRAIGHT;
                case "ThreePointSphere": return Resources.LBL_THREE_POINT_SPHERE;
                case "SemiAutoSphere": return Resources.LBL_SEMI_AUTO_SPHERE;
                case EMPTY_VALUE: return "";
                default: return calibrationObjectType;
            }
        }
        
        /// <summary>
        /// The ED and ES projections of one plane map to the same PlaneType; any other projection
        /// throws ArgumentException.
        /// </summary>
        public static PlaneType FromProjectionType(CAASNET.Ventricular.ProjectionType projectionType)
        {
            switch (projectionType)
            {
                case CAASNET.Ventricular.ProjectionType.FrontalEd:
                case CAASNET.Ventricular.ProjectionType.FrontalEs: return PlaneType.Frontal;
                case CAASNET.Ventricular.ProjectionType.LateralEd:
                case CAASNET.Ventricular.ProjectionType.LateralEs: return PlaneType.Lateral;
                default: throw new ArgumentException("projectionType");
            }
        }

        #endregion Casting to Xva analysis related types
    }
}
