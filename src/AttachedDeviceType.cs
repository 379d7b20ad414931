namespace SASProducts
{
    /// <summary>
    /// Device attached to a PHY; PhyData maps the codes 0 to 3 onto these in order.
    /// </summary>
    public enum AttachedDeviceType
    {
        NoDeviceAttached,
        EndDevice,
        EdgeExpanderDevice,
        FanoutExpanderDevice
    }
}
