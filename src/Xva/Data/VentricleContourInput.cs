/*
 * Wraps a single Contour and moves it to and from the CAASNET VentricleContourInput by direct
 * assignment, with no conversion in either direction.
 */
using ZalnoVex.CAASNET;
using ZalnoVex.CAASNET.Ventricular;
using QA = ZalnoVex.CAASNET.Ventricular;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Ventricle contour input data type and object.
    /// </summary>
    public class VentricleContourInput
    {
        public Contour Contour { get; set; }

        #region Factory functions

        public void FromVentricleContourInput(QA.VentricleContourInput ventricleContourInput)
        {
            Contour = ventricleContourInput.Contour;
        }

        /// <summary>
        /// Builds a new CAASNET input object on each call, carrying the current Contour value as it
        /// is.
        /// </summary>
        public QA.VentricleContourInput ToVentricleContourInput()
        {
            return new QA.VentricleContourInput { Contour = Contour };
        }

        #endregion Factory functions
    }
}
