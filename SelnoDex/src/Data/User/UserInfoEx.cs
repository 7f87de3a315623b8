/*
 * Extends the user record with a customer list for bills, built from CustomerList. The list starts
 * empty and is filled on the first read of CustomerListForBill by copying each customer into a new
 * CustomerInfoEx. Later reads return the same objects, so changes made to them persist. The fill
 * runs whenever the list is empty: an empty CustomerList causes a new attempt on every read, and
 * assigning an empty list triggers a refill.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SelnoDex.Core.Entities;

namespace SelnoDex.Data.User
{
    /// <summary>
    /// 
    /// </summary>
    public class UserInfoEx : UserInfo
    {
        /// <summary>
        /// 
        /// </summary>
        public UserInfoEx()
        {
            // The list must exist before the getter reads its Count.
            _customerListForBill = new List<CustomerInfoEx>();
        }

        /// <summary>
        /// 
        /// </summary>
        private List<CustomerInfoEx> _customerListForBill;

        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public List<CustomerInfoEx> CustomerListForBill
        {
            get
            {
                // While the list is empty, a read first runs CreateCustomerForBill, which appends a copy of each entry
                // in CustomerList to the list.
                if (_customerListForBill.Count == 0)
                    CreateCustomerForBill();
                return _customerListForBill;
            }
            // Replaces the cached list outright; an empty replacement is refilled from
            // CustomerList on the next read.
            set { _customerListForBill = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        private void CreateCustomerForBill()
        {
            foreach (CustomerInfo customerInfo in CustomerList)
            {
                // Only the listed fields are copied; ExistBill and AuxiliaryInfoList keep their
                // default values.
                CustomerInfoEx customer = new CustomerInfoEx()
                {
                    Id = customerInfo.Id,
                    CustomerName = customerInfo.CustomerName,
                    InitPeriod = customerInfo.InitPeriod,
                    CurrentPeriod = customerInfo.CurrentPeriod,
                    ServiceExpirationDate = customerInfo.ServiceExpirationDate,
                    ValueAddedTax = customerInfo.ValueAddedTax,
                    System = customerInfo.System,
                    Supervisor = customerInfo.Supervisor,
                    MnemonicCode = customerInfo.MnemonicCode,
                    OrderNumber = customerInfo.OrderNumber,
                    IsFreeAudit = customerInfo.IsFreeAudit,
                    CurrentYear = customerInfo.CurrentYear,
                    CurrentMonth = customerInfo.CurrentMonth,
                    InitYear = customerInfo.InitYear,
                    LastYear = customerInfo.LastYear,
                    Periods = customerInfo.Periods
                };

                // Appends without clearing first. The getter calls this only while the list is
                // empty, so entries are not duplicated.
                _customerListForBill.Add(customer);
            }
        }


    }
}
