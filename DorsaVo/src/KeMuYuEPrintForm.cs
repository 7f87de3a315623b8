using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Google.FlatBuffers;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using DorsaVo.Api;
using DorsaVo.Entities;
using DorsaVo.Utils;

namespace DorsaVo
{
    /// <summary>
    /// 科目余额表打印。参数、设置、预览、打印、下载和修改模板都与明细账相同，
    /// 只是数据取自科目余额接口，fb.dat 为 SubjectBalanceList，模板为 SubjectBalance.frx。
    /// </summary>
    public class KeMuYuEPrintForm : MingXiZhangPrintForm
    {
        public KeMuYuEPrintForm(string arg) : base(arg)
        {
        }

        /// <summary>
        /// Only the data source changes here. The request entity, with its periods, flags and
        /// account codes, is the one the base form built from its argument.
        /// </summary>
        protected override Result GetPrintData(string customerId, GetMingXiZhangEntity entity)
        {
            return GalvaraApi.GetSubjectbalance(customerId, entity);
        }

        protected override string LoadTemplateXml()
        {
            // The W-prefixed template is the foreign-currency layout, which ReportPreview prints
            // in landscape.
            return toggleBoxForeign.Status ? Global.CustomTemplate + "WSubjectBalance.frx" : Global.CustomTemplate + "SubjectBalance.frx";
        }

        /// <summary>
        /// 由 fb.dat 建出模板绑定的余额表（Table1），再显示预览。与明细账一样从后往前读。
        /// </summary>
        public override void CommonPrint()
        {
            try
            {
                if (!File.Exists(CommonUtil.GetCurrentDirectory() + "fb.dat"))
                {
                    DialogHelper.ShowInfo("提示", "数据文件不存在或者损坏请重新请求", "确定");
                }
                var list = SubjectBalanceList.GetRootAsSubjectBalanceList(new ByteBuffer(File.ReadAllBytes(CommonUtil.GetCurrentDirectory() + "fb.dat")));
                string[] columns =
                {
                    "account_code", "account_name", "fcur", "begin_balance_debit", "begin_balance_credit", "fc_begin_balance_debit", "fc_begin_balance_credit",
                    "debit", "credit", "fc_debit", "fc_credit", "ytd_debit", "ytd_credit", "fc_ytd_debit", "fc_ytd_credit",
                    "end_balance_debit", "end_balance_credit", "fc_end_balance_debit", "fc_end_balance_credit"
                };
                // Rows.Add below fills by position, so the column order here must match its value
                // order.
                DataTable balances = new DataTable();
                foreach (string column in columns)
                {
                    balances.Columns.Add(column, typeof(string));
                }
                // Walked from last to first, the same way the ledger reads its list.
                for (int i = list.ListLength - 1; i >= 0; i--)
                {
                    SubjectBalance s = list.List(i).Value;
                    balances.Rows.Add(s.AccountCode, s.AccountName, s.Fcur, s.BeginBalanceDebit, s.BeginBalanceCredit, s.FcBeginBalanceDebit, s.FcBeginBalanceCredit,
                        s.Debit, s.Credit, s.FcDebit, s.FcCredit, s.YtdDebit, s.YtdCredit, s.FcYtdDebit, s.FcYtdCredit,
                        s.EndBalanceDebit, s.EndBalanceCredit, s.FcEndBalanceDebit, s.FcEndBalanceCredit);
                }
                // This form adds a single table, so it gets the first default name, Table1. The
                // ledger adds two.
                Printdsce.Tables.Add(balances);
                LoadingHelper.CloseForm();
                report.Preview = previewControlMingXiZhang;
                ReportPreview();
            }
            catch (Exception ex)
            {
                LoadingHelper.CloseForm();
                DialogHelper.ShowInfo("提示", "打印模版出错" + ex.Message, "确定");
                Trace.Write("打印模版出错：" + ex.Message + ex.StackTrace + ex.Source);
            }
        }
    }
}
