namespace NORVENOR.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the images the forms show.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("NORVENOR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Disk
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Disk"); }
        }

        internal static global::System.Drawing.Bitmap Diske
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Diske"); }
        }

        internal static global::System.Drawing.Bitmap ObsaVioLogo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ObsaVioLogo"); }
        }
    }
}
