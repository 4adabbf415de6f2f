namespace Elsanex
{
    /// <summary>How a commission rule's value is given; هیچکدام when none is chosen.</summary>
    public enum PorsantType
    {
        هیچکدام,
        درصد,
        مبلغ
    }
}
