// Checked in, since the resource generator does not run at build time here. Holds the images
// that frmInterfazB's designer reads from Resources.resx.
namespace frmInterfaz.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("frmInterfaz.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap cancel_32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cancel_32"); }
        }

        internal static global::System.Drawing.Bitmap checkmark_32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("checkmark_32"); }
        }

        internal static global::System.Drawing.Bitmap login_32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("login_32"); }
        }
    }
}
