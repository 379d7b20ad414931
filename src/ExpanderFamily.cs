namespace SASProducts
{
    /// <summary>
    /// Expander chip family, chosen from the SAS product id.
    /// </summary>
    public enum ExpanderFamily
    {
        Family7150,
        Family7154
    }
}
