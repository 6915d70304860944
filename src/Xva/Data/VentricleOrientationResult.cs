/*
 * Presents orientation and calibration details of an end-diastolic and an end-systolic image set
 * as text or nullable numbers. The constructor only stores its five inputs, any of which may be
 * null, and each property recomputes its value on every read. Rotation, Angulation and
 * SeriesNumber prefer the end-systolic set and fall back to the end-diastolic one, and missing
 * data shows as "-", an empty string or null.
 */
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.AnalysisApplication.ImageSet;
using ZalnoVex.AnalysisApplication.XRayImageSet;
using ZalnoVex.Language.Properties;
using System;
using System.Linq;
using System.Text;

namespace ZalnoVex.Xva.Data
{
    public class VentricleOrientationResult
    {
        private const string EMPTY_VALUE = "-";
        private IImageSet m_EdImageSet;
        private IImageSet m_EsImageSet;
        private ImageSetData m_EdFrameData;
        private ImageSetData m_EsFrameData;
        private Calibration m_Calibration;

        public VentricleOrientationResult(IImageSet edImageSet,
            IImageSet esImageSet,
            ImageSetData edFrameData,
            ImageSetData esFrameData,
            Calibration calibration)
        {
            m_EdImageSet = edImageSet;
            m_EsImageSet = esImageSet;
            m_EdFrameData = edFrameData;
            m_EsFrameData = esFrameData;
            m_Calibration = calibration;
        }

        /// <summary>
        /// Uses the file name of the first frame; a null image set gives "-".
        /// </summary>
        public string EDFilename => m_EdImageSet?.Frames[0].FileInfo.FileName ?? EMPTY_VALUE;

        public string ESFilename => m_EsImageSet?.Frames[0].FileInfo.FileName ?? EMPTY_VALUE;

        public string EDFrame
        {
            get
            {
                if (m_EdImageSet == null || m_EdFrameData == null)
                {
                    return EMPTY_VALUE;
                }
                // Shows the contour frame when a contour exists and the current frame otherwise.
                // Math.Max raises 0 or a negative number to 1, so contour frame 0 in a 30-frame
                // set reads "1 / 30".
                var currentFrame = m_EdFrameData.CountourAvailable ? m_EdFrameData.ContourFrameNumber : m_EdFrameData.CurrentFrameNumber;
                return $"{Math.Max(1, currentFrame)} / { m_EdImageSet.FrameCount}";
            }
        }

        public string ESFrame
        {
            get
            {
                if (m_EsImageSet == null || m_EsFrameData == null)
                {
                    return EMPTY_VALUE;
                }
                var currentFrame = m_EsFrameData.CountourAvailable ? m_EsFrameData.ContourFrameNumber : m_EsFrameData.CurrentFrameNumber;
                return $"{Math.Max(1, currentFrame)} / {m_EsImageSet.FrameCount}";
            }
        }

        public double? Rotation
        {
            get
            {
                // The image info comes from the ES set when there is one, but the frame index
                // comes from the ED frame data made zero-based, and it is -1 when there is no ED
                // frame data. The explicit cast throws InvalidCastException for an info object of
                // another non-null type, while a null info gives a null result.
                var generalImageInfo = (XRayGeneralImageInfo)((m_EsImageSet ?? m_EdImageSet)?.GeneralImageInfo);
                var frame = (m_EdFrameData?.ContourFrameNumber ?? 0) - 1;
                return generalImageInfo?.GetRotation(frame);
            }
        }

        public double? Angulation
        {
            get
            {
                var generalImageInfo = (XRayGeneralImageInfo)((m_EsImageSet ?? m_EdImageSet)?.GeneralImageInfo);
                var frame = (m_EdFrameData?.ContourFrameNumber ?? 0) - 1;
                return generalImageInfo?.GetAngulation(frame);
            }
        }

        public string SeriesNumber
        {
            get { return (m_EsImageSet ?? m_EdImageSet)?.SeriesNumber ?? string.Empty; }
        }

        public string CalibrationFactor
        {
            get { return AnalysisApplication.Common.Utils.GetCalibrationFactorString(m_Calibration); }
        }

        public string CalibrationMethod
        {
            get
            {
                // With no image set, a factor string of "-", or no object method, this returns the
                // shared translated method string from Utils instead.
                if ((m_EdImageSet ?? m_EsImageSet) == null 
                    || CalibrationFactor.Equals(EMPTY_VALUE) 
                    || string.IsNullOrWhiteSpace(m_Calibration?.ObjectMethod ?? string.Empty))
                {
                    return AnalysisApplication.Common.Utils.GetCalibrationMethodTranslatedString(m_Calibration);
                }

                string strObjectType = string.Empty;
                // The translated object type is appended in parentheses only for methods other
                // than Auto and Manual, and only when a type other than "-" is recorded.
                if (!string.IsNullOrEmpty(m_Calibration.ObjectType) 
                    && m_Calibration.ObjectType != EMPTY_VALUE
                    && m_Calibration.ObjectMethod != "Auto"
                    && m_Calibration.ObjectMethod != "Manual")
                {
                    strObjectType = " (" + Utils.TranslateCalibrationObjectType(m_Calibration.ObjectType) + ")";
                }

                // Looks up a resource named LBL_ plus the method in upper case; for example,
                // Catheter gives LBL_CATHETER. ResourceManager.GetString returns null for an
                // unknown name, and the concatenation then leaves only the object-type part.
                var translation = m_Calibration.ObjectMethod != EMPTY_VALUE ? Resources.ResourceManager.GetString("LBL_" + m_Calibration.ObjectMethod.ToUpper()) : m_Calibration.ObjectMethod;
                return translation + strObjectType;
            }
        }

        public string CalibrationObjectSize
        {
            get
            {
                if ((m_EdImageSet ?? m_EsImageSet) == null 
                    || CalibrationFactor.Equals(EMPTY_VALUE) 
                    || string.IsNullOrWhiteSpace(m_Calibration?.ObjectMethod ?? string.Empty))
                {
                    return EMPTY_VALUE;
                }

                var objectSize = AnalysisApplication.Common.Utils.Format1Decimal(m_Calibration.ObjectSize);
                // Catheter sizes use the French unit label and all other methods use millimetres.
                // A size of zero or less returns "-".
                var unit = m_Calibration.ObjectMethod == "Catheter" ? Resources.LBL_FRENCH : Resources.LBL_MM;
                if (m_Calibration.ObjectSize > 0.0)
                {
                    return objectSize + " " + unit;
                }

                return EMPTY_VALUE;
            }
        }
    }
}
