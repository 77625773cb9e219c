/*
 * Holds one drive's parameters keyed by PN address, plus a flag and an optional group for
 * customized parameters. Each address holds at most one parameter, and parameters are looked up by
 * address. Only parameters marked custom can be deleted. SlaveDrive fills this table when drive
 * info is loaded.
 */
using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.EservoX.Data
{
    [System.Serializable]
    public class DriveData
    {
        /// <summary>
        /// Keyed by each parameter's Pn; AddParam keeps the first parameter stored for an address.
        /// </summary>
        private Dictionary<ushort, DriveParamData> theParamDict = new Dictionary<ushort, DriveParamData>();

        private bool isSupportCustomGroup = false;
        private UserCustomGroup userCustomGroup = null;

        /// <summary>
        /// 获取参数个数。
        /// </summary>
        /// <returns></returns>
        public int ParamCount()
        {
            return theParamDict.Count;
        }
        /// <summary>
        /// 获取参数PN地址列表。
        /// </summary>
        /// <returns>参数PN地址列表。</returns>
        public ushort[] GetParamPnItems()
        {
            // Returns a new array in dictionary order, not sorted, so callers that need order must
            // sort it.
            ushort[] temp = theParamDict.Keys.ToArray();
            return temp;
        }
        /// <summary>
        /// 获取驱动参数。
        /// </summary>
        /// <param name="pn">驱动参数PN</param>
        /// <returns></returns>
        public DriveParamData GetParam(ushort pn)
        {
            if (theParamDict.ContainsKey(pn))
            {
                return theParamDict[pn];
            }
            // An unknown PN gives null rather than an exception.
            return null;
        }
        /// <summary>
        /// 新增驱动参数。
        /// </summary>
        /// <param name="param">新增参数对象。</param>
        public void AddParam(DriveParamData param)
        {
            // A second parameter with the same Pn is ignored without notice, so the first one
            // stays.
            if (false == theParamDict.ContainsKey(param.Pn))
            {
                theParamDict.Add(param.Pn, param);
            }
        }
        /// <summary>
        /// 删除驱动参数。
        /// </summary>
        public void DeleteParam(DriveParamData param)
        {
            // A parameter without IsCustom stays even when its Pn is present, so built-in
            // parameters cannot be removed here.
            if (theParamDict.ContainsKey(param.Pn) && param.IsCustom)
            {
                theParamDict.Remove(param.Pn);
            }
        }
        /// <summary>
        /// 清除内存数据。
        /// </summary>
        public void Clear()
        {
            // Empties only the parameters; IsSupportCustomGroup and UserCustomGroup keep their
            // values.
            theParamDict.Clear();
        }
        /// <summary>
        /// 是否支持定制参数。
        /// </summary>
        public bool IsSupportCustomGroup
        {
            get { return isSupportCustomGroup; }
            set { isSupportCustomGroup = value; }
        }
        /// <summary>
        /// 定制参数，只在驱动支持定制（就是隐藏参数）情况下才有效。
        /// 在驱动不支持定制（就是隐藏参数）情况下为null。
        /// </summary>
        public UserCustomGroup UserCustomGroup
        {
            get { return userCustomGroup; }
            set { userCustomGroup = value; }
        }
    }
}
