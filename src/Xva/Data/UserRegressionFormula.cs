namespace ZalnoVex.Xva.Data
{
    using ZalnoVex.XrayCommon.MVVM;

    /// <summary>
    /// MVVM Objekt class describes functionality and handling of the user regression formula
    /// </summary>
    public class UserRegressionFormula : ObservableObject
    {
        /// <summary>
        /// User defined parameter 1.
        /// </summary>
        private float m_EDOffset;

        /// <summary>
        /// User defined parameter 2.
        /// </summary>
        private float m_EDSlope;

        /// <summary>
        /// User defined parameter 3.
        /// </summary>
        private float m_ESSlope;

        /// <summary>
        /// User defined parameter 4.
        /// </summary>
        private float m_ESOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserRegressionFormula" /> class.
        /// </summary>
        public UserRegressionFormula()
        {
            // Defaults are applied through the setters, so a new instance starts with both slopes
            // at 1 and both offsets at 0 and raises four change notifications while it is being
            // built.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Gets or sets EDOffset.
        /// </summary>
        /// <value> The value of EDOffset. </value>
        public float EDOffset
        {
            get => this.m_EDOffset;

            set
            {
                this.m_EDOffset = value;
                // The notification is raised after the field is stored, so handlers read the new
                // value. It is raised even when the same value is assigned again. The name string
                // must match the property name or bound views will not refresh.
                this.RaisePropertyChanged("EDOffset");
            }
        }

        /// <summary>
        /// Gets or sets EDSlope.
        /// </summary>
        /// <value> The value of EDSlope. </value>
        public float EDSlope
        {
            get => this.m_EDSlope;

            set
            {
                this.m_EDSlope = value;
                this.RaisePropertyChanged("EDSlope");
            }
        }

        /// <summary>
        /// Gets or sets ESOffset.
        /// </summary>
        /// <value> The value of ESOffset. </value>
        public float ESOffset
        {
            get => this.m_ESOffset;

            set
            {
                this.m_ESOffset = value;
                this.RaisePropertyChanged("ESOffset");
            }
        }

        /// <summary>
        /// Gets or sets ESSlope.
        /// </summary>
        /// <value> The value of ESSlope. </value>
        public float ESSlope
        {
            get => this.m_ESSlope;

            set
            {
                this.m_ESSlope = value;
                this.RaisePropertyChanged("ESSlope");
            }
        }

        /// <summary>
        /// Translate this object to 'VentricularModuleAlgorithms'.
        /// </summary>
        /// <returns>The user regression formula.</returns>
        public ZalnoVex.CAASNET.Ventricular.UserRegressionFormula ToUserRegressionFormula()
        {
            // The returned object is newly created, so later edits to this instance do not reach
            // it.
            return new ZalnoVex.CAASNET.Ventricular.UserRegressionFormula
                       { EDOffset = this.EDOffset, ESOffset = this.ESOffset, EDSlope = this.EDSlope, ESSlope = this.ESSlope };
        }

        /// <summary>
        /// Init from a 'VentricularModuleAlgorithms' object.
        /// </summary>
        /// <param name="userRegressionFormula">The source object.</param>
        public void FromUserRegressionFormula(ZalnoVex.CAASNET.Ventricular.UserRegressionFormula userRegressionFormula)
        {
            // Each assignment raises its own notification, so listeners can observe a mix of old
            // and new values between the four steps. A null argument throws on the first read,
            // before any field changes.
            this.EDOffset = userRegressionFormula.EDOffset;
            this.EDSlope = userRegressionFormula.EDSlope;
            this.ESOffset = userRegressionFormula.ESOffset;
            this.ESSlope = userRegressionFormula.ESSlope;
        }

        /// <summary>
        /// Resets the UserRegressionFormula to their default values.
        /// </summary>
        public void SetDefaultValues()
        {
            // Each setter raises a notification, so a reset is observed as four separate changes.
            // Slope and offset values are set per phase, ED and ES independently.
            this.EDSlope = 1.0f;
            this.EDOffset = 0.0f;
            this.ESSlope = 1.0f;
            this.ESOffset = 0.0f;
        }
    }
}
