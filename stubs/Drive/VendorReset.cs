// Stand-in for the drive firmware's reset (action 28): FC3 warm start. The firmware restarts: the
// registers show the reset signature, the drive stays busy a moment and comes back with vendor
// commands off.
namespace Drive
{
    partial class Device
    {
        Reply Restart(ushort[] k)
        {
            if (k[1] != 3) return Reply.Fail(BadFunction);
            Reset();
            vendorMode = false;
            busyPolls = 5;
            return Reply.Ok(0);
        }
    }
}
