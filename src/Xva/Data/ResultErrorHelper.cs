/*
 * Maps the message ids carried by an AnalysisModuleException onto per-result-page error flags in
 * an IXvaSession, then hands the exception to the shared module exception handler.
 * HasFormulaWarning performs the same kind of lookup for the formula warning id, and
 * ClearErrorFlags resets every page flag that the session already holds.
 */
using System.Collections.Generic;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.CAASNET.Ventricular;

namespace ZalnoVex.Xva.Data
{
    public static class ResultErrorHelper
    {
        public static void HandleException(AnalysisModuleException ex, IXvaSession session, string analysis, string moduleName)
        {
            // Each flag is assigned rather than only set, so a page flagged by an earlier
            // exception is cleared when this exception lacks its id.
            session.ResultPageErrors[VentricleResultPage.Centerline] = ex.Messages.Contains(VentricleMessageId.AneurysmTreeError.ToString());
            session.ResultPageErrors[VentricleResultPage.Radial] = ex.Messages.Contains(VentricleMessageId.RadialAnalysisError.ToString());
            session.ResultPageErrors[VentricleResultPage.Regional] = ex.Messages.Contains(VentricleMessageId.RegionalAnalysisError.ToString());
            session.ResultPageErrors[VentricleResultPage.Slager] = ex.Messages.Contains(VentricleMessageId.SlagerAnalysisError.ToString());

            // The flags are written before the generic handler runs.
            AnalysisModuleExceptionHandler<IXvaSession>.HandleException(ex, "detect contour", MessageUtils.Instance, analysis, moduleName);
        }

        public static bool HasFormulaWarning(AnalysisModuleException ex)
        {
            return ex.Messages.Contains(VentricleMessageId.FormulaWarning.ToString());
        }

        public static void ClearErrorFlags(IXvaSession session)
        {
            // The keys are copied into a list first so the collection is not being enumerated
            // while its values are written; only keys already present are reset.
            foreach (var key in new List<VentricleResultPage>(session.ResultPageErrors.Keys))
            {
                session.ResultPageErrors[key] = false;
            }
        }
    }
}
