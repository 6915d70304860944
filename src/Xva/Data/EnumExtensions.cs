/*
 * Converts ventricle-analysis enum values in both directions between the enums of this namespace
 * and the same-named enums in ZalnoVex.CAASNET.Ventricular. They are extension methods, so a value
 * converts inline, as in projection.ToProjectionType(). Each To/From pair is a plain switch on
 * member names rather than a numeric cast, so the two enums may number their members differently
 * without breaking the mapping. Any value without a case, including an int cast to the enum that
 * names no member, falls to the default branch and gets a fixed fallback (NoRange, None or BSA)
 * instead of an exception. A round trip To then From returns the starting value for every member
 * that has a case.
 */
namespace ZalnoVex.Xva.Data
{
    public static class EnumExtensions
    {
        #region VentricleSettings

        /// <summary>
        /// Maps the four wall-motion classes by name. NoRange has no case of its own: it reaches
        /// the default and still comes out as NoRange, and so does any int cast to the enum that
        /// matches none of the four named members.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification ToRegionalWallMotionClassification(this RegionalWallMotionClassification regionalWallMotionClassification)
        {
            switch (regionalWallMotionClassification)
            {
                case RegionalWallMotionClassification.Akinesis:
                    return ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Akinesis;
                case RegionalWallMotionClassification.Dyskinesis:
                    return ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Dyskinesis;
                case RegionalWallMotionClassification.Hypokinesis:
                    return ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Hypokinesis;
                case RegionalWallMotionClassification.Normal:
                    return ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Normal;
                default:
                    return ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.NoRange;
            }
        }

        /// <summary>
        /// Inverse of the method above. The cases are listed in a different order, but a switch
        /// matches by value, so order has no effect. Unmatched values, NoRange among them, return
        /// NoRange.
        /// </summary>
        public static RegionalWallMotionClassification FromRegionalWallMotionClassification(this ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification regionalWallMotionClassification)
        {
            switch (regionalWallMotionClassification)
            {
                case ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Normal:
                    return RegionalWallMotionClassification.Normal;
                case ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Akinesis:
                    return RegionalWallMotionClassification.Akinesis;
                case ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Dyskinesis:
                    return RegionalWallMotionClassification.Dyskinesis;
                case ZalnoVex.CAASNET.Ventricular.RegionalWallMotionClassification.Hypokinesis:
                    return RegionalWallMotionClassification.Hypokinesis;
                default:
                    return RegionalWallMotionClassification.NoRange;
            }
        }

        /// <summary>
        /// None is both an explicit case and the fallback. After conversion, an unmatched input
        /// cannot be told apart from a real None; only Hyperkinetic and Hypokinetic keep a distinct
        /// result.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType ToVentricleArterialStatType(this VentricleArterialStatType ventricleArterialStatType)
        {
            switch (ventricleArterialStatType)
            {
                case VentricleArterialStatType.None:
                    return ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.None;
                case VentricleArterialStatType.Hyperkinetic:
                    return ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.Hyperkinetic;
                case VentricleArterialStatType.Hypokinetic:
                    return ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.Hypokinetic;
                default:
                    return ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.None;
            }
        }

        /// <summary>
        /// Inverse with the same None fallback. VentricleArterialStats.FromAnalysisResultOfType
        /// calls this on both the Value and the EmptyValue of a converted result, so both get the
        /// same treatment of unknown values.
        /// </summary>
        public static VentricleArterialStatType FromVentricleArterialStatType(this ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType ventricleArterialStatType)
        {
            switch (ventricleArterialStatType)
            {
                case ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.None:
                    return VentricleArterialStatType.None;
                case ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.Hyperkinetic:
                    return VentricleArterialStatType.Hyperkinetic;
                case ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType.Hypokinetic:
                    return VentricleArterialStatType.Hypokinetic;
                default:
                    return VentricleArterialStatType.None;
            }
        }

        /// <summary>
        /// This overload takes VentricleCenterlineWallMotionRangeIndication yet has the same name
        /// as the chord-range converter further down. The compiler picks between the two by
        /// argument type, so a centerline indication lands here and returns the CAASNET centerline
        /// indication, not a chord range.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication ToVentricleWallMotionChordRange(this VentricleCenterlineWallMotionRangeIndication ventricleCenterlineWallMotionRangeIndication)
        {
            switch (ventricleCenterlineWallMotionRangeIndication)
            {
                case VentricleCenterlineWallMotionRangeIndication.NoRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.NoRange;
                case VentricleCenterlineWallMotionRangeIndication.InRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.InRange;
                case VentricleCenterlineWallMotionRangeIndication.AboveRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.AboveRange;
                case VentricleCenterlineWallMotionRangeIndication.BelowRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.BelowRange;
                default:
                    return ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.NoRange;
            }
        }

        /// <summary>
        /// Inverse of the overload above, keyed on the same four members (NoRange, InRange,
        /// AboveRange, BelowRange), with NoRange as the fallback.
        /// </summary>
        public static VentricleCenterlineWallMotionRangeIndication FromVentricleCenterlineWallMotionRangeIndication(this ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication ventricleCenterlineWallMotionRangeIndication)
        {
            switch (ventricleCenterlineWallMotionRangeIndication)
            {
                case ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.NoRange:
                    return VentricleCenterlineWallMotionRangeIndication.NoRange;
                case ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.InRange:
                    return VentricleCenterlineWallMotionRangeIndication.InRange;
                case ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.AboveRange:
                    return VentricleCenterlineWallMotionRangeIndication.AboveRange;
                case ZalnoVex.CAASNET.Ventricular.VentricleCenterlineWallMotionRangeIndication.BelowRange:
                    return VentricleCenterlineWallMotionRangeIndication.BelowRange;
                default:
                    return VentricleCenterlineWallMotionRangeIndication.NoRange;
            }
        }

        /// <summary>
        /// Valve1 and Valve2 keep their identity. Everything else, None included, becomes None.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.VentricleValve ToVentricleValve(this VentricleValve ventricleValve)
        {
            switch (ventricleValve)
            {
                case VentricleValve.None:
                    return ZalnoVex.CAASNET.Ventricular.VentricleValve.None;
                case VentricleValve.Valve1:
                    return ZalnoVex.CAASNET.Ventricular.VentricleValve.Valve1;
                case VentricleValve.Valve2:
                    return ZalnoVex.CAASNET.Ventricular.VentricleValve.Valve2;
                default:
                    return ZalnoVex.CAASNET.Ventricular.VentricleValve.None;
            }
        }

        /// <summary>
        /// Inverse valve mapping, with the same None fallback for unmatched values.
        /// </summary>
        public static VentricleValve FromVentricleValve(this ZalnoVex.CAASNET.Ventricular.VentricleValve ventricleValve)
        {
            switch (ventricleValve)
            {
                case ZalnoVex.CAASNET.Ventricular.VentricleValve.None:
                    return VentricleValve.None;
                case ZalnoVex.CAASNET.Ventricular.VentricleValve.Valve1:
                    return VentricleValve.Valve1;
                case ZalnoVex.CAASNET.Ventricular.VentricleValve.Valve2:
                    return VentricleValve.Valve2;
                default:
                    return VentricleValve.None;
            }
        }

        /// <summary>
        /// BSA is both a case and the fallback. An unmatched value becomes BSA, the same value
        /// VentricleSettings.SetDefaultValues assigns, so a bad input degrades to the default index
        /// method.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.IndexMethod ToIndexMethod(this IndexMethod indexMethod)
        {
            switch (indexMethod)
            {
                case IndexMethod.BSA:
                    return ZalnoVex.CAASNET.Ventricular.IndexMethod.BSA;
                case IndexMethod.BSA_1_219:
                    return ZalnoVex.CAASNET.Ventricular.IndexMethod.BSA_1_219;
                case IndexMethod.Weight:
                    return ZalnoVex.CAASNET.Ventricular.IndexMethod.Weight;
                default:
                    return ZalnoVex.CAASNET.Ventricular.IndexMethod.BSA;
            }
        }

        /// <summary>
        /// Inverse mapping. BSA_1_219 has its own case, so it round-trips as itself and is never
        /// collapsed into BSA.
        /// </summary>
        public static IndexMethod FromIndexMethod(this ZalnoVex.CAASNET.Ventricular.IndexMethod indexMethod)
        {
            switch (indexMethod)
            {
                case ZalnoVex.CAASNET.Ventricular.IndexMethod.BSA:
                    return IndexMethod.BSA;
                case ZalnoVex.CAASNET.Ventricular.IndexMethod.BSA_1_219:
                    return IndexMethod.BSA_1_219;
                case ZalnoVex.CAASNET.Ventricular.IndexMethod.Weight:
                    return IndexMethod.Weight;
                default:
                    return IndexMethod.BSA;
            }
        }

        /// <summary>
        /// Converts the chord-range enum member by member, with NoRange as the fallback. It shares
        /// its name with the centerline-indication overload above, and the argument type decides
        /// which one runs.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange ToVentricleWallMotionChordRange(this VentricleWallMotionChordRange ventricleWallMotionChordRange)
        {
            switch (ventricleWallMotionChordRange)
            {
                case VentricleWallMotionChordRange.NoRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.NoRange;
                case VentricleWallMotionChordRange.InRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.InRange;
                case VentricleWallMotionChordRange.AboveRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.AboveRange;
                case VentricleWallMotionChordRange.BelowRange:
                    return ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.BelowRange;
                default:
                    return ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.NoRange;
            }
        }

        /// <summary>
        /// Inverse chord-range mapping. A value outside the four members comes back as NoRange, the
        /// same as an explicit NoRange.
        /// </summary>
        public static VentricleWallMotionChordRange FromVentricleWallMotionChordRange(this ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange ventricleWallMotionChordRange)
        {
            switch (ventricleWallMotionChordRange)
            {
                case ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.NoRange:
                    return VentricleWallMotionChordRange.NoRange;
                case ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.InRange:
                    return VentricleWallMotionChordRange.InRange;
                case ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.AboveRange:
                    return VentricleWallMotionChordRange.AboveRange;
                case ZalnoVex.CAASNET.Ventricular.VentricleWallMotionChordRange.BelowRange:
                    return VentricleWallMotionChordRange.BelowRange;
                default:
                    return VentricleWallMotionChordRange.NoRange;
            }
        }

        #endregion VentricleSettings

        #region VentricleContourResult

        /// <summary>
        /// Maps the five projection members one to one: None plus each of Frontal and Lateral with
        /// an Ed or Es suffix. None is also the fallback.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.ProjectionType ToProjectionType(this ProjectionType projectionType)
        {
            switch (projectionType)
            {
                case ProjectionType.None:
                    return ZalnoVex.CAASNET.Ventricular.ProjectionType.None;
                case ProjectionType.FrontalEd:
                    return ZalnoVex.CAASNET.Ventricular.ProjectionType.FrontalEd;
                case ProjectionType.FrontalEs:
                    return ZalnoVex.CAASNET.Ventricular.ProjectionType.FrontalEs;
                case ProjectionType.LateralEd:
                    return ZalnoVex.CAASNET.Ventricular.ProjectionType.LateralEd;
                case ProjectionType.LateralEs:
                    return ZalnoVex.CAASNET.Ventricular.ProjectionType.LateralEs;
                default:
                    return ZalnoVex.CAASNET.Ventricular.ProjectionType.None;
            }
        }

        /// <summary>
        /// Inverse projection mapping with the same None fallback.
        /// </summary>
        public static ProjectionType FromProjectionType(this ZalnoVex.CAASNET.Ventricular.ProjectionType projectionType)
        {
            switch (projectionType)
            {
                case ZalnoVex.CAASNET.Ventricular.ProjectionType.None:
                    return ProjectionType.None;
                case ZalnoVex.CAASNET.Ventricular.ProjectionType.FrontalEd:
                    return ProjectionType.FrontalEd;
                case ZalnoVex.CAASNET.Ventricular.ProjectionType.FrontalEs:
                    return ProjectionType.FrontalEs;
                case ZalnoVex.CAASNET.Ventricular.ProjectionType.LateralEd:
                    return ProjectionType.LateralEd;
                case ZalnoVex.CAASNET.Ventricular.ProjectionType.LateralEs:
                    return ProjectionType.LateralEs;
                default:
                    return ProjectionType.None;
            }
        }

        /// <summary>
        /// Converts the plane alone, without the Ed/Es suffix that ProjectionType carries. Nothing
        /// here derives one type from the other.
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.PlaneType ToPlaneType(this PlaneType planeType)
        {
            switch (planeType)
            {
                case PlaneType.None:
                    return ZalnoVex.CAASNET.Ventricular.PlaneType.None;
                case PlaneType.Frontal:
                    return ZalnoVex.CAASNET.Ventricular.PlaneType.Frontal;
                case PlaneType.Lateral:
                    return ZalnoVex.CAASNET.Ventricular.PlaneType.Lateral;
                default:
                    return ZalnoVex.CAASNET.Ventricular.PlaneType.None;
            }
        }

        /// <summary>
        /// Inverse plane mapping. Unknown values become None.
        /// </summary>
        public static PlaneType FromPlaneType(this ZalnoVex.CAASNET.Ventricular.PlaneType planeType)
        {
            switch (planeType)
            {
                case ZalnoVex.CAASNET.Ventricular.PlaneType.None:
                    return PlaneType.None;
                case ZalnoVex.CAASNET.Ventricular.PlaneType.Frontal:
                    return PlaneType.Frontal;
                case ZalnoVex.CAASNET.Ventricular.PlaneType.Lateral:
                    return PlaneType.Lateral;
                default:
                    return PlaneType.None;
            }
        }

        /// <summary>
        /// Maps None, Auto, Manual and Spline by name. An unmatched value becomes None, the same as
        /// "no detection type".
        /// </summary>
        public static ZalnoVex.CAASNET.Ventricular.VentricleDetectionType ToVentricleDetectionType(
            this VentricleDetectionType ventricleDetectionType)
        {
            switch (ventricleDetectionType)
            {
                case VentricleDetectionType.None:
                    return ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.None;
                case VentricleDetectionType.Auto:
                    return ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.Auto;
                case VentricleDetectionType.Manual:
                    return ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.Manual;
                case VentricleDetectionType.Spline:
                    return ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.Spline;
                default:
                    return ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.None;
            }
        }

        /// <summary>
        /// Inverse detection-type mapping with the same None fallback.
        /// </summary>
        public static VentricleDetectionType FromVentricleDetectionType(
            this ZalnoVex.CAASNET.Ventricular.VentricleDetectionType ventricleDetectionType)
        {
            switch (ventricleDetectionType)
            {
                case ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.None:
                    return VentricleDetectionType.None;
                case ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.Auto:
                    return VentricleDetectionType.Auto;
                case ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.Manual:
                    return VentricleDetectionType.Manual;
                case ZalnoVex.CAASNET.Ventricular.VentricleDetectionType.Spline:
                    return VentricleDetectionType.Spline;
                default:
                    return VentricleDetectionType.None;
            }
        }

        #endregion VentricleContourResult
    }
}
