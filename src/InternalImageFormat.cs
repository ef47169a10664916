namespace Spotter
{
    /// <summary>
    /// Image formats of the project's frames and published images; stored as an int in the
    /// project file, where NONE means "take the format of the images".
    /// </summary>
    public enum InternalImageFormat
    {
        NONE,
        JPG,
        PNG,
        WEBP
    }
}
