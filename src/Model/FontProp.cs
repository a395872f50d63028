/*
 * Holds an item's font name, size and bold flag. PicContext uses only FontSize and draws every
 * item with a fixed font family.
 */
namespace LED_VALLAVIO.Model
{
    public class FontProp
    {
        private string _FontName;
        private int _FontSize;
        private int _FontBold;
        public string FontName
        {
            get { return this._FontName; }
            set { this._FontName = value; }
        }
        public int FontSize
        {
            get { return this._FontSize; }
            set { this._FontSize = value; }
        }
        public int FontBold
        {
            get { return this._FontBold; }
            set { this._FontBold = value; }
        }

    }
}
