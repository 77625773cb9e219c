/*
 * Declares the product-information base class, which carries a series string and a model ID for
 * subclasses and a display name set inside the assembly. The file also holds the model-ID enum and
 * the drive series name constants.
 */
namespace IXRANEX.ProductInfo
{
    /// <summary>
    /// 产品信息基类。
    /// </summary>
    public class ProductInfoBase
    {
        /// <summary>
        /// 产品类别，如"DRIVE"。
        /// </summary>
        protected string series = "";
        /// <summary>
        /// 产品型号ID（D8078的千位）。
        /// </summary>
        protected PLCModelID plcID;
        /// <summary>
        /// Starts empty rather than null, so VisibleModel reads "" until it is set.
        /// </summary>
        private string visibleModel = "";

        /// <summary>
        /// 显示给用户的型号名称，由产品目录设置。
        /// </summary>
        public string VisibleModel
        {
            get { return visibleModel; }
            internal set { visibleModel = value; }
        }
    }

    /// <summary>
    /// 产品文本信息。
    /// </summary>
    public class ProductTextInfo
    {
    }

    /// <summary>
    /// 产品型号ID，取D8078的千位。
    /// </summary>
    public enum PLCModelID
    {
        /// <summary>
        /// No member is 0, so an unset plcID field holds a value outside both names.
        /// </summary>
        DRIVE_BASIC = 1000,
        DRIVE_SMART = 2000,
    }

    /// <summary>
    /// 驱动器系列名。
    /// </summary>
    public static class DriveSeries
    {
        public const string S100 = "S100";
        public const string S200 = "S200";
        public const string S300 = "S300";
        public const string S300N = "S300N";
        public const string S400 = "S400";
        public const string S500 = "S500";
        public const string S601 = "S601";
        public const string S700 = "S700";
    }
}
