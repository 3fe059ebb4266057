namespace BingDesktopChanger.Properties
{
    /// <summary>
    /// The strongly typed class of Resources.resx, as the resource designer writes it.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BingDesktopChanger.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap reload
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("reload"))); }
        }

        internal static global::System.Drawing.Bitmap leftarrow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("leftarrow"))); }
        }

        internal static global::System.Drawing.Bitmap rightarrow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rightarrow"))); }
        }

        internal static global::System.Drawing.Bitmap button_cancel
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_cancel"))); }
        }

        internal static global::System.Drawing.Bitmap configure
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("configure"))); }
        }

        internal static global::System.Drawing.Bitmap preview
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("preview"))); }
        }

        internal static global::System.Drawing.Bitmap imagegallery
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("imagegallery"))); }
        }
    }
}
