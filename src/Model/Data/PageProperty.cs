namespace Model.Data
{
    // Only save, not persist when quit.
    public class PageProperty
    {
        /// <summary>
        /// Set from the source image DPI, or 300 for rasterized files.
        /// </summary>
        public int Resolution { get; set; }
    }
}
