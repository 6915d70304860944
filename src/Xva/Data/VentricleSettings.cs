/*
 * Stores the ventricle analysis settings for XML serialization and tracks whether the user changed
 * them. The setters of the rotation ranges, IndexMethod and UseCathlabView set a one-way
 * SettingsChanged flag, which only ResetSettingsChangedFlag clears. The constructor runs
 * SetDefaultValues, which builds CalibrationSettings with its limits and the rotation ranges, so
 * both are non-null after construction. Clone copies those objects rather than sharing them, while
 * ClearAllEventHandlers detaches listeners and drops CalibrationSettings.
 */
using System;
using System.Xml.Serialization;
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.Common;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Stores ventricle analysis settings for serialization.
    /// </summary>
    [Serializable]
    public class VentricleSettings : ZalnoVex.AnalysisModules.Common.AnalysisSettings
    {
        #region Delegate declarations

        /// <summary>
        /// Signature for listeners that receive the updated settings object.
        /// </summary>
        public delegate void SettingsUpdatedDelegate(VentricleSettings ventricleSettings);

        #endregion Delegate declarations

        #region Constants

        public const double HEART_RATE_MIN = 10;

        public const double HEART_RATE_MAX = 350;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// SetDefaultValues is virtual, so an override in a derived class runs here before that
        /// class's own constructor body and field initializers have finished.
        /// </summary>
        public VentricleSettings()
        {
            SetDefaultValues();
        }

        #endregion Constructors

        #region Attributes

        /// <summary>
        /// A public delegate field, left out of XML output by XmlIgnore. The shallow copy in Clone
        /// shares its handlers with the clone.
        /// </summary>
        [XmlIgnore]
        public SettingsUpdatedDelegate OnSettingsUpdated;

        private BoundedRange m_FrontalRotationRange;

        private BoundedRange m_LateralRotationRange;

        private IndexMethod m_IndexMethod;

        private bool m_UseCathlabView;

        #endregion Attributes

        #region Properties

        [XmlIgnore]
        public string ModuleName
        {
            get;
            set;
        }

        public CalibrationSettings CalibrationSettings
        {
            get;
            set;
        }

        public BoundedRange FrontalRotationRange
        {
            get
            {
                return m_FrontalRotationRange;
            }
            // The field must be non-null when this setter runs, which SetDefaultValues guarantees.
            // If the flag is already true, the comparison is skipped and the flag stays true.
            set
            {
                // The flag only moves from false to true here. For example, changing from range A
                // to B and back to A still leaves SettingsChanged true until
                // ResetSettingsChangedFlag runs.
                if (!SettingsChanged)
                {
                    SettingsChanged = !m_FrontalRotationRange.Equals(value);
                }
                m_FrontalRotationRange = value;
            }
        }

        public BoundedRange LateralRotationRange
        {
            get
            {
                return m_LateralRotationRange;
            }
            set
            {
                if (!SettingsChanged)
                {
                    SettingsChanged = !m_LateralRotationRange.Equals(value);
                }

                m_LateralRotationRange = value;
            }
        }

        public IndexMethod IndexMethod
        {
            get
            {
                return m_IndexMethod;
            }
            set
            {
                if (!SettingsChanged)
                {
                    // For example, BSA to Weight sets the flag, and setting Weight back to BSA
                    // leaves it true.
                    SettingsChanged = !(m_IndexMethod == value);
                }
                m_IndexMethod = value;
            }
        }

        public bool UseCathlabView
        {
            get
            {
                return m_UseCathlabView;
            }
            set
            {
                if (!SettingsChanged)
                {
                    SettingsChanged = !(value == m_UseCathlabView);
                }
                m_UseCathlabView = value;
            }
        }

        public bool DefaultUseCathlabView
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer builds the object with the parameterless constructor and then calls the
        /// public setters. A deserialized file whose values differ from the defaults therefore
        /// arrives with this flag already set.
        /// </summary>
        [XmlIgnore]
        public bool SettingsChanged
        {
            get;
            protected set;
        }

        /// <summary>
        /// Not assigned in SetDefaultValues, so it keeps the enum's zero value unless a derived
        /// class sets it.
        /// </summary>
        [XmlIgnore]
        public VentricleDetectionType DefaultVentricleDetectionType
        {
            get;
            protected set;
        }

        public VentricleDetectionType VentricleDetectionType
        {
            get;
            set;
        }

        [XmlIgnore]
        public AnalysisCorrectionType DefaultLastUsedCorrectionMethod
        {
            get;
            protected set;
        }

        public AnalysisCorrectionType LastUsedCorrectionMethod
        {
            get;
            set;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// MemberwiseClone copies every field shallowly, including SettingsChanged and the
        /// OnSettingsUpdated delegate. CalibrationSettings and both ranges are then cloned again,
        /// so edits to the clone's calibration or ranges do not reach the original. The ?. operator
        /// lets a null CalibrationSettings, as left by ClearAllEventHandlers, stay null in the
        /// clone.
        /// </summary>
        public override object Clone()
        {
            var clone = (VentricleSettings)base.MemberwiseClone();
            clone.CalibrationSettings = (CalibrationSettings)CalibrationSettings?.Clone();
            clone.m_FrontalRotationRange = (BoundedRange)m_FrontalRotationRange?.Clone();
            clone.m_LateralRotationRange = (BoundedRange)m_LateralRotationRange?.Clone();
            return clone;
        }

        public void ClearAllEventHandlers()
        {
            if (OnSettingsUpdated != null)
            {
                // GetInvocationList returns a separate array, so removing handlers during the loop
                // is fine, and the field ends up null.
                foreach (Delegate d in OnSettingsUpdated.GetInvocationList())
                {
                    OnSettingsUpdated -= (SettingsUpdatedDelegate)d;
                }
            }

            // CalibrationSettings must be non-null at this point. It is null afterwards, so a
            // second call needs SetDefaultValues in between.
            CalibrationSettings.ClearAllEventHandlers();
            CalibrationSettings = null;
        }

        /// <summary>
        /// Each chained assignment gives the current value and its Default counterpart the same
        /// number, e.g. CalSphereSizeMax and DefaultCalSphereSizeMax both become 100. A fresh
        /// CalibrationSettings replaces any existing one without going through the change flag.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            CalibrationSettings = new CalibrationSettings();

            CalibrationSettings.CalSphereSizeMax = CalibrationSettings.DefaultCalSphereSizeMax = 100;
            CalibrationSettings.CalSphereSizeMin = CalibrationSettings.DefaultCalSphereSizeMin = 20;

            CalibrationSettings.CalDistanceSizeMax = CalibrationSettings.DefaultCalDistanceSizeMax = 200;
            CalibrationSettings.CalDistanceSizeMin = CalibrationSettings.DefaultCalDistanceSizeMin = 5;

            // The image-intensifier limits (1 to 1000) have no Default counterpart set here.
            CalibrationSettings.CalIISizeMax = 1000;
            CalibrationSettings.CalIISizeMin = 1;

            CalibrationSettings.CalCatheterSizeMin = CalibrationSettings.DefaultCalCatheterSizeMin = 4;
            CalibrationSettings.CalCatheterSizeMax = CalibrationSettings.DefaultCalCatheterSizeMax = 12;

            CalibrationSettings.CalManualPixelSizeMin = CalibrationSettings.DefaultCalManualPixelSizeMin = 0.01;
            CalibrationSettings.CalManualPixelSizeMax = CalibrationSettings.DefaultCalManualPixelSizeMax = 3;

            // SodMin and SidMin share a lower bound of 200, but their upper bounds differ: 2400
            // for SID and 1500 for SOD.
            CalibrationSettings.SodMin = CalibrationSettings.SidMin = 200;
            CalibrationSettings.SidMax = 2400;
            CalibrationSettings.SodMax = 1500;

            CalibrationSettings.VerticalPixelSpacingMin = 0.01;
            CalibrationSettings.VerticalPixelSpacingMax = 3;

            // Assigned to the fields directly, so these bypass the change check in the property
            // setters and leave SettingsChanged alone.
            m_LateralRotationRange = new BoundedRange();
            m_FrontalRotationRange = new BoundedRange();

            CalibrationSettings.CalibrationObjectType = CalibrationSettings.DefaultCalibrationObjectType = CalibrationObjectType.XRayCatheter;

            // Unlike the ranges, these go through the property setters. On an instance where
            // UseCathlabView or IndexMethod differs from these defaults, calling SetDefaultValues
            // sets SettingsChanged to true.
            UseCathlabView = DefaultUseCathlabView = false;

            IndexMethod = IndexMethod.BSA;

            // Last-used and default correction methods both start as Kimoto. These auto-properties
            // have no change tracking.
            LastUsedCorrectionMethod = DefaultLastUsedCorrectionMethod = AnalysisCorrectionType.Kimoto;
        }

        /// <summary>
        /// The only way to clear the one-way flag set by the tracked property setters.
        /// </summary>
        public void ResetSettingsChangedFlag()
        {
            SettingsChanged = false;
        }

        #endregion Methods
    }
}
