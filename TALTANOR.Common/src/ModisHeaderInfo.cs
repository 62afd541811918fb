/*
 * Holds MODIS header fields as text, including the year, so a non-numeric year entry can be kept
 * as typed. Code that goes through IHeaderInfo sees the year as an int instead.
 */
using System;

namespace TALTANOR.Common
{
    /// <summary>
    /// Contains a MODIS file data
    /// </summary>
    public struct ModisHeaderInfo : IHeaderInfo
    {
        private string m_year;
        private string m_make;
        private string m_model;
        private string m_testSensor;
        private string m_testConditionResult;

        public string Year { get => m_year; set => m_year = value; }
        int IHeaderInfo.Year
        {
            get
            {
                int val;
                // A year that does not parse reads as 0 through the interface. For example, "1998"
                // gives 1998, while "Other" or null gives 0. Setting 2004 through the interface
                // stores "2004".
                if (Int32.TryParse(m_year, out val))
                    return val;
                return 0;
            }
            set { m_year = value.ToString(); }
        }
        public string Make { get => m_make; set => m_make = value; }
        public string Model { get => m_model; set => m_model = value; }
        public string TestSensor { get => m_testSensor; set => m_testSensor = value; }
        public string TestConditionResult { get => m_testConditionResult; set => m_testConditionResult = value; }
    }
}
