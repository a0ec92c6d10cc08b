using System.Drawing;

namespace DrawToolLib
{
    /// <summary>
    /// Rectangle filled with the element colour.
    /// </summary>
    public class DrawSolidRectangle : DrawRectangle
    {
        public DrawSolidRectangle()
            : this(0, 0, 1, 1)
        {
        }

        public DrawSolidRectangle(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            KeyName = "SolidRectangle";
            Filled = true;
            // The brush takes the colour at construction time, which is black by default.
            DrawBrush = new SolidBrush(Color);
            Initialize();
        }

        public override DrawObject Clone()
        {
            DrawSolidRectangle drawRectangle = new DrawSolidRectangle();
            // The clone gets this element's brush object, not a copy.
            FillDrawObjectFields(drawRectangle);
            return drawRectangle;
        }
    }
}
