namespace SelnoDex.Core.Entities
{
    /// <summary>
    /// 公司编号（GetCompanyNumber 的返回）
    /// </summary>
    public class CompanyNumberEntity
    {
        public string CompanyNumber { get; set; }
    }
}
