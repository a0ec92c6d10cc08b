/*
 * Holds one color and one pen width. GraphicsList.GetProperties sets each one only when every
 * selected object shares it, so the constructor's zero values stand for an empty or mixed
 * selection.
 */
using System.Drawing;
using System.ComponentModel;

namespace DrawToolLib
{
    /// <summary>
    /// 简单的集装属性类
    /// </summary>
    public class GraphicsProperties
    {
        private Color color;
        private int penWidth;

        public GraphicsProperties()
        {
            // FromArgb(0) gives transparent black, with alpha zero.
            color = Color.FromArgb(0);
            penWidth = 0;
        }

        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.Description("颜色")]
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.Description("粗细")]
        public int PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }
    }
}
