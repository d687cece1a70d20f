namespace BMS.Properties
{
    /// <summary>
    /// 图片资源（Properties\Resources.resx）
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager Manager = new System.Resources.ResourceManager("BMS.Properties.Resources", typeof(Resources).Assembly);

        private static readonly System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> Images = new System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap>();

        /// <summary>
        /// 每个图片只读一次，之后返回同一个实例
        /// </summary>
        private static System.Drawing.Bitmap Get(string name)
        {
            lock (Images)
            {
                if (!Images.TryGetValue(name, out var image))
                {
                    Images[name] = image = (System.Drawing.Bitmap)Manager.GetObject(name);
                }
                return image;
            }
        }

        internal static System.Drawing.Bitmap loading => Get("loading");

        internal static System.Drawing.Bitmap ok => Get("ok");

        internal static System.Drawing.Bitmap warning => Get("warning");

        internal static System.Drawing.Bitmap ON => Get("ON");

        internal static System.Drawing.Bitmap OFF => Get("OFF");

        internal static System.Drawing.Bitmap batt_H_00 => Get("batt_H_00");

        internal static System.Drawing.Bitmap batt_H_25 => Get("batt_H_25");

        internal static System.Drawing.Bitmap batt_H_50 => Get("batt_H_50");

        internal static System.Drawing.Bitmap batt_H_75 => Get("batt_H_75");

        internal static System.Drawing.Bitmap batt_H_100 => Get("batt_H_100");

        internal static System.Drawing.Bitmap adminBg => Get("adminBg");

        internal static System.Drawing.Bitmap adminBg_none => Get("adminBg_none");

        internal static System.Drawing.Bitmap fu => Get("fu");

        internal static System.Drawing.Bitmap _0 => Get("_0");

        internal static System.Drawing.Bitmap _1 => Get("_1");

        internal static System.Drawing.Bitmap _2 => Get("_2");

        internal static System.Drawing.Bitmap _3 => Get("_3");

        internal static System.Drawing.Bitmap _4 => Get("_4");

        internal static System.Drawing.Bitmap _5 => Get("_5");

        internal static System.Drawing.Bitmap _6 => Get("_6");

        internal static System.Drawing.Bitmap _7 => Get("_7");

        internal static System.Drawing.Bitmap _8 => Get("_8");

        internal static System.Drawing.Bitmap _9 => Get("_9");
    }
}
