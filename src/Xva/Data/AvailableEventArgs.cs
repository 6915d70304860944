/*
 * Event arguments that carry one availability flag, set in the constructor and read-only
 * afterwards.
 */
using System;
namespace ZalnoVex.Xva.Data
{
    public class AvailableEventArgs : EventArgs
    {
        public AvailableEventArgs(bool available)
        {
            Available = available;
        }
        public bool Available { get; private set; }
    }
}
