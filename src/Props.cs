namespace ZalvoDex {
    /// <summary>
    /// State the forms share. selectedYear is the year chosen in the main window, 0 when none.
    /// lic holds the licence holder's line printed under list titles; this trial build has no
    /// licence, so the line is empty.
    /// </summary>
    public static class Props {
        public static int selectedYear = 0;
        public static string[] lic = new string[] { "" };
    }
}
