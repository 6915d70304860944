/*
 * Observable linear formula made of an offset and a slope, converted to and from the
 * CAASNET.Ventricular type of the same name. The constructor applies the defaults, slope 1 and
 * offset 0, so a new instance maps a value to itself until it is changed. Both setters raise
 * PropertyChanged on every assignment.
 */
using System.Runtime.Serialization;
using ZalnoVex.XrayCommon.MVVM;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Data of Regression Formula used for Volume calculation
    /// </summary>
    [DataContract]
    public class MonoPhaseRegressionFormula : ObservableObject
    {
        #region Members
       
        private float m_Offset;
        private float m_Slope;

        #endregion

        #region Constructor

        public MonoPhaseRegressionFormula()
        {
            SetDefaultValues();
        }

        #endregion
        #region Properties
        [DataMember(Order = 10)]
        public float Offset
        {
            get => m_Offset;
            set
            {
                m_Offset = value;
                RaisePropertyChanged("Offset");
            }
        }
        [DataMember(Order = 20)]
        public float Slope
        {
            get => m_Slope;
            set
            {
                m_Slope = value;
                RaisePropertyChanged("Slope");
            }
        }
        #endregion

        #region Methods


        /// <summary>
        /// Builds a new CAASNET object on each call, so later changes here do not reach a formula
        /// that was already returned.
        /// </summary>
        public CAASNET.Ventricular.MonoPhaseRegressionFormula ToMonoPhaseRegressionFormula()
        {
            return new CAASNET.Ventricular.MonoPhaseRegressionFormula
            {
                Offset = Offset,
                Slope = Slope
            };
        }
        /// <summary>
        /// Slope is assigned before Offset, so between the two notifications a listener sees the
        /// new slope together with the old offset.
        /// </summary>
        public void FromMonoPhaseRegressionFormula(CAASNET.Ventricular.MonoPhaseRegressionFormula monoPhaseRegressionFormula)
        {
            Slope = monoPhaseRegressionFormula.Slope;
            Offset = monoPhaseRegressionFormula.Offset;
        }
        public void SetDefaultValues()
        {
            Slope = 1.0f;
            Offset = 0.0f;
        }
        #endregion
    }
}
