namespace RT_CoreUi.Enums
{
    /// <summary>
    /// The choice made on the PrintEmailPrompt. The tender screens were written against three
    /// namings of the same four choices, so each choice carries all of its names.
    /// </summary>
    public enum PrintEmailOptionEnum
    {
        Nothing = 0,
        NoneCancel = 0,
        Close = 0,
        Print = 1,
        OnlyPrint = 1,
        Email = 2,
        OnlyEmail = 2,
        PrintAndEmail = 3,
        PrintEmail = 3,
        Print_AND_Email = 3
    }

    /// <summary>
    /// Messages a shared list control sends to the screen that hosts it.
    /// </summary>
    public enum RT_CoreMessageEnum
    {
        LoadComplete,
        SelectionChanged,
        DoubleClick,
        CustomKeyDown,
        SelectRecord,
        POSScreenChange
    }
}
