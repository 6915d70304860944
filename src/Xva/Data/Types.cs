using Qa = ZalnoVex.CAASNET.QA;
using Vtr = ZalnoVex.CAASNET.Ventricular;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Projection.
    /// </summary>
    public enum ProjectionType
    {
        /// <summary>
        /// None is 0, so default(ProjectionType) and any unset field read as None. The values are
        /// implicit and follow declaration order, so inserting or reordering members shifts the
        /// integers of every later member.
        /// </summary>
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
        /// <summary>
        /// None is 0, so an unset PlaneType is None. Members are numbered by position, so the order
        /// must stay fixed wherever the integer value matters.
        /// </summary>
        None,
        Frontal,
        Lateral
    }


    /// <summary>
    /// Detection types.
    /// </summary>
    public enum VentricleDetectionType
    {
        /// <summary>
        /// No detection.
        /// </summary>
        None,
        /// <summary>
        /// Auto.
        /// </summary>
        Auto,
        /// <summary>
        /// Spline.
        /// </summary>
        Spline,
        /// <summary>
        /// Manual.
        /// </summary>
        Manual
    }

    /// <summary>
    /// Valves.
    /// </summary>
    public enum VentricleValve
    {
        /// <summary>
        /// No valve.
        /// </summary>
        None,
        /// <summary>
        /// Valve1.
        /// </summary>
        Valve1,
        /// <summary>
        /// Valve2.
        /// </summary>
        Valve2
    }

    /// <summary>
    /// Ventricle Centerline Wall Motion Range Indications.
    /// </summary>
    public enum VentricleCenterlineWallMotionRangeIndication
    {
        /// <summary>
        /// No range available.
        /// </summary>
        NoRange,
        /// <summary>
        /// In the normal range.
        /// </summary>
        InRange,
        /// <summary>
        /// Above the normal range.
        /// </summary>
        AboveRange,
        /// <summary>
        /// Below the normal range.
        /// </summary>
        BelowRange
    }

    /// <summary>
    /// Ventricle Wall Motion Chord Ranges.
    /// </summary>
    public enum VentricleWallMotionChordRange
    {
        /// <summary>
        /// No range available.
        /// </summary>
        NoRange,
        /// <summary>
        /// In the normal range.
        /// </summary>
        InRange,
        /// <summary>
        /// Above the normal range.
        /// </summary>
        AboveRange,
        /// <summary>
        /// Below the normal range.
        /// </summary>
        BelowRange
    }

    /// <summary>
    /// Ventricle Regional Wall Motion types.
    /// </summary>
    public enum RegionalWallMotionClassification
    {
        /// <summary>
        /// No Range.
        /// </summary>
        NoRange,
        /// <summary>
        /// Range indication of dyskinesis.
        /// </summary>
        Dyskinesis,
        /// <summary>
        /// Range indication of akinesis.
        /// </summary>
        Akinesis,
        /// <summary>
        /// Range indication of hypokinesis.
        /// </summary>
        Hypokinesis,
        /// <summary>
        /// Range indication if normal.
        /// </summary>
        Normal
    }

    /// <summary>
    /// Ventricle Arterial Stat types.
    /// </summary>
    public enum VentricleArterialStatType
    {
        /// <summary>
        /// No Arterial Stats.
        /// </summary>
        None,
        /// <summary>
        /// Indication of Hyperkinetic.
        /// </summary>
        Hyperkinetic,
        /// <summary>
        /// Indication of Hypokinetic.
        /// </summary>
        Hypokinetic
    }

	/// <summary>
	/// Index types.
	/// </summary>
	public enum IndexMethod
	{
		/// <summary>
		/// This enum has no None member, so BSA is 0 and is what an uninitialized IndexMethod
		/// holds. An unset value cannot be told apart from a deliberate BSA choice.
		/// </summary>
		BSA,
        BSA_1_219,
		Weight
	}

    /// <summary>
    /// Various graph data type.
    /// </summary>
    public enum GraphDataType
    {
        /// <summary>
        /// This enum has no None member, so CenterLineMotion is 0 and is the default value. New
        /// members belong at the end to keep the existing integers.
        /// </summary>
        CenterLineMotion,
        CenterLineStandardDeviation,
        RadialMotion,
        RadialStandardDeviation,
        Regional,
        Slager
    }

    /// <summary>
    /// Result pages.
    /// </summary>
    public enum VentricleResultPage
    {
        /// <summary>
        /// None is 0, so a default VentricleResultPage selects no page.
        /// </summary>
        None,
        Centerline,
        Regional,
        Radial,
        Slager
    }
}
