namespace TALTANOR.Common
{
    /// <summary>
    /// The arrays are sized only by this constructor; a default instance leaves both null.
    /// </summary>
    public struct SNFILE_FORMAT
    {
        byte[] DocId;		//doc id string   
        byte[] RTCvalue;	//90 day RTC

        public SNFILE_FORMAT(int x, int y)
        {
            DocId = new byte[x];
            RTCvalue = new byte[y];
        }
    }

    /*==========================================================================*/
    /* RECORD:																	*/
    /*==========================================================================*/
    public class MODISFileInfo
    {
        public const int MODIS_INFO_HEADER_SIZE = 20;

        //value to check if user is not making any selection for combo or fields
        public static long NOTATION_FILED_NO_SELECTION = -999;

        public static int MODISFiles_BaseYear = 1979;

        public static string YearOther = "Other";

        public static string[] ListOfMakes =
          { "Other", "Acura", "AMC", "Audi", "BMW", "Buick", "Cadillac", "Chevrolet", "Chrysler", "Daewoo",
            "Daihatsu", "Dodge", "Eagle", "Ford", "Geo", "GMC", "Honda", "Hummer", "Hyundai", "Infiniti", "Isuzu",
            "Jaguar", "Jeep", "Kia", "Land Rover", "Lexus", "Lincoln", "Mazda", "Mercedes-Benz", "Mercury",
            "Mitsubishi", "Nissan", "Oldsmobile", "Peugeot", "Plymouth", "Pontiac", "Porsche", "Renault", "Saab",
            "Saturn", "Subaru", "Suzuki", "Toyota", "Volkswagen", "Volvo", "Citroën", "Fiat", "Alfa", "Lancia", "MG",
            "Rover", "Opel", "Vauxhall", "Seat", "Scion", "Mini", "Skoda" };

        public static string[] ListOfSensors =
          { "Other", "ABS Wheel Sensor", "Actuator", "Baro Sensor", "CKP Sensor", "CMP Sensor", "Control Module", "Distributor Pickup", "Drive Motor", "Driver",
            "ECT Sensor", "EGR System", "EVAP System", "Fuel Pressure", "Fuel Pump", "Ground", "IAT Sensor", "Idle Air Control", "Idle Speed Control",
            "Ignition Control", "Ignition Primary", "Ignition Secondary", "Injectors", "Knock Sensor", "MAF Sensor", "MAP Sensor", "MC Solenoid",
            "O2 Sensor", "Power", "Pressure Sensor", "Relay", "Solenoid", "Switch", "Temp Sensor", "TP Sensor", "TP Switch", "VAF Sensor", "VSS"};

        public static string[] ListOfConditions =
          { "Good", "Bad", "Unknown"};

        //variable that identifies our particular file runtime signature
        public static int DOC_ID_LENG = 16;
        //variable for RTC value byte size stored in the file
        public static int RTC_ID_LENG = 4;

        //variable that tells what MODIS files stamp will have as their starting 4 bytes in TimeData value
        //the constant character value for a runtime signature is 1397507149
        public static long MODIS_LSPI_FILE_STAMP = 1397507149;



        //use this to ensure file size (for .sspidsfiles) stays up to 3K
        public const int MAX_ADDITIONAL_INFO_LENGTH = 2999;

        /// <summary>
        /// The limit is on the byte count from ConvertStringToByteArray, not on characters. For
        /// example, 2999 bytes passes and 3000 bytes fails.
        /// </summary>
        public static bool IsValidHeaderString(string headerInfo)
        {
            int length = DortatroFileMgmt.ConvertStringToByteArray(headerInfo).Length;
            if (length > MAX_ADDITIONAL_INFO_LENGTH)
                return false;
            return true;
        }
    }
}
