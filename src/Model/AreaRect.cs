/*
 * Holds an area's position and size. PicContext treats each value as a percentage of the panel's
 * width or height, not as pixels.
 */
namespace LED_VALLAVIO.Model
{
    public class AreaRect
    {
        private int _left;
        private int _top;
        private int _width;
        private int _height;
        public int left
        {
            get { return this._left; }
            set { this._left = value; }
        }
        public int top
        {
            get { return this._top; }
            set { this._top = value; }
        }
        public int width
        {
            get { return this._width; }
            set { this._width = value; }
        }
        public int height
        {
            get { return this._height; }
            set { this._height = value; }
        }
    }
}
