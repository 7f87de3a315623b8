namespace SelnoDex.Data.Document
{
    /// <summary>
    /// 单据类型。服务端的billCategory为值加1。
    /// </summary>
    public enum DocumentKind
    {
        /// <summary>
        /// 报销单
        /// </summary>
        Reimbursement = 0,
        Bill = Reimbursement,
        /// <summary>
        /// 请款单
        /// </summary>
        Invoice = 1,
        /// <summary>
        /// 借款单
        /// </summary>
        Borrower = 2
    }
}
