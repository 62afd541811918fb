namespace TALTANOR.DataManagement.Interface
{
    /// <summary>
    /// Marks the data manager module among the host's modules.
    /// </summary>
    public interface IDataManagerModule
    {
    }
}
