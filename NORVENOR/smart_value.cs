namespace NORVENOR
{
    /// <summary>
    /// One row of the SMART attribute table, as Smart.SmartAttribTable builds it.
    /// </summary>
    public class smart_value
    {
        public smart_value(string id, string attribName, byte value, byte threshold, byte worst, uint raw, string description, string critical)
        {
            Id = id;
            AttribName = attribName;
            Value = value;
            Threshold = threshold;
            Worst = worst;
            Raw = raw;
            Description = description;
            Critical = critical;
        }

        public string Id { get; private set; }
        public string AttribName { get; private set; }
        public byte Value { get; private set; }
        public byte Threshold { get; private set; }
        public byte Worst { get; private set; }
        public uint Raw { get; private set; }
        public string Description { get; private set; }
        /// <summary>"1" marks an attribute critical to the drive's health.</summary>
        public string Critical { get; private set; }
    }
}
