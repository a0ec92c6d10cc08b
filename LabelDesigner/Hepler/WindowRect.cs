/*
 * Plain value type holding a rectangle as four edges, not origin and size.
 */
namespace LabelDesigner.Hepler
{
    public struct WindowRect
    {
        public int Left;        // 最左坐标
        public int Top;         // 最上坐标   
        public int Right;       // 最右坐标   
        public int Bottom;      // 最下坐标
    }
}
