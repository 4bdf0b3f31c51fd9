namespace NORVENOR
{
    /// <summary>
    /// What the Waiting window waits for: Define waits for a worker to set Waiting.stop, VSCSTATUS
    /// polls the drive's vendor status itself.
    /// </summary>
    public enum StatusType
    {
        Define,
        VSCSTATUS,
    }
}
