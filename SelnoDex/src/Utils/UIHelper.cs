/*
 * Supplies the Telerik list items for customers and periods, rebuilds the customer lookups held in
 * UtilCommon, restarts the program with elevation, and applies upload notifications to an open
 * document form. Period icons come from DataProvider.CountToUpload, and customer icons come from
 * the ExistBill flag that CustomerDoWork sets on each customer. The two dictionaries are static
 * fields on UtilCommon, so every CustomerDoWork call replaces what other code reads.
 * ShowDocumentUpload only changes controls through BeginInvoke on the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Controls;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Properties;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Utils
{
    using log4net;

    public class UiHelper
    {
        private static readonly ILog Log = LogManager.GetLogger("UiHelper");

        /// <summary>
        /// Uses the same rule as CreateRadListDataItem: smallblue when the period still has
        /// something counted for upload, wu otherwise. Calling it after uploads keeps an existing
        /// item's icon in step.
        /// </summary>
        public static void UpdateItemImage(CustomerInfoEx customerInfo, RadListDataItem item)
        {
            // Only items whose Tag is a PeriodInfo are updated; any other item keeps its image.
            var per = item.Tag as PeriodInfo;
            if (per != null)
            {
                var exist = DataProvider.CountToUpload(customerInfo, per)>0;
                item.Image = exist ? Resources.smallblue : Resources.wu;
            }
        }

        /// <summary>
        /// A customer "N" with mnemonic code "X" shows as "N(X)"; a null or empty code shows the
        /// name alone. The icon reads ExistBill as it stands, so it is only current once
        /// CustomerDoWork has processed this customer object.
        /// </summary>
        public static ListViewDataItem CreatListViewDataItem(CustomerInfoEx customer)
        {
            var customerItem = new ListViewDataItem();
            if (string.IsNullOrEmpty(customer.MnemonicCode))
            {
                customerItem.Text = customer.CustomerName;
            }
            else
            {
                customerItem.Text = customer.CustomerName + "(" + customer.MnemonicCode + ")";
            }

            customerItem.Tag = customer;
            // Fixed dark grey text with white background and border, so the item has no visible
            // frame.
            customerItem.ForeColor = Color.FromArgb((89), (87), (87));
            customerItem.BackColor4 = Color.White;
            customerItem.BorderColor = Color.White;
            customerItem.Image = customer.ExistBill ? Resources.blue : Resources.white;
            return customerItem;
        }

        public static RadListDataItem CreateRadListDataItem(CustomerInfoEx customerInfo, PeriodInfo period)
        {
            // The period string's first four characters become the year and the next two the
            // month. A period shorter than six characters makes Substring throw, and no item is
            // created.
            var item = new RadListDataItem()
            {
                Font = new Font("微软雅黑", 10),
                Text = period.period.Substring(0, 4) + "年" + period.period.Substring(4, 2) + "月",
                Tag = period,
                Height = 30,
                TextAlignment = ContentAlignment.MiddleLeft,
                TextWrap = false
            };

            var exist = DataProvider.CountToUpload(customerInfo, period) > 0;
            item.Image = exist ? Resources.smallblue : Resources.wu;
            // Places the upload icon after the period text.
            item.TextImageRelation = TextImageRelation.TextBeforeImage;

            return item;
        }

        #region helper

        /// <summary>
        /// Rebuilds both lookups from scratch. CustomerRelDic's key joins the id, name, mnemonic
        /// code and pinyin spell code into one string, for substring search. Duplicate keys keep
        /// the first customer.
        /// </summary>
        public static void CustomerDoWork(List<CustomerInfoEx> customerList)
        {
            try
            {
                // Fresh dictionaries are assigned before the loop. If something outside the inner
                // try throws, the catch below only logs, and the lookups keep just the customers
                // added so far.
                UtilCommon.CustomerDic = new Dictionary<string, CustomerInfoEx>();
                UtilCommon.CustomerRelDic = new Dictionary<string, CustomerInfoEx>();

                // Fetched once, and each customer's Id is tested against it with Contains.
                var customerExistList = DataProvider.GetCustomerList();
                foreach (var customerInfo in customerList)
                {
                    var id = customerInfo.Id;
                    bool hasBills;
                    try
                    {
                        // A failing bill count counts as no bills, so one bad customer cannot
                        // abort the whole list.
                        hasBills = DataProvider.GetBillsCount(customerInfo.Id) > 0;
                    }
                    catch
                    {
                        hasBills = false;
                    }

                    // Either source is enough to mark the customer: a positive bill count, or its
                    // Id in the list from GetCustomerList.
                    if (hasBills || customerExistList.Contains(customerInfo.Id))
                    {
                        customerInfo.ExistBill = true;
                    }
                    else
                    {
                        customerInfo.ExistBill = false;
                    }

                    // The mnemonic code is normalised to "" so the key concatenation and later
                    // display never see null.
                    if (customerInfo.MnemonicCode == null)
                    {
                        customerInfo.MnemonicCode = "";
                    }
                    // CustomerDic is keyed by Id alone, so a repeated Id keeps the first customer
                    // object.
                    UtilCommon.CustomerDic.AddIfNotExist(id, customerInfo);
                    var key = customerInfo.Id + customerInfo.CustomerName + customerInfo.MnemonicCode + ChineseToPinYin.GetSpellCode(customerInfo.CustomerName);
                    UtilCommon.CustomerRelDic.AddIfNotExist(key, customerInfo);
                }
            }
            catch (Exception e)
            {
                Trace.Write("处理客户列表出现错误：" + e.Message, e.StackTrace);
                Log.Error("处理客户列表出现错误：" + e.Message);
            }
        }

        /// <summary>
        /// Only delegates to RunApp, so it has the same effect: an elevated restart, or nothing if
        /// the start fails.
        /// </summary>
        public static void ReLoign()
        {
            RunApp();
        }

        /// <summary>
        /// Restarts with the "runas" verb, which asks for elevation, then kills this process. If
        /// the user cancels the prompt, Start throws and the current process keeps running.
        /// </summary>
        private static void RunApp()
        {
            try
            {
                var processStartInfo = new ProcessStartInfo
                {
                    WorkingDirectory = CommonUtil.GetCurrentDirectory(),
                    FileName = Application.ExecutablePath,
                    UseShellExecute = true,
                    Verb = "runas"
                };

                var process = new Process { StartInfo = processStartInfo };

                process.Start();
                // Kill ends this process at once, so no form closing events or finally blocks run
                // after the new process is started.
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Upload notifications for the document shown on a document form. The document's own state
        /// locks the form once it leaves Normal; uploaded bills and attachments get the mark and
        /// their number. Items are matched by the path in their Tag.
        /// </summary>
        public static void ShowDocumentUpload(Control form, DocumentInfo shown, RadListViewEx bills, RadListViewEx attachments, Control save, UploadableBase uploadable)
        {
            // A document notification changes only the shown document's state and controls; no
            // list item is touched.
            if (uploadable is UploadableDocumentInfo)
            {
                var document = ((UploadableDocumentInfo)uploadable).Document;
                if (document.Id != shown.Id)
                {
                    return;
                }
                ControlExtension.BeginInvoke(form, () =>
                {
                    // The shown copy takes the notified state, so later checks on the form see it.
                    shown.UploadState = document.UploadState;
                    if (document.UploadState != UploadStateEnum.Normal)
                    {
                        // Removing both context menus and disabling save leaves the form read-only
                        // for this document.
                        bills.ContextMenuStrip = null;
                        attachments.ContextMenuStrip = null;
                        save.Enabled = false;
                    }
                });
                return;
            }
            RadListViewEx list;
            // number stays null for attachments, so the ?? at 726 keeps the item's current text.
            string path, number = null;
            if (uploadable is UploadableBillInfo)
            {
                var bill = ((UploadableBillInfo)uploadable).Bill;
                // Bills that are detached, belong to another document, or are not yet Uploaded are
                // ignored.
                if (bill.DocumentInfo == null || bill.DocumentInfo.Id != shown.Id || bill.State != UploadStateEnum.Uploaded)
                {
                    return;
                }
                list = bills;
                path = bill.ImagePath;
                number = bill.Number;
            }
            else if (uploadable is UploadableAttachmentInfo)
            {
                var attachment = ((UploadableAttachmentInfo)uploadable).Attachment;
                if (attachment.Document == null || attachment.Document.Id != shown.Id || attachment.UploadState != UploadStateEnum.Uploaded)
                {
                    return;
                }
                list = attachments;
                path = attachment.FilePath;
            }
            else
            {
                return;
            }
            ControlExtension.BeginInvoke(form, () =>
            {
                // Tag is compared with the path as an object, so only an item whose Tag is a
                // string equal to the path (case-sensitive) matches. If no item matches, nothing
                // changes.
                var item = list.Items.FirstOrDefault(i => path.Equals(i.Tag));
                if (item != null && item.Image != null)
                {
                    // Items without an image are skipped, since the mark is drawn onto the
                    // existing image.
                    item.Image = item.Image.DrawMark();
                    item.Text = number ?? item.Text;
                }
            });
        }
    }
}
