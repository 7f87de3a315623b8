/*
 * Resolves and creates the local folder for one customer and period, optionally narrowed to an
 * auxiliary subfolder. It also checks file hashes against the current hash list. Both the root
 * folder and the working folder exist on disk once the constructor returns.
 */
using System.IO;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Utils;
using SelnoDex.Extensions;

namespace SelnoDex.Data.Common
{
    public class WorkDirectory
    {
        /// <summary>
        /// 客户
        /// </summary>
        public CustomerInfoEx Customer { get; set; }

        /// <summary>
        /// 会计期间
        /// </summary>
        public PeriodInfo Period { get; set; }

        /// <summary>
        /// 辅助
        /// </summary>
        public AuxiliaryInfo Auxiliary { get; set; }

        /// <summary>
        /// 工作目录
        /// </summary>
        public string Folder { get; set; }

        /// <summary>
        /// 数据根目录
        /// </summary>
        public string Root { get; set; }

        /// <summary>
        /// Customer and period must be non-null, since their members are read. Folder is Root
        /// itself when there is no auxiliary; otherwise it is Root plus the auxiliary's name.
        /// </summary>
        public WorkDirectory(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary)
        {
            Customer = customer;
            Period = period;
            Auxiliary = auxiliary;

            Root = GetRootDirectory(customer, period);

            if (auxiliary == null)
            {
                Folder = Root;
            }
            else
            {
                Folder = Path.Combine(Root, auxiliary.Name);
            }

            if (!Directory.Exists(Folder))
            {
                Directory.CreateDirectory(Folder);
            }
        }

        /// <summary>
        /// A hash counts as present only if UtilCommon.CurrentMd5List contains it. The public
        /// overload checks a bill's Md5 this way.
        /// </summary>
        private bool Exist(string md5)
        {
            return UtilCommon.CurrentMd5List.Contains(md5);
        }

        public bool Exist(BillInfo bill)
        {
            return Exist(bill.Md5);
        }

        /// <summary>
        /// Combines the current data directory, the customer id and the period's ToString text, and
        /// creates that folder if it is missing.
        /// </summary>
        private static string GetRootDirectory(CustomerInfoEx customer, PeriodInfo period)
        {
            string root = Path.Combine(Path.Combine(UtilCommon.GetCurrentDataDirectory(), customer.Id),
                period.ToString());

            if (!Directory.Exists(root))
            {
                Directory.CreateDirectory(root);
            }

            return root;
        }
    }
}
