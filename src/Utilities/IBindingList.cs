namespace Utilities
{
    /// <summary>A list whose rows a screen replaces at once by setting its DataSource.</summary>
    public interface IBindingList
    {
        object DataSource { get; set; }
    }
}
