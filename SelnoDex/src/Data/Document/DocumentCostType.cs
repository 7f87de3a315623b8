namespace SelnoDex.Data.Document
{
    /// <summary>
    /// 摊销类型
    /// </summary>
    public enum DocumentCostType
    {
        /// <summary>
        /// 个人费用
        /// </summary>
        Private = 0,
        /// <summary>
        /// 公共费用
        /// </summary>
        Public = 1
    }
}
