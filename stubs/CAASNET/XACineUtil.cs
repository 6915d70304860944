// Stand-in for the CAASNET engine's cine utilities (ZalnoVex.CAASNET.XACineUtil), which can't be had.
namespace ZalnoVex.CAASNET.XACineUtil
{
    /// <summary>
    /// Reports the progress of a long operation.
    /// </summary>
    /// <param name="percentage">The progress in percent.</param>
    public delegate void ProgressDelegate(int percentage);
}
