/*
 * Holds expander settings: identifier strings, two address strings, route index and SSP values,
 * and four per-PHY arrays. The arrays exist only when the object is built with a PHY count. The
 * parameterless constructor leaves them null, so the per-PHY getters and setters then throw
 * NullReferenceException. The arrays are also public fields that callers can reach directly.
 */
namespace SASProducts
{
    /// <summary>
    /// Expander configuration options.
    /// </summary>
    public class OptionsExp
    {
        private string _ExpSasAddr0;

        private string _ExpSasAddr1;

        private string _ProductId;

        private string _ProductRev;

        private uint _RouteIndexes;

        private uint _SSPEnabled;

        private string _VendorId;

        public string[] _Config1Reg = null;

        public uint[] _RxInvert = null;

        public uint[] _TxInvert = null;

        public uint[] _Subtractive = null;

		public OptionsExp()
        {
			
        }

        /// <summary>
        /// Creates one slot per PHY; Config1Reg entries start as empty strings rather than null,
        /// and the numeric entries start at 0. A count of 0 gives empty arrays.
        /// </summary>
        public OptionsExp(int expanderPhys)
        {
            _Config1Reg = new string[expanderPhys];
            _RxInvert = new uint[expanderPhys];
            _TxInvert = new uint[expanderPhys];
            _Subtractive = new uint[expanderPhys];
            for (uint i = 0; i < expanderPhys; ++i)
            {
                _Config1Reg[i] = "";
                _RxInvert[i] = 0;
                _TxInvert[i] = 0;
                _Subtractive[i] = 0;
            }
        }

        /// <summary>
        /// phyNum must be from 0 to the PHY count minus one, or the array access throws
        /// IndexOutOfRangeException; the same holds for every per-PHY getter and setter.
        /// </summary>
        public void SetConfig1Reg(int phyNum, string config1)
        {
            _Config1Reg[phyNum] = config1;
        }

        public string GetConfig1Reg(int phyNum)
        {
            return _Config1Reg[phyNum];
        }

        public void SetRxInvert(int phyNum, uint rxinvert)
        {
            _RxInvert[phyNum] = rxinvert;
        }

        public uint GetTxInvert(int phyNum)
        {
            return _TxInvert[phyNum];
        }

        public void SetTxInvert(int phyNum, uint txinvert)
        {
            _TxInvert[phyNum] = txinvert;
        }

        public uint GetRxInvert(int phyNum)
        {
            return _RxInvert[phyNum];
        }

        // If not subtractive, then force Subtractive = 0
        public void SetSubtractive(int phyNum, uint sub)
        {
            // Only 1 is stored as given; any other value, such as 2, is saved as 0.
            if (sub == 1)
                _Subtractive[phyNum] = sub;
            else
                _Subtractive[phyNum] = 0;
        }

        public uint GetSubtractive(int phyNum)
        {
            return _Subtractive[phyNum];
        }
        /// <summary>
        /// Accessor for ExpSasAddr0 value
        /// </summary>
        public string ExpSasAddr0
        {
            get { return _ExpSasAddr0; }
            set { _ExpSasAddr0 = value; }
        }

        /// <summary>
        /// Accessor for ExpSasAddr1 value
        /// </summary>
        public string ExpSasAddr1
        {
            get { return _ExpSasAddr1; }
            set { _ExpSasAddr1 = value; }
        }


        /// <summary>
		/// Accessor for VendorId.
		/// </summary>
		public string VendorId
		{
			get {return _VendorId;}
			set {_VendorId = value;}
		}

		/// <summary>
		/// Accessor for ProductId.
		/// </summary>
		public string ProductId
		{
			get {return _ProductId;}
			set {_ProductId = value;}
		}

		/// <summary>
		/// Accessor for ProductRev.
		/// </summary>
		public string ProductRev
		{
			get {return _ProductRev;}
			set {_ProductRev = value;}
		}

		/// <summary>
		/// Accessor for RouteIndexes.
		/// </summary>
		public uint RouteIndexes
		{
			get {return _RouteIndexes;}
			set {_RouteIndexes = value;}
		}

		/// <summary>
		/// Accessor for SSPEnabled.
		/// </summary>
		public uint SSPEnabled
		{
			get {return _SSPEnabled;}
			set {_SSPEnabled = value;}
		}
	}
}
