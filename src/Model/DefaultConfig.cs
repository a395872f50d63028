/*
 * Holds two strings, defaultModel and getTime, as plain get/set properties over capitalized
 * private fields, with no parsing.
 */
namespace LED_VALLAVIO.Model
{
    public class DefaultConfig
    {
        private string DefaultModel;

        public string defaultModel
        {
            get { return DefaultModel; }
            set { DefaultModel = value; }
        }

        private string GetTime;

        public string getTime
        {
            get { return GetTime; }
            set { GetTime = value; }
        }
    }
}
