namespace ScreenCapture
{
    /// <summary>
    /// The kind of mark one undo step of the screenshot editor holds.
    /// </summary>
    public enum DrawOperation
    {
        Rectangle,
        Ellipse,
        Arrow,
        Text,
        Line
    }
}
