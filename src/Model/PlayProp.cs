/*
 * Holds an item's entry style, delay and speed. In type-888 templates, PicContext outlines an area
 * only when its first item's InStyle is 39.
 */
namespace LED_VALLAVIO.Model
{
    public class PlayProp
    {
        private int _InStyle;
        private int _DelayTime;
        private int _Speed;
        public int InStyle
        {
            get { return this._InStyle; }
            set { this._InStyle = value; }
        }
        public int DelayTime
        {
            get { return this._DelayTime; }
            set { this._DelayTime = value; }
        }

        public int Speed
        {
            get { return this._Speed; }
            set { this._Speed = value; }
        }
    }
}
