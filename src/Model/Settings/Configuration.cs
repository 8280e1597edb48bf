using Model.Data;
using Model.Device;

namespace Model.Settings
{
    /// <summary>
    /// One scanner connection with the scan options last used on it.
    /// </summary>
    public class Configuration
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Ip { get; set; }
        public bool IsActive { get; set; }
        public OutputExtension Extension { get; set; }
        public ScanMode Mode { get; set; }
        public PaperSupply PaperSupply { get; set; }
    }

    /// <summary>
    /// The recognition service: its docker image (Name, Path), the docker arguments that run it and
    /// the address that pages are posted to.
    /// </summary>
    public class OcrToken
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string Url { get; set; }
    }
}
