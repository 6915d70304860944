/*
 * Holds a local copy of centerline wall-motion results built from the CAASNET type of the same
 * name. The chord list and the chord-indicator list are rebuilt entry by entry through each local
 * type's From method, while the contour is assigned directly without conversion. All three
 * properties stay null until FromCenterlineWallMotionData runs, so call it before reading them.
 */
using ZalnoVex.CAASNET;
using ZalnoVex.CAASNET.Ventricular;
using System.Collections.Generic;

namespace ZalnoVex.Xva.Data
{
    public class CenterlineWallMotionData
    {
        #region Properties

        public List<VentricleWallMotionChord> CenterlineChords
        {   get; set; }

        public List<VentricleWallMotionIndicator> CenterlineChordsIndicators
        {   get; set; }

        public Contour CenterlineContour
        {   get; set; }
        #endregion
        
        #region public Methods

        /// <summary>
        /// Each call creates new lists instead of clearing the old ones, so repeated calls do not
        /// pile up entries. A null source, or a null list in it, throws as soon as it is read.
        /// </summary>
        public void FromCenterlineWallMotionData(CAASNET.Ventricular.CenterlineWallMotionData centerlineWallMotionData)
        {
            CenterlineChords = new List<VentricleWallMotionChord>();
            foreach (var centerlineChord in centerlineWallMotionData.CenterlineChords)
            {
                var wallMotionChord = new VentricleWallMotionChord();
                wallMotionChord.FromVentricleWallMotionChord(centerlineChord);
                CenterlineChords.Add(wallMotionChord);
            }

            CenterlineChordsIndicators = new List<VentricleWallMotionIndicator>();
            foreach (var wallMotionIndicator in centerlineWallMotionData.CenterlineChordsIndicators)
            {
                var ventricleWallMotionIndicator = new VentricleWallMotionIndicator();
                ventricleWallMotionIndicator.FromVentricleWallMotionIndicator(wallMotionIndicator);
                CenterlineChordsIndicators.Add(ventricleWallMotionIndicator);
            }

            CenterlineContour = centerlineWallMotionData.CenterlineContour;
        }

        #endregion
    }
}
