using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.EservoX.Data.Legacy
{
    /// <summary>
    /// The class of param group.
    /// </summary>
    public class ParamGroupX
    {
        /// <summary>
        /// Only stored here; not checked against the addresses of the params added.
        /// </summary>
        private ushort startPnAddr;

        /// <summary>
        /// Stored only; Add does not limit the count to this value.
        /// </summary>
        private ushort maxPnCount;

        private Dictionary<ushort, ParamDataX> theParamDict = new Dictionary<ushort, ParamDataX>();

        /// <summary>
        /// Gets or sets the start PN address of the param group.
        /// </summary>
        public ushort StartPnAddr
        {
            get { return this.startPnAddr; }
            set { this.startPnAddr = value; }
        }

        /// <summary>
        /// Gets or sets the maximum count of PN.
        /// </summary>
        public ushort MaxPnCount
        {
            get { return this.maxPnCount; }
            set { this.maxPnCount = value; }
        }

        /// <summary>
        /// Gets the count of params.
        /// </summary>
        public int ParamsCount
        {
            get { return this.theParamDict.Count; }
        }

        /// <summary>
        /// Get the param PN address array.
        /// </summary>
        /// <returns>the param PN address array</returns>
        public ushort[] GetPnAddrItems()
        {
            return this.theParamDict.Keys.ToArray();
        }

        /// <summary>
        /// Adds a param.
        /// </summary>
        /// <param name="paramData">The param data.</param>
        public void Add(ParamDataX paramData)
        {
            // The first param per PN address is kept and duplicates are dropped without error.
            if (!this.theParamDict.ContainsKey(paramData.PnAddr))
            {
                this.theParamDict.Add(paramData.PnAddr, paramData);
            }
        }

        /// <summary>
        /// Gets a param value by PN address.
        /// </summary>
        /// <param name="pnAddr">The PN address.</param>
        /// <returns>The param.</returns>
        public ParamDataX Get(ushort pnAddr)
        {
            // A missing PN address gives null rather than throwing.
            if (this.theParamDict.ContainsKey(pnAddr))
            {
                return this.theParamDict[pnAddr];
            }

            return null;
        }
    }
}
