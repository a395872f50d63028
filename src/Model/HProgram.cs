/*
 * Holds the panel's pixel width and height plus a color-type value. PicContext sizes its bitmap
 * from LedWidth and LedHeight.
 */
namespace LED_VALLAVIO.Model
{
    public class HProgram
    {
        private int _LedWidth;
        private int _LedHeight;
        private int _ColorType;
        public int LedWidth
        {
            get { return this._LedWidth; }
            set { this._LedWidth = value; }
        }
        public int LedHeight
        {
            get { return this._LedHeight; }
            set { this._LedHeight = value; }
        }
        public int ColorType
        {
            get { return this._ColorType; }
            set { this._ColorType = value; }
        }
    }
}
