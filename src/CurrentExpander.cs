namespace SASProducts
{
	/// <summary>
	/// An object used to keep track of the currently connected GenIII
    /// expander instance or to select which expander instance is to
    /// be configured.
	/// </summary>
	public class CurrentExpander
	{
		/// <summary>
		/// Currently connected expander family. Used to determine PHY type.
		/// </summary>
		static public ExpanderFamily ExpanderFamily = ExpanderFamily.Family7150;

        /// <summary>
        /// The family is static, so every view shares one value and the last SasProductId
        /// assignment decides it for the whole application.
        /// </summary>
        public CurrentExpander()
        {
        }
	}
}
