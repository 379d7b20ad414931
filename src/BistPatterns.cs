namespace SASProducts
{
    /// <summary>
    /// BIST test patterns; the value is the pattern code sent to the expander.
    /// </summary>
    public enum BistPatterns
    {
        JTPAT,
        CJTPAT,
        PRBS7,
        UserDefined
    }
}
