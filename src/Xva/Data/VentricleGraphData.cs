/*
 * Collects the wall-motion graphs of a ventricle analysis: five single graphs and a list of Slager
 * graphs, filled from the CAASNET VentricleGraphData. Each graph goes through
 * WallMotionGraphData.FromWallMotionGraphData. Because that method returns early on null, every
 * single-graph property is still non-null afterwards even when its source is missing.
 */
using System.Collections.Generic;
using ZalnoVex.CAASNET.Ventricular;
using QA = ZalnoVex.CAASNET.Ventricular;

namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Ventricle graph data type and object.
    /// </summary>
    public class VentricleGraphData
    {
        public WallMotionGraphData CenterlineMotionGraphData { get; set; }

        public WallMotionGraphData CenterlineStandardDeviationGraphData { get; set; }

        /// <summary>
        /// The radial motion graph data object.
        /// </summary>
        public WallMotionGraphData RadialMotionGraphData { get; set; }

        /// <summary>
        /// The radial standard deviation graph data object.
        /// </summary>
        public WallMotionGraphData RadialStandardDeviationGraphData { get; set; }

        /// <summary>
        /// The regional data graph data object.
        /// </summary>
        public WallMotionGraphData RegionalGraphData { get; set; }

        public List<WallMotionGraphData> SlagerGraphData { get; set; }

        #region Factory functions

        public void FromVentricleGraphData(QA.VentricleGraphData ventricleGraphData)
        {
            // The graph object is created before the null check inside FromWallMotionGraphData. A
            // missing source graph therefore yields an instance with null lists, ApexLocation 0
            // and a null Unit, rather than a null property.
            CenterlineMotionGraphData = new WallMotionGraphData();
            CenterlineMotionGraphData.FromWallMotionGraphData(ventricleGraphData.CenterlineMotionGraphData);

            CenterlineStandardDeviationGraphData = new WallMotionGraphData();
            CenterlineStandardDeviationGraphData.FromWallMotionGraphData(ventricleGraphData.CenterlineStandardDeviationGraphData);

            RadialMotionGraphData = new WallMotionGraphData();
            RadialMotionGraphData.FromWallMotionGraphData(ventricleGraphData.RadialMotionGraphData);

            RadialStandardDeviationGraphData = new WallMotionGraphData();
            RadialStandardDeviationGraphData.FromWallMotionGraphData(ventricleGraphData.RadialStandardDeviationGraphData);

            RegionalGraphData = new WallMotionGraphData();
            RegionalGraphData.FromWallMotionGraphData(ventricleGraphData.RegionalGraphData);

            // The empty list is assigned before the null check and early return, so a null source
            // list leaves SlagerGraphData empty, never null. All five single graphs are already
            // set by this point.
            SlagerGraphData = new List<WallMotionGraphData>();
            if (ventricleGraphData.SlagerGraphData == null)
            {
                return;
            }
            // Converts each source graph in order, keeping list positions. A null element still
            // adds a default-filled graph, because the conversion returns early without throwing.
            foreach (QA.WallMotionGraphData wallMotionGraphDataQA in ventricleGraphData.SlagerGraphData)
            {
                WallMotionGraphData wallMotionGraphData = new WallMotionGraphData();
                wallMotionGraphData.FromWallMotionGraphData(wallMotionGraphDataQA);
                SlagerGraphData.Add(wallMotionGraphData);
            }
        }

        #endregion Factory functions
    }
}
