// Stand-in for the CAASNET engine's ventricle analysis types (ZalnoVex.CAASNET.Ventricular), which can't be had:
// the engine's enums, detection input, contours, projection data, graphs and kinese results.
using System.Collections.Generic;
using System.Drawing;
using ZalnoVex.CAASNET.QA;

namespace ZalnoVex.CAASNET.Ventricular
{
    #region Enums

    /// <summary>
    /// Projection.
    /// </summary>
    public enum ProjectionType
    {
        None,
        FrontalEd,
        FrontalEs,
        LateralEd,
        LateralEs
    }

    /// <summary>
    /// Projection plane types.
    /// </summary>
    public enum PlaneType
    {
        None,
        Frontal,
        Lateral
    }

    /// <summary>
    /// Detection types.
    /// </summary>
    public enum VentricleDetectionType
    {
        None,
        Auto,
        Spline,
        Manual
    }

    /// <summary>
    /// Valves.
    /// </summary>
    public enum VentricleValve
    {
        None,
        Valve1,
        Valve2
    }

    /// <summary>
    /// Ventricle centerline wall motion range indications.
    /// </summary>
    public enum VentricleCenterlineWallMotionRangeIndication
    {
        NoRange,
        InRange,
        AboveRange,
        BelowRange
    }

    /// <summary>
    /// Ventricle wall motion chord ranges.
    /// </summary>
    public enum VentricleWallMotionChordRange
    {
        NoRange,
        InRange,
        AboveRange,
        BelowRange
    }

    /// <summary>
    /// Ventricle regional wall motion types.
    /// </summary>
    public enum RegionalWallMotionClassification
    {
        NoRange,
        Dyskinesis,
        Akinesis,
        Hypokinesis,
        Normal
    }

    /// <summary>
    /// Ventricle arterial stat types.
    /// </summary>
    public enum VentricleArterialStatType
    {
        None,
        Hyperkinetic,
        Hypokinetic
    }

    /// <summary>
    /// Index types.
    /// </summary>
    public enum IndexMethod
    {
        BSA,
        BSA_1_219,
        Weight
    }

    /// <summary>
    /// Ids of the engine's ventricle messages.
    /// </summary>
    public enum VentricleMessageId
    {
        AneurysmTreeError,
        RadialAnalysisError,
        RegionalAnalysisError,
        SlagerAnalysisError,
        FormulaWarning
    }

    #endregion Enums

    #region Formulas and analysis info

    /// <summary>
    /// Biplane regression formula of the volume calculation.
    /// </summary>
    public class UserRegressionFormula
    {
        /// <summary>
        /// Gets or sets the ED offset.
        /// </summary>
        public float EDOffset { get; set; }

        /// <summary>
        /// Gets or sets the ES offset.
        /// </summary>
        public float ESOffset { get; set; }

        /// <summary>
        /// Gets or sets the ED slope.
        /// </summary>
        public float EDSlope { get; set; }

        /// <summary>
        /// Gets or sets the ES slope.
        /// </summary>
        public float ESSlope { get; set; }
    }

    /// <summary>
    /// Mono plane regression formula of the volume calculation.
    /// </summary>
    public class MonoPhaseRegressionFormula
    {
        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        public float Offset { get; set; }

        /// <summary>
        /// Gets or sets the slope.
        /// </summary>
        public float Slope { get; set; }
    }

    /// <summary>
    /// The engine's ventricle analysis info.
    /// </summary>
    public class VentricleAnalysisInfo : AnalysisInfo
    {
    }

    #endregion Formulas and analysis info

    #region Detection and contours

    /// <summary>
    /// All data needed to detect a contour.
    /// </summary>
    public class VentricleDetectionInput
    {
        /// <summary>
        /// Initializes a new, empty detection input.
        /// </summary>
        public VentricleDetectionInput()
        {
        }

        /// <summary>
        /// Initializes a detection input of the given type from two valves and a contour.
        /// </summary>
        /// <param name="detectionType">The detection type.</param>
        /// <param name="valve1">The first valve.</param>
        /// <param name="valve2">The second valve.</param>
        /// <param name="contour">The contour.</param>
        public VentricleDetectionInput(VentricleDetectionType detectionType, PointF valve1, PointF valve2, Contour contour)
        {
            DetectionType = detectionType;
            Valve1 = valve1;
            Valve2 = valve2;
            Contour = contour;
        }

        /// <summary>
        /// Initializes an automatic detection input from two valves and the apex.
        /// </summary>
        /// <param name="valve1">The first valve.</param>
        /// <param name="valve2">The second valve.</param>
        /// <param name="apex">The apex.</param>
        public VentricleDetectionInput(PointF valve1, PointF valve2, PointF apex)
        {
            DetectionType = VentricleDetectionType.Auto;
            Valve1 = valve1;
            Valve2 = valve2;
            Apex = apex;
        }

        /// <summary>
        /// Gets or sets the detection type.
        /// </summary>
        public VentricleDetectionType DetectionType { get; set; }

        /// <summary>
        /// Gets or sets the apex.
        /// </summary>
        public PointF Apex { get; set; }

        /// <summary>
        /// Gets or sets the contour.
        /// </summary>
        public Contour Contour { get; set; }

        /// <summary>
        /// Gets or sets the spline nodes.
        /// </summary>
        public Contour SplineNodes { get; set; }

        /// <summary>
        /// Gets or sets the first valve.
        /// </summary>
        public PointF Valve1 { get; set; }

        /// <summary>
        /// Gets or sets the second valve.
        /// </summary>
        public PointF Valve2 { get; set; }
    }

    /// <summary>
    /// A contour to correct a detected contour with.
    /// </summary>
    public class VentricleContourInput
    {
        /// <summary>
        /// Gets or sets the contour.
        /// </summary>
        public Contour Contour { get; set; }
    }

    /// <summary>
    /// A normal value: mean and deviation.
    /// </summary>
    public class VentricleNormal
    {
        /// <summary>
        /// Initializes a normal value.
        /// </summary>
        /// <param name="mean">The mean.</param>
        /// <param name="deviation">The deviation.</param>
        public VentricleNormal(double mean, double deviation)
        {
            Mean = mean;
            Deviation = deviation;
        }

        /// <summary>
        /// Gets the mean.
        /// </summary>
        public double Mean { get; private set; }

        /// <summary>
        /// Gets the deviation.
        /// </summary>
        public double Deviation { get; private set; }
    }

    /// <summary>
    /// The detected contour of one phase.
    /// </summary>
    public class VentricleContour
    {
        /// <summary>
        /// Gets or sets the apex.
        /// </summary>
        public PointF Apex { get; set; }

        /// <summary>
        /// Gets or sets the detection type.
        /// </summary>
        public VentricleDetectionType DetectionType { get; set; }

        /// <summary>
        /// Gets or sets the spline points.
        /// </summary>
        public Contour SplinePoints { get; set; }

        /// <summary>
        /// Gets or sets the first valve.
        /// </summary>
        public PointF Valve1 { get; set; }

        /// <summary>
        /// Gets or sets the second valve.
        /// </summary>
        public PointF Valve2 { get; set; }

        /// <summary>
        /// Gets or sets the ventricle contour.
        /// </summary>
        public Contour Ventricle { get; set; }
    }

    /// <summary>
    /// A centerline chord and its range.
    /// </summary>
    public class VentricleWallMotionChord
    {
        /// <summary>
        /// Gets or sets the chord.
        /// </summary>
        public LineF CenterlineChord { get; set; }

        /// <summary>
        /// Gets or sets the range of the chord.
        /// </summary>
        public VentricleWallMotionChordRange CenterlineChordRange { get; set; }
    }

    /// <summary>
    /// A labelled marker on a centerline chord.
    /// </summary>
    public class VentricleWallMotionIndicator
    {
        private readonly string m_Text;
        private readonly PointF m_Position;

        /// <summary>
        /// Initializes an indicator.
        /// </summary>
        /// <param name="text">The text of the indicator.</param>
        /// <param name="position">The position of the indicator.</param>
        public VentricleWallMotionIndicator(string text, PointF position)
        {
            m_Text = text;
            m_Position = position;
        }

        /// <summary>
        /// Gets the text of the indicator.
        /// </summary>
        /// <returns>The text.</returns>
        public string IndicatorText()
        {
            return m_Text;
        }

        /// <summary>
        /// Gets the position of the indicator.
        /// </summary>
        /// <returns>The position.</returns>
        public PointF GetPosition()
        {
            return m_Position;
        }
    }

    /// <summary>
    /// The centerline wall motion chords, their indicators and the centerline.
    /// </summary>
    public class CenterlineWallMotionData
    {
        /// <summary>
        /// Gets or sets the chords.
        /// </summary>
        public List<VentricleWallMotionChord> CenterlineChords { get; set; }

        /// <summary>
        /// Gets or sets the chord indicators.
        /// </summary>
        public List<VentricleWallMotionIndicator> CenterlineChordsIndicators { get; set; }

        /// <summary>
        /// Gets or sets the centerline.
        /// </summary>
        public Contour CenterlineContour { get; set; }
    }

    /// <summary>
    /// The contours of the four phases and the centerline wall motion data.
    /// </summary>
    public class VentricleContourData
    {
        /// <summary>
        /// Gets or sets the centerline wall motion data.
        /// </summary>
        public CenterlineWallMotionData CenterlineWallMotionData { get; set; }

        /// <summary>
        /// Gets or sets the frontal ED contour.
        /// </summary>
        public VentricleContour FrontalEd { get; set; }

        /// <summary>
        /// Gets or sets the frontal ES contour.
        /// </summary>
        public VentricleContour FrontalEs { get; set; }

        /// <summary>
        /// Gets or sets the lateral ED contour.
        /// </summary>
        public VentricleContour LateralEd { get; set; }

        /// <summary>
        /// Gets or sets the lateral ES contour.
        /// </summary>
        public VentricleContour LateralEs { get; set; }
    }

    /// <summary>
    /// The data about the ventricle in one projection.
    /// </summary>
    public class VentricleProjectionData
    {
        /// <summary>
        /// Gets or sets the apex.
        /// </summary>
        public AnalysisResult<PointF> Apex { get; set; }

        /// <summary>
        /// Gets or sets the cardial wall contour.
        /// </summary>
        public AnalysisResult<Contour> CardialWallContour { get; set; }

        /// <summary>
        /// Gets or sets the ventricle contour.
        /// </summary>
        public AnalysisResult<Contour> Contour { get; set; }

        /// <summary>
        /// Gets or sets the detection type.
        /// </summary>
        public AnalysisResult<VentricleDetectionType> DetectionType { get; set; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ventricle contour is defined.
        /// </summary>
        public bool IsContourDefined { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the epicardial wall contour is defined.
        /// </summary>
        public bool IsEpicardialWallContourDefined { get; set; }

        /// <summary>
        /// Gets or sets the projection type.
        /// </summary>
        public ProjectionType ProjectionType { get; set; }

        /// <summary>
        /// Gets or sets the spline nodes.
        /// </summary>
        public AnalysisResult<Contour> SplineNodes { get; set; }

        /// <summary>
        /// Gets or sets the first valve.
        /// </summary>
        public AnalysisResult<PointF> Valve1 { get; set; }

        /// <summary>
        /// Gets or sets the second valve.
        /// </summary>
        public AnalysisResult<PointF> Valve2 { get; set; }
    }

    #endregion Detection and contours

    #region Graphs and kinese

    /// <summary>
    /// The data of one wall motion graph.
    /// </summary>
    public class WallMotionGraphData
    {
        /// <summary>
        /// Gets or sets the akinesis indices.
        /// </summary>
        public List<short> Akinetic { get; set; }

        /// <summary>
        /// Gets or sets the apex location.
        /// </summary>
        public double ApexLocation { get; set; }

        /// <summary>
        /// Gets or sets the bottom points.
        /// </summary>
        public List<double> BottomPoints { get; set; }

        /// <summary>
        /// Gets or sets the hyperkinesis indices.
        /// </summary>
        public List<short> Hyperkinetic { get; set; }

        /// <summary>
        /// Gets or sets the hypokinesis indices.
        /// </summary>
        public List<short> Hypokinetic { get; set; }

        /// <summary>
        /// Gets or sets the mean points.
        /// </summary>
        public List<double> MeanPoints { get; set; }

        /// <summary>
        /// Gets or sets the model points.
        /// </summary>
        public List<double> ModelPoints { get; set; }

        /// <summary>
        /// Gets or sets the regional map.
        /// </summary>
        public List<short> Regions { get; set; }

        /// <summary>
        /// Gets or sets the top points.
        /// </summary>
        public List<double> TopPoints { get; set; }

        /// <summary>
        /// Gets or sets the unit of the values.
        /// </summary>
        public string Unit { get; set; }
    }

    /// <summary>
    /// The wall motion graphs of an analysis.
    /// </summary>
    public class VentricleGraphData
    {
        /// <summary>
        /// Gets or sets the centerline motion graph.
        /// </summary>
        public WallMotionGraphData CenterlineMotionGraphData { get; set; }

        /// <summary>
        /// Gets or sets the centerline standard deviation graph.
        /// </summary>
        public WallMotionGraphData CenterlineStandardDeviationGraphData { get; set; }

        /// <summary>
        /// Gets or sets the radial motion graph.
        /// </summary>
        public WallMotionGraphData RadialMotionGraphData { get; set; }

        /// <summary>
        /// Gets or sets the radial standard deviation graph.
        /// </summary>
        public WallMotionGraphData RadialStandardDeviationGraphData { get; set; }

        /// <summary>
        /// Gets or sets the regional graph.
        /// </summary>
        public WallMotionGraphData RegionalGraphData { get; set; }

        /// <summary>
        /// Gets or sets the Slager graphs.
        /// </summary>
        public List<WallMotionGraphData> SlagerGraphData { get; set; }
    }

    /// <summary>
    /// The centerline wall motion graph results.
    /// </summary>
    public class VentricleCenterlineWallMotionGraphResults
    {
        /// <summary>
        /// Gets or sets the apex location.
        /// </summary>
        public AnalysisResult<double> ApexLocation { get; set; }

        /// <summary>
        /// Gets or sets the bottom points.
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> BottomPoints { get; set; }

        /// <summary>
        /// Gets or sets the mean points.
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> MeanPoints { get; set; }

        /// <summary>
        /// Gets or sets the model points.
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> ModelPoints { get; set; }

        /// <summary>
        /// Gets or sets the range indications of the chords.
        /// </summary>
        public AnalysisResult<AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>> RangeIndication { get; set; }

        /// <summary>
        /// Gets or sets the top points.
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> TopPoints { get; set; }

        /// <summary>
        /// Gets or sets the unit of the values.
        /// </summary>
        public AnalysisResult<string> Unit { get; set; }
    }

    /// <summary>
    /// An extent of chords along the centerline.
    /// </summary>
    public class VentricleCenterlineExtent
    {
        /// <summary>
        /// Gets or sets the end chord.
        /// </summary>
        public AnalysisResult<int> End { get; set; }

        /// <summary>
        /// Gets or sets the end position.
        /// </summary>
        public AnalysisResult<double> EndPosition { get; set; }

        /// <summary>
        /// Gets or sets the length in chords.
        /// </summary>
        public AnalysisResult<int> Length { get; set; }

        /// <summary>
        /// Gets or sets the severity.
        /// </summary>
        public AnalysisResult<double> Severity { get; set; }

        /// <summary>
        /// Gets or sets the start chord.
        /// </summary>
        public AnalysisResult<int> Start { get; set; }

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        public AnalysisResult<double> StartPosition { get; set; }

        /// <summary>
        /// Gets or sets the threshold.
        /// </summary>
        public AnalysisResult<double> Threshold { get; set; }
    }

    /// <summary>
    /// The statistics of one arterial territory.
    /// </summary>
    public class VentricleArterialStats
    {
        /// <summary>
        /// Gets or sets a value indicating whether the territory is diseased.
        /// </summary>
        public AnalysisResult<bool> IsDiseased { get; set; }

        /// <summary>
        /// Gets or sets the region.
        /// </summary>
        public AnalysisResult<int> Region { get; set; }

        /// <summary>
        /// Gets or sets the severity.
        /// </summary>
        public AnalysisResult<double> Severity { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public AnalysisResult<VentricleArterialStatType> Type { get; set; }
    }

    /// <summary>
    /// The kinese results of the centerline analysis.
    /// </summary>
    public class VentricleKineseResults
    {
        /// <summary>
        /// Gets or sets the abnormality per chord.
        /// </summary>
        public AnalysisResultList<AnalysisResult<double>> Abnormality { get; set; }

        /// <summary>
        /// Gets or sets the akinetic extents.
        /// </summary>
        public AnalysisResultList<VentricleCenterlineExtent> AKinese { get; set; }

        /// <summary>
        /// Gets or sets the arterial statistics.
        /// </summary>
        public AnalysisResultList<VentricleArterialStats> ArterialStats { get; set; }

        /// <summary>
        /// Gets or sets the hyperkinetic extents.
        /// </summary>
        public AnalysisResultList<VentricleCenterlineExtent> Hyperkinese { get; set; }

        /// <summary>
        /// Gets or sets the hypokinetic extents.
        /// </summary>
        public AnalysisResultList<VentricleCenterlineExtent> Hypokinese { get; set; }

        /// <summary>
        /// Gets or sets the region.
        /// </summary>
        public AnalysisResult<int> Region { get; set; }
    }

    #endregion Graphs and kinese
}
