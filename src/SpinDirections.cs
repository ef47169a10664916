namespace Spotter
{
    /// <summary>
    /// Spin direction, as the viewer config's rotateDirection stores it.
    /// </summary>
    internal enum Rotationdir
    {
        DIR_RIGHT = -1,
        DIR_LEFT = 1
    }

    /// <summary>
    /// One-pixel moves of the current hotspot point (Alt+arrow keys).
    /// </summary>
    internal enum MoveSpotDir
    {
        MoveUp,
        MoveDown,
        MoveLeft,
        MoveRight
    }
}
