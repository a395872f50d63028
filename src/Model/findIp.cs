namespace LED_VALLAVIO.Model
{
    /// <summary>
    /// Process-wide value shared by every caller, with one field and no locking.
    /// </summary>
    public static class findIp
    {
        private static string v;

        public static string findIpStr
        {
            get { return v; }
            set { v = value; }
        }
    }
}
