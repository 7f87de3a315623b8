namespace SelnoDex.Data.DirectoryEx
{
    /// <summary>
    /// 结算方式
    /// </summary>
    public enum SettleType
    {
        None = 0,
        /// <summary>
        /// 银行
        /// </summary>
        Bank = 1,
        /// <summary>
        /// 现金
        /// </summary>
        Cash = 2,
        /// <summary>
        /// 第三方
        /// </summary>
        ThirdPart = 3
    }
}
