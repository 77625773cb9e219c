using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.EservoX.Data.Legacy
{
    /// <summary>
    /// The param editor data with groups and params.
    /// </summary>
    public class ParamEditorDataX
    {
        /// <summary>
        /// Groups are kept in insertion order and accessed by index.
        /// </summary>
        private List<ParamGroupX> theGroupItems = new List<ParamGroupX>();

        /// <summary>
        /// Flat index of all params by PN address, kept apart from the groups; AddGroup does not
        /// fill it.
        /// </summary>
        private Dictionary<ushort, ParamDataX> theParamItems = new Dictionary<ushort, ParamDataX>();

        /// <summary>
        /// Gets the count of the param groups.
        /// </summary>
        public int GroupCount
        {
            get { return this.theGroupItems.Count; }
        }

        /// <summary>
        /// Null or repeated groups are not rejected.
        /// </summary>
        public void AddGroup(ParamGroupX group)
        {
            this.theGroupItems.Add(group);
        }

        /// <summary>
        /// An index out of range gives null rather than throwing.
        /// </summary>
        public ParamGroupX GetGroup(int index)
        {
            if (index >= 0 && index < this.theGroupItems.Count)
            {
                return this.theGroupItems[index];
            }

            return null;
        }

        /// <summary>
        /// Only clears the valid flag; the set values stay in place.
        /// </summary>
        public void ClearAllSetValue()
        {
            foreach (ParamDataX param in this.theParamItems.Values)
            {
                param.SetValueIsValid = false;
            }
        }

        /// <summary>
        /// True as soon as one param has a valid set value; false when there are no params.
        /// </summary>
        public bool CheckIfHasValidSetValue()
        {
            bool result = false;
            foreach (ParamDataX param in this.theParamItems.Values)
            {
                if (param.SetValueIsValid)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the count of params.
        /// </summary>
        public int ParamCount
        {
            get { return this.theParamItems.Count; }
        }

        /// <summary>
        /// Get the param PN address array.
        /// </summary>
        /// <returns>The PN address array</returns>
        public ushort[] GetPnAddrItems()
        {
            // Order follows the Dictionary, not the order the params were added.
            return this.theParamItems.Keys.ToArray();
        }

        /// <summary>
        /// Adds a param value.
        /// </summary>
        /// <param name="paramData">The param data.</param>
        public void AddParam(ParamDataX paramData)
        {
            // The first param added for a PN address wins; later ones with the same address are
            // silently ignored.
            if (!this.theParamItems.ContainsKey(paramData.PnAddr))
            {
                this.theParamItems.Add(paramData.PnAddr, paramData);
            }
        }

        /// <summary>
        /// Gets a param value by PN address.
        /// </summary>
        /// <param name="pnAddr">The PN address.</param>
        /// <returns>The param.</returns>
        public ParamDataX GetParam(ushort pnAddr)
        {
            if (this.theParamItems.ContainsKey(pnAddr))
            {
                return this.theParamItems[pnAddr];
            }

            return null;
        }
    }
}
