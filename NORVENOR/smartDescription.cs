namespace NORVENOR
{
    /// <summary>
    /// Known SMART attributes: id (decimal text, as Smart.FindDescription compares it), name,
    /// description, and "1" when the attribute is critical.
    /// </summary>
    public class smartDescription
    {
        public string[,] Attributes = {
            { "1", "Raw Read Error Rate", "Rate of hardware read errors that occurred when reading data from the disk surface.", "0" },
            { "3", "Spin Up Time", "Average time of spindle spin up, from zero RPM to fully operational.", "0" },
            { "4", "Start/Stop Count", "Count of spindle start/stop cycles.", "0" },
            { "5", "Reallocated Sectors Count", "Count of sectors that were reallocated to the spare area.", "1" },
            { "7", "Seek Error Rate", "Rate of seek errors of the magnetic heads.", "0" },
            { "9", "Power-On Hours", "Count of hours in power-on state.", "0" },
            { "10", "Spin Retry Count", "Count of retries of spin start attempts.", "1" },
            { "12", "Power Cycle Count", "Count of full hard disk power on/off cycles.", "0" },
            { "183", "Runtime Bad Block", "Count of blocks found bad while the drive was running.", "0" },
            { "184", "End-to-End Error", "Count of parity errors in the data path to the media via the drive's cache RAM.", "1" },
            { "187", "Reported Uncorrectable Errors", "Count of errors that could not be recovered using hardware ECC.", "1" },
            { "188", "Command Timeout", "Count of aborted operations due to timeout.", "0" },
            { "189", "High Fly Writes", "Count of writes with the head flying outside its normal operating range.", "0" },
            { "190", "Airflow Temperature", "Temperature of the air inside the drive.", "0" },
            { "191", "G-Sense Error Rate", "Count of errors resulting from externally induced shock and vibration.", "0" },
            { "192", "Power-off Retract Count", "Count of power-off or emergency retract cycles.", "0" },
            { "193", "Load Cycle Count", "Count of load/unload cycles into head landing zone position.", "0" },
            { "194", "Temperature", "Current internal temperature.", "0" },
            { "195", "Hardware ECC Recovered", "Count of errors recovered by hardware ECC.", "0" },
            { "196", "Reallocation Event Count", "Count of remap operations.", "1" },
            { "197", "Current Pending Sector Count", "Count of unstable sectors waiting to be remapped.", "1" },
            { "198", "Offline Uncorrectable", "Count of uncorrectable errors when reading/writing a sector.", "1" },
            { "199", "UltraDMA CRC Error Count", "Count of errors in data transfer via the interface cable.", "0" },
            { "200", "Multi-Zone Error Rate", "Count of errors found when writing a sector.", "0" },
            { "240", "Head Flying Hours", "Time spent during the positioning of the drive heads.", "0" },
            { "241", "Total LBAs Written", "Total count of LBAs written.", "0" },
            { "242", "Total LBAs Read", "Total count of LBAs read.", "0" },
        };
    }
}
