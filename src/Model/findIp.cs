/*
 * Keeps one process-wide Ip string in a static field, where the last assignment wins.
 */
namespace LED_VALLAVIO.Model
{
    public static class findIp
    {
        private static string ipStr;

        public static string findIpStr
        {
            get { return ipStr; }
            set { ipStr = value; }
        }
    }
}
