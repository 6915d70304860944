/*
 * Reads centerline results for the LAD and RCA from one ReportData, telling them apart by key
 * prefix. Two extent results use the dash prefixes. Four territorial results use dotted prefixes,
 * covering single and multi LAD and RCA, each with its own index.
 */
using ZalnoVex.CAASNET.QA;

namespace ZalnoVex.Xva.Data
{
    public class VentricleCenterlineAnalysisResult
    {
        private const string LAD_KEY = "LAD-";
        private const string RCA_KEY = "RCA-";
        private const string MULTI_LAD_KEY = "MLAD.";
        private const string MULTI_RCA_KEY = "MRCA.";

        public VentricleCenterlineAnalysisResult(ReportData data, BaseAnalysisResultIds resultIds)
        {
            // The extent results use the "LAD-" and "RCA-" prefixes unchanged.
            LAD = new CenterlineExtentResult(data, resultIds, LAD_KEY);
            RCA = new CenterlineExtentResult(data, resultIds, RCA_KEY);
            var territorialIndex = 0;
            // Territorial keys use a dot instead of the dash, so "LAD-" becomes "LAD.".
            TeritorrialLAD = new TerritorialCenterlineAnalysisResult(data, resultIds, LAD_KEY.Replace('-', '.'), territorialIndex);
            // The index is increased by 2 before each later use, so the four territorial results
            // get 0, 2, 4 and 6 in this order.
            TeritorrialRCA = new TerritorialCenterlineAnalysisResult(data, resultIds, RCA_KEY.Replace('-', '.'), territorialIndex += 2);
            TeritorrialMultiLAD = new TerritorialCenterlineAnalysisResult(data, resultIds, MULTI_LAD_KEY, territorialIndex += 2);
            TeritorrialMultiRCA = new TerritorialCenterlineAnalysisResult(data, resultIds, MULTI_RCA_KEY, territorialIndex += 2);
        }

        public CenterlineExtentResult LAD { get; set; }

        public CenterlineExtentResult RCA { get; set; }

        public TerritorialCenterlineAnalysisResult TeritorrialLAD { get; set; }

        public TerritorialCenterlineAnalysisResult TeritorrialRCA { get; set; }

        public TerritorialCenterlineAnalysisResult TeritorrialMultiLAD { get; set; }
        public TerritorialCenterlineAnalysisResult TeritorrialMultiRCA { get; set; }
    }
}
