namespace Liabrary
{
    /// <summary>The database a control's own query runs in.</summary>
    public enum enumDatabase
    {
        CurrDb
    }

    /// <summary>The kind of value a text box holds.</summary>
    public enum enumDataType
    {
        Date
    }
}
