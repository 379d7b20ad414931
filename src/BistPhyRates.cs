namespace SASProducts
{
    /// <summary>
    /// BIST link rates; 0 goes out as 8 (1.5 Gbps), any other value as 9 (3.0 Gbps).
    /// </summary>
    public enum BistPhyRates
    {
        Rate_1_5GBPS,
        Rate_3_0GBPS
    }
}
