using System.ComponentModel;

namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // base class for informing clients that a property value has changed
  // </summary>
  public class ViewModelBase : INotifyPropertyChanged
  {
    public virtual string TabHeaderString { get; set; }

    /// <summary>
    /// Nothing is raised when no handler is attached; prop must match the bound property name
    /// exactly.
    /// </summary>
    internal void RaisePropertyChanged(string prop)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(prop));
      }
    }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion
  }
}
