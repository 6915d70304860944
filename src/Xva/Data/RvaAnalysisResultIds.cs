/*
 * Key strings under which analysis results are stored in report data, with one set per ventricle
 * analysis. The base class declares every key slot with a protected setter. Each derived
 * constructor assigns only the slots its analysis reports and leaves the rest null. The result
 * classes in VentricleAnalysisResultData read these properties, some as complete keys and some as
 * prefixes that they extend with a predicate, a number or a fixed phrase, so every string here
 * must match a key in the report data exactly.
 */
namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Key slots shared by both id sets. Nothing is assigned here, so a plain BaseAnalysisResultIds
    /// has every property null, and code that may receive either derived type can rely only on the
    /// slots that both of them fill.
    /// </summary>
    public class BaseAnalysisResultIds
    {
        /// <summary>
        /// BasedOn, PatientHeight and PatientAge are assigned by neither derived class in this
        /// file, so they read as null from both id sets.
        /// </summary>
        public string BasedOn { get; protected set; }

        public string BodySurfaceArea { get; protected set; }

        public string EjectionFraction { get; protected set; }

        public string EdVolume { get; protected set; }

        public string EdVolumeIndex { get; protected set; }

        public string EdFrontalArea { get; protected set; }

        public string CardiacOutput { get; protected set; }

        public string CardiacOutputIndex { get; protected set; }

        public string EsVolume { get; protected set; }

        public string EsVolumeIndex { get; protected set; }

        public string EsFrontalArea { get; protected set; }

        public string StrokeVolume { get; protected set; }

        public string StrokeVolumeIndex { get; protected set; }

        /// <summary>
        /// Used as a prefix: AddFormula appends further identifiers for the end-diastolic and
        /// end-systolic formula parts, and both concrete values end in a period that comes before
        /// those identifiers.
        /// </summary>
        public string Formula { get; protected set; }

        public string PatientHeight { get; protected set; }

        public string PatientAge { get; protected set; }

        public string EDLongAxis { get; protected set; }

        public string ESLongAxis { get; protected set; }

        public string WallThickness { get; protected set; }

        public string WallVolume { get; protected set; }

        public string WallMass { get; protected set; }

        public string WallStress { get; protected set; }

        public string MassFormulaFactor { get; protected set; }

        public string MassFormulaConstant { get; protected set; }

        /// <summary>
        /// The five centerline keys are prefixes that end in a dash. CenterlineExtentResult appends
        /// a predicate and then a fixed phrase, and TerritorialCenterlineAnalysisResult appends a
        /// predicate and a number, so the dash separates the stem from what follows.
        /// </summary>
        public string CenterlineExtentHyperkinectic { get; protected set; }

        public string CenterlineExtentHypokinectic { get; protected set; }

        public string CenterlineExtentAkinectic { get; protected set; }

        public string TerritorialType { get; protected set; }

        public string TerritorialTypeSeverity { get; protected set; }

        /// <summary>
        /// Names a list that RegionalAnalysisResult uses only when it holds exactly five values,
        /// one per segment.
        /// </summary>
        public string RegionalMotion { get; protected set; }

        /// <summary>
        /// Each Slager key names a three-value list. SlagerAnalysisResult takes the first two
        /// anterior values and all three posterior values, the posterior ones in reverse order.
        /// </summary>
        public string SlagerAnteriorMarker { get; protected set; }

        public string SlagerPosteriorMarker { get; protected set; }
    }

    /// <summary>
    /// Key set for the right-ventricle analysis. It fills only the volume, area, index,
    /// cardiac-output, formula and centerline slots, so the long-axis, wall, mass-formula,
    /// regional-motion and Slager slots stay null when results are read with it.
    /// </summary>
    public class RvaAnalysisResultIds : BaseAnalysisResultIds
    {
        private const string BSA_KEY = "XARVA-FR010-1";
        private const string EJECTION_FRACTION_KEY = "XARVA-FR010-9";
        private const string ED_FRONTAL_AREA_KEY = "XARVA-FR010-2";
        private const string ED_VOLUME_KEY = "XARVA-FR010-4";
        private const string ED_VOLUME_INDEX_KEY = "XARVA-FR010-11";
        private const string ES_FRONTAL_AREA_KEY = "XARVA-FR010-5";
        private const string ES_VOLUME_KEY = "XARVA-FR010-7";
        private const string ES_VOLUME_INDEX_KEY = "XARVA-FR010-12";
        private const string STROKE_VOLUME_KEY = "XARVA-FR010-8";
        private const string STROKE_VOLUME_INDEX_KEY = "XARVA-FR010-13";
        private const string CARDIAC_OUTPUT_KEY = "XARVA-FR010-10";
        private const string CARDIAC_OUTPUT_INDEX_KEY = "XARVA-FR010-14";
        private const string FORMULA_KEY = "XARVA-FR008.";


        private const string CENTERLINE_EXTENDED_HYPER = "XALVA-FR-015-08-";
        private const string CENTERLINE_EXTENDED_HYPO = "XALVA-FR-015-07-";
        private const string CENTERLINE_EXTENDED_AKINECTIC = "XALVA-FR-015-09-";
        private const string CENTERLINE_TERRITORIAL_TYPE = "XALVA-FR-015-02-";
        private const string CENTERLINE_TERRITORIAL_SEVERITY = "XALVA-FR-015-01-";

        /// <summary>
        /// Fixes the key values once per instance; the protected setters keep code outside the
        /// class hierarchy from changing them afterwards.
        /// </summary>
        public RvaAnalysisResultIds()
        {
            BodySurfaceArea = BSA_KEY;
            EjectionFraction = EJECTION_FRACTION_KEY;
            EdFrontalArea = ED_FRONTAL_AREA_KEY;
            EdVolume = ED_VOLUME_KEY;
            EdVolumeIndex = ED_VOLUME_INDEX_KEY;
            EsFrontalArea = ES_FRONTAL_AREA_KEY;
            EsVolume = ES_VOLUME_KEY;
            EsVolumeIndex = ES_VOLUME_INDEX_KEY;
            StrokeVolume = STROKE_VOLUME_KEY;
            StrokeVolumeIndex = STROKE_VOLUME_INDEX_KEY;
            CardiacOutput = CARDIAC_OUTPUT_KEY;
            CardiacOutputIndex = CARDIAC_OUTPUT_INDEX_KEY;
            Formula = FORMULA_KEY;
            CenterlineExtentHyperkinectic = CENTERLINE_EXTENDED_HYPER;
            CenterlineExtentHypokinectic = CENTERLINE_EXTENDED_HYPO;
            CenterlineExtentAkinectic = CENTERLINE_EXTENDED_AKINECTIC;
            TerritorialType = CENTERLINE_TERRITORIAL_TYPE;
            TerritorialTypeSeverity = CENTERLINE_TERRITORIAL_SEVERITY;
        }
    }

    /// <summary>
    /// Key set for the left-ventricle analysis. It assigns every base slot except BasedOn,
    /// PatientHeight and PatientAge, and adds the long-axis, wall, mass-formula, regional-motion
    /// and Slager keys that LeftVentricleAnalysisResult reads.
    /// </summary>
    public class LvaAnalysisResultIds : BaseAnalysisResultIds
    {
        private const string BSA_KEY            = "XALVA-FR-012-01";
        private const string EJECTION_FRACTION_KEY = "XALVA-FR-012-07";
        private const string ED_FRONTAL_AREA_KEY = "XALVA-FR-012-02";
        private const string ED_VOLUME_KEY      = "XALVA-FR-012-03";
        private const string ED_VOLUME_INDEX_KEY = "XALVA-FR-012-14";
        private const string ES_FRONTAL_AREA_KEY = "XALVA-FR-012-04";
        private const string ES_VOLUME_KEY      = "XALVA-FR-012-05";
        private const string ES_VOLUME_INDEX_KEY = "XALVA-FR-012-15";
        private const string STROKE_VOLUME_KEY  = "XALVA-FR-012-06";
        private const string STROKE_VOLUME_INDEX_KEY = "XALVA-FR-012-16";
        private const string CARDIAC_OUTPUT_KEY = "XALVA-FR-012-08";
        private const string CARDIAC_OUTPUT_INDEX_KEY = "XALVA-FR-012-09";
        private const string FORMULA_KEY        = "XALVA-FR-012-17.";

        /// <summary>
        /// Wall, long-axis and mass-formula keys are complete keys read through GetNullableResult,
        /// so a missing or empty entry leaves the matching LeftVentricleAnalysisResult property
        /// null.
        /// </summary>
        private const string WALL_THICKNESS_KEY = "XALVA-FR-014-01";
        private const string WALL_VOLUME        = "XALVA-FR-014-02";
        private const string WALL_MASS          = "XALVA-FR-014-03";
        private const string WALL_STRESS        = "XALVA-FR-014-04";
        private const string ED_LONG_AXIS       = "XALVA-FR-012-12";
        private const string ES_LONG_AXIS       = "XALVA-FR-012-13";
        private const string MASS_FORMULA_FACTOR = "XALVA-FR-014-05";
        private const string MASS_FORMULA_CONSTANT = "XALVA-FR-014-06";

        private const string CENTERLINE_EXTENDED_HYPO   = "XALVA-FR-015-08-";
        private const string CENTERLINE_EXTENDED_HYPER  = "XALVA-FR-015-07-";
        private const string CENTERLINE_EXTENDED_AKINECTIC = "XALVA-FR-015-09-";
        private const string CENTERLINE_TERRITORIAL_TYPE = "XALVA-FR-015-02-";
        private const string CENTERLINE_TERRITORIAL_SEVERITY = "XALVA-FR-015-01-";

        private const string REGIONAL_MOTION    = "XALVA-FR-008-01";
        private const string SLAGER_ANTERIOR_MARKER_VALUES  = "XALVA-FR-010-04";
        private const string SLAGER_POSTERIOR_MARKER_VALUES = "XALVA-FR-010-09";

        public LvaAnalysisResultIds()
        {
            BodySurfaceArea = BSA_KEY;
            EjectionFraction = EJECTION_FRACTION_KEY;
            EdFrontalArea = ED_FRONTAL_AREA_KEY;
            EdVolume = ED_VOLUME_KEY;
            EdVolumeIndex = ED_VOLUME_INDEX_KEY;
            EsFrontalArea = ES_FRONTAL_AREA_KEY;
            EsVolume = ES_VOLUME_KEY;
            EsVolumeIndex = ES_VOLUME_INDEX_KEY;
            StrokeVolume = STROKE_VOLUME_KEY;
            StrokeVolumeIndex = STROKE_VOLUME_INDEX_KEY;
            CardiacOutput = CARDIAC_OUTPUT_KEY;
            CardiacOutputIndex = CARDIAC_OUTPUT_INDEX_KEY;
            Formula = FORMULA_KEY;
            CenterlineExtentHyperkinectic = CENTERLINE_EXTENDED_HYPER;
            CenterlineExtentHypokinectic = CENTERLINE_EXTENDED_HYPO;
            CenterlineExtentAkinectic = CENTERLINE_EXTENDED_AKINECTIC;
            TerritorialType = CENTERLINE_TERRITORIAL_TYPE;
            TerritorialTypeSeverity = CENTERLINE_TERRITORIAL_SEVERITY;
            RegionalMotion = REGIONAL_MOTION;
            SlagerAnteriorMarker = SLAGER_ANTERIOR_MARKER_VALUES;
            SlagerPosteriorMarker = SLAGER_POSTERIOR_MARKER_VALUES;
            EDLongAxis = ED_LONG_AXIS;
            ESLongAxis = ES_LONG_AXIS;
            WallThickness = WALL_THICKNESS_KEY;
            WallMass = WALL_MASS;
            WallStress = WALL_STRESS;
            WallVolume = WALL_VOLUME;
            MassFormulaFactor = MASS_FORMULA_FACTOR;
            MassFormulaConstant = MASS_FORMULA_CONSTANT;
        }
    }
}
