/*
 * Keeps a drive's parameter-editor groups in the order they are added and lets callers read them
 * by position or by name. Each group covers a run of MaxPnCount PN addresses starting at
 * StartPnAddress. Groups are added only from inside the assembly. Readers get null rather than an
 * exception for a missing index or name.
 */
using System.Collections.Generic;
using IXRANEX.ProductInfo.Drive.Config;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// 参数编辑配置：按顺序排列的参数组。
    /// </summary>
    public class ParameterEditorConfig : PnCfgBase
    {
        private List<ParameterGroup> theGroupItems = new List<ParameterGroup>();

        /// <summary>
        /// 获取参数组个数。
        /// </summary>
        public int GetParamGroupCount()
        {
            return theGroupItems.Count;
        }
        /// <summary>
        /// 获取参数组，索引越界时为null。
        /// </summary>
        /// <param name="index">从0开始。</param>
        public ParameterGroup GetParamGroupByIndex(int index)
        {
            // Both bounds are checked, so index -1, or index 3 with three groups, gives null
            // instead of an ArgumentOutOfRangeException.
            if (index >= 0 && index < theGroupItems.Count)
            {
                return theGroupItems[index];
            }
            return null;
        }
        /// <summary>
        /// 按组名称获取参数组，没有时为null。
        /// </summary>
        public ParameterGroup GetParamGroupByName(string name)
        {
            // List.Find returns the first group added with that name, so a later group with a
            // duplicate name is never found here.
            return theGroupItems.Find(o => o.Name == name);
        }

        internal void AddParamGroup(ParameterGroup group)
        {
            // There is no duplicate or null check, and the order of these calls is the order that
            // GetParamGroupByIndex sees.
            theGroupItems.Add(group);
        }
    }

    /// <summary>
    /// 参数组：从StartPnAddress开始的MaxPnCount个PN地址。
    /// </summary>
    public class ParameterGroup
    {
        /// <summary>
        /// 组名称（英文，唯一）。
        /// </summary>
        public string Name { get; internal set; }
        /// <summary>
        /// 组文本（中文）。
        /// </summary>
        public string Text { get; internal set; }
        /// <summary>
        /// 起始PN地址。
        /// </summary>
        public ushort StartPnAddress { get; internal set; }
        /// <summary>
        /// PN地址个数。
        /// </summary>
        public ushort MaxPnCount { get; internal set; }
    }
}
