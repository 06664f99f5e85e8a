namespace ShiftingApp
{
    public static class ApplicationConstants
    {
        /// <summary>
        /// Default of the "Background_Color" preference, as a hex colour.
        /// </summary>
        public const string BACKGROUND_COLOR = "#FFFFFF";
    }
}
