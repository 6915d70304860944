/*
 * Holds one wall-motion graph: per-point value series, kinesis and region index lists, the apex
 * location and a unit string. The fill method copies each member from the CAASNET
 * WallMotionGraphData. It ignores a null source, so callers can always create the object first and
 * fill it afterwards.
 */
using System;
using System.Collections.Generic;
using ZalnoVex.CAASNET.Ventricular;
using WallMotionGraphDataQA = ZalnoVex.CAASNET.Ventricular.WallMotionGraphData;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Wall motion graph data type and object.
    /// </summary>
    public class WallMotionGraphData
    {
        /// <summary>
        /// The akinesis index.
        /// </summary>
        public List<short> Akinetic { get; set; }

        /// <summary>
        /// The apex location (position of apex).
        /// </summary>
        public double ApexLocation { get; set; }

        public List<double> BottomPoints { get; set; }

        /// <summary>
        /// The hyperkinesis data.
        /// </summary>
        public List<short> Hyperkinetic { get; set; }

        /// <summary>
        /// The hypokinesis data.
        /// </summary>
        public List<short> Hypokinetic { get; set; }

        public List<double> MeanPoints { get; set; }

        public List<double> ModelPoints { get; set; }

        /// <summary>
        /// The regional map.
        /// </summary>
        public List<short> Regions { get; set; }

        public List<double> TopPoints { get; set; }

        public String Unit { get; set; }

        #region Factory functions

        public void FromWallMotionGraphData(WallMotionGraphDataQA wallMotionGraphData)
        {
            // A null source leaves this instance untouched. For a newly created instance that
            // means null lists, ApexLocation 0 and a null Unit.
            if (wallMotionGraphData == null)
            {
                return;
            }

            // List<T> is a reference type, so each list here is the same list object as in the
            // source. Adding to or changing a list through either object shows up in the other.
            Akinetic = wallMotionGraphData.Akinetic;
            ApexLocation = wallMotionGraphData.ApexLocation;
            BottomPoints = wallMotionGraphData.BottomPoints;
            Hyperkinetic = wallMotionGraphData.Hyperkinetic;
            Hypokinetic = wallMotionGraphData.Hypokinetic;
            MeanPoints = wallMotionGraphData.MeanPoints;
            ModelPoints = wallMotionGraphData.ModelPoints;
            Regions = wallMotionGraphData.Regions;
            TopPoints = wallMotionGraphData.TopPoints;
            Unit = wallMotionGraphData.Unit;
        }

        #endregion Factory functions
    }
}
