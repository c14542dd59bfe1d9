namespace changesize
{
    /// <summary>
    /// These values are saved in settings as recalcMode. Enable (0) is the mode in which Apply
    /// also sets the sizes and keeps the window rectangles.
    /// </summary>
    public enum RecalcEnum
    {
        Enable = 0,
        OnlyExit = 1,
        Disable = 2,
    }
}
