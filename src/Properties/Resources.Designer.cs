namespace connectionTest.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the bitmaps in Resources.resx.
    /// </summary>
    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("connectionTest.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap openIcon { get { return (Bitmap)ResourceManager.GetObject("openIcon"); } }
        internal static Bitmap saveIcon { get { return (Bitmap)ResourceManager.GetObject("saveIcon"); } }
        internal static Bitmap playIcon { get { return (Bitmap)ResourceManager.GetObject("playIcon"); } }
        internal static Bitmap helpIcon { get { return (Bitmap)ResourceManager.GetObject("helpIcon"); } }
        internal static Bitmap aboutIcon { get { return (Bitmap)ResourceManager.GetObject("aboutIcon"); } }
    }
}
