namespace TALTANOR.Common
{
    /// <summary>
    /// The vehicle and test details a data file carries in its header: year, make, model, sensor
    /// and condition.
    /// </summary>
    public interface IHeaderInfo
    {
        int Year { get; set; }
        string Make { get; set; }
        string Model { get; set; }
        string TestSensor { get; set; }
        string TestConditionResult { get; set; }
    }
}
