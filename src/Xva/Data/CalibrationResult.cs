/*
 * Turns a frontal and a lateral calibration, either of which may be null, into values a view can
 * show: factor, method type, object size, and strings that combine them with units. Each getter
 * recomputes its value from the stored Calibration on every read, and the lateral getters repeat
 * the frontal logic. A missing calibration gives a zero factor and size, which the string getters
 * turn into Utils.EMPTY_VALUE or an empty unit. Object size is shown only when it is positive and
 * the method type is known and not ManualCalibration; Catheter sizes carry the French label and
 * all other sizes the millimetre label.
 */
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.Language.Properties;
using ZalnoVex.XrayCommon.MVVM;

namespace ZalnoVex.Xva.Data
{
    public class CalibrationResult : ObservableObject
    {
        #region members
        /// <summary>
        /// Stored as passed; the numeric getters substitute 0 for a null calibration, while the
        /// Utils calls receive the reference unchanged.
        /// </summary>
        private Calibration m_FrontalCal;
        private Calibration m_LateralCal;
        #endregion

        #region constructor
        public CalibrationResult(Calibration frontalCal, Calibration lateralCal)
        {
            m_FrontalCal = frontalCal;
            m_LateralCal = lateralCal;
        }
        #endregion

        #region public properties
        public string FrontalCalibrationType
        {
            get
            {
                return Utils.GetCalibrationMethodTranslatedString(m_FrontalCal);
            }
        }

        public double FrontalCalibrationFactor
        {
            get
            {
                // VerticalCF is the value reported as the calibration factor; 0 stands for "no
                // calibration".
                return m_FrontalCal != null ? m_FrontalCal.VerticalCF : 0;
            }
        }

        public string FrontalCalibrationFactorString
        {
            get
            {
                // A factor of exactly 0 shows Utils.EMPTY_VALUE; any other value is rendered by
                // Format4Decimals, followed by a space and the calibration unit label.
                return FrontalCalibrationFactor.Equals(0) ? Utils.EMPTY_VALUE : Utils.Format4Decimals(FrontalCalibrationFactor) + " " + Language.Properties.Resources.LBL_CALIBRATION_UNIT;
            }
        }

        public ManualCalibrationMethodType? FrontalCalibrationMethodType
        {
            get
            {
                return Utils.GetCalibrationMethodType(m_FrontalCal);
            }
        }

        public double FrontalCalibrationObjectSize
        {
            get
            {
                return m_FrontalCal != null ? m_FrontalCal.ObjectSize : 0;
            }
        }

        public string FrontalCalibrationObjectSizeString
        {
            get
            {
                // A size is shown only when it is positive and the method type is known; either
                // failure yields the empty placeholder, not "0".
                if (FrontalCalibrationObjectSize <= 0 || !FrontalCalibrationMethodType.HasValue)
                {
                    return Utils.EMPTY_VALUE;
                }

                // Manual calibration shows no object size even when the Calibration holds one.
                if (FrontalCalibrationMethodType.Value == ManualCalibrationMethodType.ManualCalibration)
                {
                    return Utils.EMPTY_VALUE;
                }

                // Catheter sizes are labelled in French, every other method in millimetres; e.g. a
                // Catheter size of 6 gives Format1Decimal(6) + " " + LBL_FRENCH.
                string suffix = FrontalCalibrationMethodType.Value == ManualCalibrationMethodType.Catheter ? Resources.LBL_FRENCH : Resources.LBL_MM;
                return Utils.Format1Decimal(FrontalCalibrationObjectSize) + " " + suffix;
            }
        }

        /// <summary>
        /// Combines the type text with the size text, but uses the same guards as the size string
        /// so that invalid or manual cases show the type alone.
        /// </summary>
        public string FrontalCalibrationTypeObjectSizeString
        {
            get
            {
                if (FrontalCalibrationObjectSize <= 0 || !FrontalCalibrationMethodType.HasValue)
                {
                    return FrontalCalibrationType;
                }

                if (FrontalCalibrationMethodType.Value == ManualCalibrationMethodType.ManualCalibration)
                {
                    return FrontalCalibrationType;
                }

                // With no type text, the size is shown without a leading separator.
                if (string.IsNullOrEmpty(FrontalCalibrationType))
                {
                    return FrontalCalibrationObjectSizeString;
                }

                return FrontalCalibrationType + " " + FrontalCalibrationObjectSizeString;
            }
        }

        /// <summary>
        /// Returns only the unit, and uses "" rather than EMPTY_VALUE so the caller can append it
        /// directly.
        /// </summary>
        public string FrontalCalibrationObjectSizeUnit
        {
            get
            {
                if (FrontalCalibrationObjectSize <= 0 || !FrontalCalibrationMethodType.HasValue)
                {
                    return "";
                }

                if (FrontalCalibrationMethodType.Value == ManualCalibrationMethodType.ManualCalibration)
                {
                    return "";
                }

                // Looks up the same two resource entries by key name through the ResourceManager,
                // using the same Catheter-versus-other rule as the size string.
                return Language.Properties.Resources.ResourceManager.GetString(FrontalCalibrationMethodType.Value == ManualCalibrationMethodType.Catheter ? nameof(Resources.LBL_FRENCH) : nameof(Resources.LBL_MM));
            }
        }

        /// <summary>
        /// The lateral members below mirror the frontal ones, reading m_LateralCal instead of
        /// m_FrontalCal.
        /// </summary>
        public string LateralCalibrationFactorString
        {
            get
            {
                return LateralCalibrationFactor.Equals(0) ? Utils.EMPTY_VALUE : Utils.Format4Decimals(LateralCalibrationFactor) + " " + Language.Properties.Resources.LBL_CALIBRATION_UNIT;
            }
        }

        public string LateralCalibrationType
        {
            get
            {
                return Utils.GetCalibrationMethodTranslatedString(m_LateralCal);
            }
        }

        public double LateralCalibrationFactor
        {
            get
            {
                // Zero when there is no lateral calibration, which LateralCalibrationFactorString
                // turns into the empty placeholder.
                return m_LateralCal != null ? m_LateralCal.VerticalCF : 0;
            }
        }

        public ManualCalibrationMethodType? LateralCalibrationMethodType
        {
            get
            {
                return Utils.GetCalibrationMethodType(m_LateralCal);
            }
        }

        public double LateralCalibrationObjectSize
        {
            get
            {
                return m_LateralCal != null ? m_LateralCal.ObjectSize : 0;
            }
        }

        public string LateralCalibrationObjectSizeString
        {
            get
            {
                if (LateralCalibrationObjectSize <= 0 || !LateralCalibrationMethodType.HasValue)
                {
                    return Utils.EMPTY_VALUE;
                }

                if (LateralCalibrationMethodType.Value == ManualCalibrationMethodType.ManualCalibration)
                {
                    return Utils.EMPTY_VALUE;
                }

                string suffix = LateralCalibrationMethodType.Value == ManualCalibrationMethodType.Catheter ? Resources.LBL_FRENCH : Resources.LBL_MM;
                return Utils.Format1Decimal(LateralCalibrationObjectSize) + " " + suffix;
            }
        }

        public string LateralCalibrationTypeObjectSizeString
        {
            get
            {
                // Same fallback order as the frontal version: type alone, then size alone, then
                // both.
                if (LateralCalibrationObjectSize <= 0 || !LateralCalibrationMethodType.HasValue)
                {
                    return LateralCalibrationType;
                }

                if (LateralCalibrationMethodType.Value == ManualCalibrationMethodType.ManualCalibration)
                {
                    return LateralCalibrationType;
                }

                if (string.IsNullOrEmpty(LateralCalibrationType))
                {
                    return LateralCalibrationObjectSizeString;
                }

                return LateralCalibrationType + " " + LateralCalibrationObjectSizeString;
            }
        }

        public string LateralCalibrationObjectSizeUnit
        {
            get
            {
                if (LateralCalibrationObjectSize <= 0 || !LateralCalibrationMethodType.HasValue)
                {
                    return "";
                }

                if (LateralCalibrationMethodType.Value == ManualCalibrationMethodType.ManualCalibration)
                {
                    return "";
                }

                // Empty string for missing, non-positive or manual cases, otherwise the French or
                // millimetre label.
                return Language.Properties.Resources.ResourceManager.GetString(LateralCalibrationMethodType.Value == ManualCalibrationMethodType.Catheter ? nameof(Resources.LBL_FRENCH) : nameof(Resources.LBL_MM));
            }
        } 
        #endregion
    }
}
