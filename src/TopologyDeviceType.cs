/*
 * Names seven topology device kinds as enum constants.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace SASProducts
{
    public enum TopologyDeviceType
    {
        /// <summary>
        /// Value zero, so it is the default.
        /// </summary>
        RootExpander,
        SataDrive,
        SasDrive,
        SasHba,
        EdgeExpander,
        FanoutExpander,
        UnknownDevice
    }
}
