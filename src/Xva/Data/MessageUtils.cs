/*
 * Turns a message id string from the ventricle analysis into display text from the Resources
 * class, and passes back its severity through an out parameter. One shared instance is created
 * when the type initializes and is exposed through Instance. The private constructor stops other
 * code from creating more. The class has no state of its own, so each result depends only on the
 * id passed in and the Resources text. An id with no matching case yields MessageType.Undefined
 * and an empty string.
 */
using ZalnoVex.AnalysisApplication.Messaging;
using ZalnoVex.AnalysisModules.Common;

namespace ZalnoVex.Xva.Data
{
    using Language.Properties;

    /// <summary>
    /// Utils for the ventricle message translation
    /// </summary>
    public sealed class MessageUtils : IMessageUtils
    {
        /// <summary>
        /// Created once when the type initializes. It has no fields, so calls through the shared
        /// instance have nothing in common beyond the Resources text they read.
        /// </summary>
        private static readonly MessageUtils m_Instance = new MessageUtils();

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageUtils" /> class.
        /// Avoid explicit default constructor. This will prevent the C# compiler from
        /// marking this type as before field initialization.
        /// </summary>
        private MessageUtils()
        { }

        /// <summary>
        /// Gets the only instance of this class
        /// </summary>
        public static MessageUtils Instance => m_Instance;

        /// <summary>
        /// Gets the translation of a messageId
        /// </summary>
        /// <param name="messageId">The message Id</param>
        /// <param name="type">The message type</param>
        /// <returns>The translated string</returns>
        public string GetTranslatedMessage(string messageId, out MessageType type)
        {
            // Each case label is compared with the id by exact, case-sensitive match. An id that
            // differs only in letter casing or spelling falls to default, and so does a null id.
            // Every branch assigns type before it returns, as the out parameter requires, so a new
            // case that skips this will not compile.
            switch (messageId)
            {
                case "WarningInappropriateRegressionFormula":
                    type = MessageType.Warning;
                    return Resources.WARNING_INAPPROPIATE_REGRESSION_FORMULA;
                case "WarningDuplicatePoint":
                    type = MessageType.Warning;
                    return Resources.WARNING_DUPLICATE_POINT;
                case "WarningWallCrossesEndocard":
                    type = MessageType.Warning;
                    return Resources.WARNING_WALL_CROSSES_ENDOCARD;
                case "WarningTouchBoundary":
                    type = MessageType.Warning;
                    return Resources.WARNING_TOUCH_BOUNDARY;
                case "WarningValveIncorrect":
                    type = MessageType.Warning;
                    return Resources.WARNING_VALVE_INCORRECT;
                case "WarningApexIncorrect":
                    type = MessageType.Warning;
                    return Resources.WARNING_APEX_INCORRECT;
                // The label must equal the incoming id character for character. Its spelling
                // differs from the resource property it returns, so making the two spellings alike
                // would stop this id from matching.
                case "WarningWallTicknessNotPossible":
                    type = MessageType.Warning;
                    return Resources.WARNING_WALL_THICKNESS_NOT_POSSIBLE;
                case "WarningCenterlineWMNotPossible":
                    type = MessageType.Warning;
                    return Resources.WARNING_CENTERLINE_WM_NOT_POSSIBLE;
                case "WarningRegionalWMNotPossible":
                    type = MessageType.Warning;
                    return Resources.WARNING_REGIONAL_WM_NOT_POSSIBLE;
                case "WarningRadialWMNotPossible":
                    type = MessageType.Warning;
                    return Resources.WARNING_RADIAL_WM_NOT_POSSIBLE;
                case "WarningSlagerWMNotPossible":
                    type = MessageType.Warning;
                    return Resources.WARNING_SLAGER_WM_NOT_POSSIBLE;
                case "ErrorTooFewCorrectionPoints":
                    type = MessageType.Error;
                    return Resources.ERROR_TOO_SHORT_CORRECTION;
                case "ErrorCorrectionNotPossible":
                    type = MessageType.Error;
                    return Resources.ERROR_CORRECTION_NOT_APPLIED;
                // This id begins with Error but returns MessageType.Warning and the same text as
                // WarningWallCrossesEndocard. The severity comes from each case body and is never
                // derived from the id's prefix.
                case "ErrorWallCrossesEndocard":
                    type = MessageType.Warning;
                    return Resources.WARNING_WALL_CROSSES_ENDOCARD;
                case "ErrorTooFewWallPoints":
                    type = MessageType.Error;
                    return Resources.ERROR_TOO_FEW_WALL_POINTS;
                case "ErrorOptimizationNotPossible":
                    type = MessageType.Error;
                    return Resources.ERROR_OPTIMIZATION_NOT_POSSIBLE;
                // ERROR_VENTRICLE_DETECTION_NOT_POSSIBLE is shared by this id and by MemoryFull
                // and InternalError further down. All three show the same text with
                // MessageType.Error.
                case "ErrorDetectionNotPossible":
                    type = MessageType.Error;
                    return Resources.ERROR_VENTRICLE_DETECTION_NOT_POSSIBLE;
                case "ErrorOutsideValidImageArea":
                    type = MessageType.Error;
                    return Resources.ERROR_POINT_OUTSIDE_VALID_IMAGE_AREA;
                case "WarningLossyJpegEncodedImage":
                    type = MessageType.Warning;
                    return Resources.WARNING_LOSSY_JPEG_ENCODED_IMAGE;
                case "WarningRemarkedAndRedetected":
                    type = MessageType.Warning;
                    return Resources.WARNING_REMARKED_AND_REDETECTED;
                case "WarningContourLost":
                    type = MessageType.Warning;
                    return Resources.WARNING_CONTOUR_LOST;
                // WarningContourLost and WarningSwapContourLost return the same
                // WARNING_CONTOUR_LOST text. They are separate cases rather than stacked labels,
                // so either one's severity or text can change without affecting the other.
                case "WarningSwapContourLost":
                    type = MessageType.Warning;
                    return Resources.WARNING_CONTOUR_LOST;
                case "WarningInvalidRotationValue":
                    type = MessageType.Warning;
                    return Resources.WARNING_INVALID_ROTATION_VALUE;
                case "WarningInvalidAngulationValue":
                    type = MessageType.Warning;
                    return Resources.WARNING_INVALID_ANGULATION_VALUE;
                case "WarningNoWeightValue":
                    type = MessageType.Warning;
                    return Resources.WARNING_NO_WEIGHT_VALUE;
                case "WarningNoHeightValue":
                    type = MessageType.Warning;
                    return Resources.WARNING_NO_HEIGHT_VALUE;
                // NoAcquisitionDate and NoBirthDate have no Warning prefix yet return
                // MessageType.Warning. A lookup depends only on the exact label text.
                case "NoAcquisitionDate":
                    type = MessageType.Warning;
                    return Resources.WARNING_NO_ACQUISITION_DATE;
                case "NoBirthDate":
                    type = MessageType.Warning;
                    return Resources.WARNING_NO_BIRTH_DATE;
                case "WarningNoHeartRateValue":
                    type = MessageType.Warning;
                    return Resources.WARNING_NO_HEART_RATE_VALUE;
                case "WarningImageNotCalibrated":
                    type = MessageType.Warning;
                    return Resources.WARNING_IMAGE_NOT_CALIBRATED;
                // Returns the same ERROR_NOT_SUITABLE_FOR_ANALYSIS text as
                // ErrorIncorrectImageFormat and ErrorNotSuitableForAnalysis below.
                // WarningImageNotCalibrated above has its own warning text instead.
                case "ErrorImageNotCalibrated":
                    type = MessageType.Error;
                    return Resources.ERROR_NOT_SUITABLE_FOR_ANALYSIS;
                case "ErrorStudyUidMismatch":
                    type = MessageType.Error;
                    return Resources.ERROR_STUDY_UID_MISMATCH;
                case "ErrorBiplaneUnlicensed":
                    type = MessageType.Error;
                    return Resources.ERROR_BIPLANE_UNLICENSED;
                case "WarningNoBiplaneWithoutCF":
                    type = MessageType.Warning;
                    return Resources.WARNING_NO_BIPLANE_WITHOUTCF;
                // These stacked labels share one body, so the rotation, angulation and
                // aspect-ratio mismatch ids all yield MessageType.Error with the
                // ERROR_ASPECT_RATIO_MISMATCH text. A label added directly above this body joins
                // the group.
                case "ErrorRotationMismatch":
                case "ErrorAngulationMismatch":
                case "ErrorAspectRatioMismatch":
                    type = MessageType.Error;
                    return Resources.ERROR_ASPECT_RATIO_MISMATCH;
                case "ErrorCalibrationFactorMismatch":
                    type = MessageType.Error;
                    return Resources.ERROR_CALIBRATION_FACTOR_MISMATCH;
                case "ErrorPatientIdMismatch":
                    type = MessageType.Error;
                    return Resources.ERROR_PATIENT_ID_MISMATCH;
                case "ErrorInvalidAdministrativeData":
                    type = MessageType.Error;
                    return Resources.ERROR_INVALID_ADMINISTRATIVE_DATA_VALUE;
                // The label starts with a lower-case letter and must match the incoming id exactly
                // as written.
                case "frameAlreadyMarkerd":
                    type = MessageType.Error;
                    return Resources.ERROR_FRAME_ALREADY_MARKED_IN_A_DIFFERENT_PHASE;
                case "ErrorIncorrectImageFormat":
                case "ErrorNotSuitableForAnalysis":
                    type = MessageType.Error;
                    return Resources.ERROR_NOT_SUITABLE_FOR_ANALYSIS;
                // This id gets its own case and text because a switch matches whole strings. It is
                // never treated as ErrorIncorrectImageFormat with a suffix.
                case "ErrorIncorrectImageFormatSecondaryCaptureImageStorage":
                    type = MessageType.Error;
                    return Resources.ERROR_NOT_SUITABLE_FOR_ANALYSIS_SECONDARY_CAPTURE;
                case "ErrorValveOrApexTooClose":
                    type = MessageType.Error;
                    return Resources.ERROR_APEX_OR_VALVE_TOO_CLOSE;
                // WarningEpicardialDiscarded and WarningInvalidEpicardWall share
                // WARNING_EPICARDIAL_WALL_DISCARDED. ErrorInvalidEpicardContour returns the Error
                // counterpart of that text.
                case "WarningEpicardialDiscarded":
                    type = MessageType.Warning;
                    return Resources.WARNING_EPICARDIAL_WALL_DISCARDED;
                case "ErrorInvalidEpicardContour":
                    type = MessageType.Error;
                    return Resources.ERROR_EPICARDIAL_WALL_DISCARDED;
                case "WarningInvalidEpicardWall":
                    type = MessageType.Warning;
                    return Resources.WARNING_EPICARDIAL_WALL_DISCARDED;
                case "ErrorNoExportDataAvailable":
                    type = MessageType.Error;
                    return Resources.ERROR_NO_EXPORT_DATA_AVAILABLE;
                case "WarningAutoFrameDetected":
                    type = MessageType.Warning;
                    return Resources.WARNING_AUTO_FRAME_DETECTED;
                case "WarningCustSaveUtilNotFound":
                    type = MessageType.Warning;
                    return Resources.WARNING_CUST_SAVE_UTIL_NOT_FOUND;
                case "ErrorAngioNotAllowed":
                    type = MessageType.Error;
                    return Resources.ERROR_ANGIO_NOT_ALLOWED;
                case "MemoryFull":
                    type = MessageType.Error;
                    return Resources.ERROR_VENTRICLE_DETECTION_NOT_POSSIBLE;
                case "InternalError":
                    type = MessageType.Error;
                    return Resources.ERROR_VENTRICLE_DETECTION_NOT_POSSIBLE;
                // The ED and ES redetection warnings mirror each other with separate texts, so
                // exchanging their resources would name the opposite phase.
                case "WarningEDRedetectBasedOnES":
                    type = MessageType.Warning;
                    return Resources.WARNING_ED_REDETECT_BASED_ON_ES;
                case "WarningESRedetectBasedOnED":
                    type = MessageType.Warning;
                    return Resources.WARNING_ES_REDETECT_BASED_ON_ED;
                // Reached for a null id or any id not listed above. It returns Undefined with
                // string.Empty instead of throwing, so a caller can test the type to detect an id
                // that has no translation.
                default:
                    type = MessageType.Undefined;
                    return string.Empty;
            }
        }
    }
}
