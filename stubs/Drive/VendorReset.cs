// Stand-in for the drive firmware's reset (action 28): FC1 immediate power-on reset, FC2 spin-down
// and power-on reset, FC3 warm start. The firmware restarts: the registers show the reset
// signature, the drive stays busy a moment and comes back with vendor commands off.
namespace Drive
{
    partial class Device
    {
        Reply Restart(ushort[] k)
        {
            if (k[1] < 1 || k[1] > 3) return Reply.Fail(BadFunction);
            Reset();
            vendorMode = false;
            busyPolls = k[1] == 3 ? 5 : 20;
            return Reply.Ok(0);
        }
    }
}
