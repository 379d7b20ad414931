namespace SASProducts
{
    /// <summary>
    /// Physical link rate of a PHY. PhyData maps the codes 8 and 9 onto the two rates.
    /// </summary>
    public enum LinkRate
    {
        Unknown,
        Rate_1_5GBPS,
        Rate_3_0GBPS
    }
}
