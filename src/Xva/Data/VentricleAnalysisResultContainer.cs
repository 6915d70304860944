/*
 * Carries everything VentricleAnalysisResult needs into its constructor. That includes the
 * contour, mono-formula and formula-warning flags, the frontal and lateral image sets with their
 * ImageSetData for the ED and ES phases, and the frontal and lateral calibrations. Any image set
 * may be null; the result object picks its patient data from the first non-null one and builds an
 * orientation result for each view that has at least one phase set. Everything except the two
 * calibrations is fixed once constructed.
 */
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.AnalysisApplication.ImageSet;

namespace ZalnoVex.Xva.Data
{
    public class VentricleAnalysisResultContainer
    {
        /// <summary>
        /// Values are stored as given, with no null checks, so callers decide which views and
        /// phases are present.
        /// </summary>
        public VentricleAnalysisResultContainer(bool hasContours, bool monoFormula, bool formulaWarning, IImageSet frontalEdImageSet,
            IImageSet frontalEsImageSet, IImageSet lateralEdImageSet, IImageSet lateralEsImageSet, ImageSetData frontalEdData,
            ImageSetData frontalEsData, ImageSetData lateralEdData, ImageSetData lateralEsData, Calibration frontalCalibration,
            Calibration lateralCalibration)
        {
            HasContours = hasContours;
            MonoFormula = monoFormula;
            FormulaWarning = formulaWarning;

            FrontalEdImageSet = frontalEdImageSet;
            FrontalEsImageSet = frontalEsImageSet;
            LateralEdImageSet = lateralEdImageSet;
            LateralEsImageSet = lateralEsImageSet;
            FrontalEdData = frontalEdData;
            FrontalEsData = frontalEsData;
            LateralEdData = lateralEdData;
            LateralEsData = lateralEsData;
            FrontalCalibration = frontalCalibration;
            LateralCalibration = lateralCalibration;
        }

        public bool HasContours { get; private set; }

        public bool MonoFormula { get; private set; }

        public IImageSet FrontalEdImageSet { get; private set; }
        public IImageSet FrontalEsImageSet { get; private set; }
        public IImageSet LateralEdImageSet { get; private set; }
        public IImageSet LateralEsImageSet { get; private set; }
        public ImageSetData FrontalEdData { get; private set; }
        public ImageSetData FrontalEsData { get; private set; }
        public ImageSetData LateralEdData { get; private set; }
        public ImageSetData LateralEsData { get; private set; }
        public bool FormulaWarning { get; private set; }

        /// <summary>
        /// Unlike the other members, the calibrations stay publicly settable after construction.
        /// </summary>
        public Calibration FrontalCalibration { get; set; }
        public Calibration LateralCalibration { get; set; }
    }
}
