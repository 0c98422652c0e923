using System.Drawing;

namespace PageGprsLite.Properties
{
    /// <summary>
    /// 页面用到的图片,嵌入在程序集中的Resources/*.png
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap icon
        {
            get { return Load("icon.png"); }
        }

        internal static Bitmap browser36
        {
            get { return Load("browser36.png"); }
        }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PageGprsLite.Resources." + name));
        }
    }
}
