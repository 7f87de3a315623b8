/*
 * A data holder with no behaviour for one customer account set, reached through
 * UserInfo.CustomerList. Periods appear both as strings (InitPeriod, CurrentPeriod) and as integer
 * year and month fields, and nothing here keeps the two in step.
 */
using System.Collections.Generic;

namespace SelnoDex.Core.Entities
{
    /// <summary>
    /// 客户（账套）；新增字段也要加到 UserInfoEx.CreateCustomerForBill
    /// </summary>
    public class CustomerInfo
    {
        public string Id { get; set; }

        public string CustomerName { get; set; }

        public string MnemonicCode { get; set; }

        public string InitPeriod { get; set; }

        public string CurrentPeriod { get; set; }

        public string ServiceExpirationDate { get; set; }

        public string ValueAddedTax { get; set; }

        public int System { get; set; }

        public string Supervisor { get; set; }

        public string OrderNumber { get; set; }

        public string IsFreeAudit { get; set; }

        public int CurrentYear { get; set; }

        public int CurrentMonth { get; set; }

        public int InitYear { get; set; }

        public int LastYear { get; set; }

        /// <summary>
        /// PeriodInfo compares by its period string, so Contains or IndexOf on this list match by
        /// value.
        /// </summary>
        public List<PeriodInfo> Periods { get; set; }
    }
}
