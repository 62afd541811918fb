/*
 * Header data with plain auto-properties that store the year directly as an int.
 */
namespace TALTANOR.Common
{
    class PidsHeaderInfo : IHeaderInfo
    {
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string TestSensor { get; set; }
        public string TestConditionResult { get; set; }
    }
}
