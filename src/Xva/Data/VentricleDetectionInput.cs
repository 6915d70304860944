namespace ZalnoVex.Xva.Data
{
    using CAASNET;
    using System.Drawing;

    /// <summary>
    /// Derived from VentricleDetectionInputId.
    /// Contais all data needed to detect a contour.
    /// </summary>
    public class VentricleDetectionInput
    {
        /// <summary>
        /// Gets or sets the apex to AnalysisModules.CAASNET.Ventricular.VentricleDetectionInput.DetectionType.
        /// </summary>
        /// <value> The apex. </value>
        public PointF Apex { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Contour" /> object.
        /// </summary>
        /// <value> The ventricle <see cref="Contour" />. </value>
        public Contour Contour { get; set; }

        /// <summary>
        /// Gets or sets the detection type.
        /// </summary>
        /// <value> The detection type. </value>
        public VentricleDetectionType DetectionType { get; set; }

        /// <summary>
        /// Gets or sets the spline nodes.
        /// </summary>
        /// <value> The <see cref="Contour" />. </value>
        public Contour SplineNodes { get; set; }

        /// <summary>
        /// Gets or sets the ventricle to valve1.
        /// </summary>
        /// <value> The valve 1. </value>
        public PointF Valve1 { get; set; }

        /// <summary>
        /// Gets or sets the ventricle to valve2.
        /// </summary>
        /// <value> The valve 2. </value>
        public PointF Valve2 { get; set; }

        /// <summary>
        /// Translate this object to object of type 'VentricularModuleAlgorithms'.
        /// </summary>
        /// <returns>The VentricleDetectionInput.</returns>
        public CAASNET.Ventricular.VentricleDetectionInput ToVentricleDetectionInput()
        {
            // A DetectionType not handled below returns null.
            CAASNET.Ventricular.VentricleDetectionInput ventricleDetectioninput = null;
            switch (this.DetectionType)
            {
                case VentricleDetectionType.Manual:
                    // Manual detection passes the valves and the contour; the apex is not passed.
                    ventricleDetectioninput = new CAASNET.Ventricular.VentricleDetectionInput(
                        this.DetectionType.ToVentricleDetectionType(),
                        this.Valve1,
                        this.Valve2,
                        this.Contour);
                    break;

                case VentricleDetectionType.Auto:
                    // Auto detection passes only the two valves and the apex.
                    ventricleDetectioninput = new CAASNET.Ventricular.VentricleDetectionInput(this.Valve1, this.Valve2, this.Apex);
                    break;

                case VentricleDetectionType.Spline:
                    // Spline detection copies every field onto the new object.
                    ventricleDetectioninput = new CAASNET.Ventricular.VentricleDetectionInput();
                    ventricleDetectioninput.DetectionType = this.DetectionType.ToVentricleDetectionType();
                    ventricleDetectioninput.Apex = this.Apex;
                    ventricleDetectioninput.Contour = this.Contour;
                    ventricleDetectioninput.SplineNodes = this.SplineNodes;
                    ventricleDetectioninput.Valve1 = this.Valve1;
                    ventricleDetectioninput.Valve2 = this.Valve2;
                    break;
            }

            return ventricleDetectioninput;
        }

        /// <summary>
        /// Convert this object to a VentricleDetectionInput object.
        /// </summary>
        /// <param name="ventricleDetectionInput">The VentricleDetectionInput object to convert.</param>
        public void FromVentricleDetectionInput(CAASNET.Ventricular.VentricleDetectionInput ventricleDetectionInput)
        {
            // All fields are copied regardless of detection type, so fields that type does not use
            // are carried over as well.
            this.Apex = ventricleDetectionInput.Apex;
            this.Contour = ventricleDetectionInput.Contour;
            this.DetectionType = ventricleDetectionInput.DetectionType.FromVentricleDetectionType();
            this.SplineNodes = ventricleDetectionInput.SplineNodes;
            this.Valve1 = ventricleDetectionInput.Valve1;
            this.Valve2 = ventricleDetectionInput.Valve2;
        }

        /// <summary>
        /// This method determines if a contour is defined.
        /// </summary>
        /// <returns>
        /// <c>true</c> if a contour is defined; otherwise <c>false</c>.
        /// </returns>
        public bool ContourPresent()
        {
            // Auto counts as having no contour only when the apex and both valves are all at the
            // origin. A single non-zero point counts as present.
            if (this.DetectionType == VentricleDetectionType.Auto &&
                this.Apex == new PointF(0, 0) && this.Valve1 == new PointF(0, 0) && this.Valve2 == new PointF(0, 0))
            {
                return false;
            }

            if (this.DetectionType == VentricleDetectionType.Manual && (this.Contour == null || this.Contour.IsEmpty))
            {
                return false;
            }

            // A spline needs at least three nodes.
            if (this.DetectionType == VentricleDetectionType.Spline && (this.SplineNodes == null || this.SplineNodes.Points.Count < 3))
            {
                return false;
            }

            // A type with no check above always counts as present.
            return true;
        }
    }
}
