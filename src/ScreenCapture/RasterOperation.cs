namespace ScreenCapture
{
    /// <summary>
    /// Raster operation codes that BitBlt takes.
    /// </summary>
    public enum RasterOperation : uint
    {
        SRCCOPY = 0x00CC0020,
        CAPTUREBLT = 0x40000000
    }
}
