namespace UserControls
{
    /// <summary>What a grid's column shows: a number column (_NC), aligned to the right (_AT).</summary>
    [System.Flags]
    public enum CreateReqParams
    {
        None = 0,
        _NC = 1,
        _AT = 2
    }

    /// <summary>What the grid lets the user do as its rows are numbered.</summary>
    public enum enGridEnableAction
    {
        None,
        Add
    }

    /// <summary>The arrow the grid's row counter shows.</summary>
    public enum enAmin8GridRowCounterArrowType
    {
        Arrow_9_Flat
    }
}
