namespace Melvatia.Common.Data
{
    /// <summary>
    /// An object that knows whether it has changes not yet saved.
    /// </summary>
    public interface IDirty
    {
        /// <summary>
        /// Gets or sets a value indicating whether there are unsaved changes.
        /// </summary>
        bool Dirty { get; set; }
    }
}
