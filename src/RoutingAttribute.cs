/*
 * Names three routing kinds as enum constants.
 */
#region Using directives

using System.Windows.Forms;

#endregion

using SASProducts;

namespace SASProducts
{
    public enum RoutingAttribute
    {
        /// <summary>
        /// Value zero, so it is the default.
        /// </summary>
        Direct,
        Subtractive,
        Table
    }
}
