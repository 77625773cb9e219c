/*
 * Column indexes for the parameter grid. Members take 0 to 15 in declaration order, so inserting
 * or reordering one shifts every later index and must match the grid's column order.
 */
namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    /// <summary>
    /// 参数表的列序号，与CreateDriveParametersGrid加入列的顺序一致
    /// </summary>
    public enum DataGridViewControlColumn
    {
        ESF_CL_Pn_unid,
        ESF_CL_Pn_index,
        ESF_CL_Pn_Num,
        ESF_CL_Pn_Name,
        ESF_CL_Pn_Now,
        ESF_CL_Pn_Set,
        ESF_CL_Pn_Default,
        ESF_CL_Pn_Min,
        ESF_CL_Pn_Max,
        ESF_CL_Pn_Unit,
        ESF_CL_Pn_Type,
        ESF_CL_Pn_Effect,
        ESF_CL_Pn_P,
        ESF_CL_Pn_S,
        ESF_CL_Pn_T,
        ESF_CL_Pn_Note
    }
}
