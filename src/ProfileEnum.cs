namespace changesize
{
    /// <summary>
    /// Profile1..Profile4 must equal 1..4, because Form1.loadProfile casts the profile number.
    /// </summary>
    public enum ProfileEnum
    {
        Profile1 = 1,
        Profile2 = 2,
        Profile3 = 3,
        Profile4 = 4,
        Default = 5,
        Refresh = 6,
        Last = 7,
    }
}
