namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// Methods to help with Boolean management.
    /// </summary>
    public static class BooleanUtilities
    {
        /// <summary>
        /// Converts a serverside string of 1 or 0 into a boolean value. Will
        /// handle anything that isn't a number by returning false.
        /// </summary>
        public static bool ServerStringToBoolean(string data)
        {
            // Null, empty and whitespace give false.
            if (string.IsNullOrWhiteSpace(data))
                return false;

            int data_num;
            // On a failed parse data_num is 0, so non-numeric text gives false. Any nonzero
            // integer, including negatives, gives true.
            int.TryParse(data, out data_num);

            if (data_num == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Converts a boolean into a serverside string value.
        /// </summary>
        public static string BooleanToServerString(bool data)
        {
            // The inverse encoding: true is "1" and false is "0".
            if (data)
                return "1";
            return "0";
        }
    }
}
