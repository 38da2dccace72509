namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Background an icon is drawn for
    /// </summary>
    public enum BackColorType
    {
        Transparent,
        Default
    }

    /// <summary>
    /// Small sign drawn over an icon
    /// </summary>
    public enum Overlays
    {
        Clock,
        Add,
        Delete,
        ArrowUp,
        ArrowDown
    }

    /// <summary>
    /// Corner of the icon that holds the overlay
    /// </summary>
    public enum OverlayDock
    {
        BottomRight,
        TopRight
    }

    /// <summary>
    /// Size of the overlay
    /// </summary>
    public enum OverlaySize
    {
        Normal
    }
}
