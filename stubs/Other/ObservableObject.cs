// Stand-in for the maker's MVVM base (ZalnoVex.XrayCommon.MVVM), which can't be had.
using System.ComponentModel;
using System.Runtime.Serialization;

namespace ZalnoVex.XrayCommon.MVVM
{
    /// <summary>
    /// Base of an object that reports the change of its properties; a data contract, so that its subclasses serialize.
    /// </summary>
    [DataContract]
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for a property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
