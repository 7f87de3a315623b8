/*
 * Shows a customer's bill counts for one year as a grid of month cards, with arrows that step
 * between years. Load fills the company name and year label, then builds the cards through
 * GetData; each arrow click shifts the label's year by one and rebuilds them. The year label's
 * text is the shared state: its TextChanged handler shows or hides the arrows, and GetData reads
 * the year back from it. If no statistics come back, twelve zero-count cards are drawn instead.
 */
using System;
using CCWin;
using System.Net;
using SelnoDex.Common;
using SelnoDex.Extensions;
using SelnoDex.Core.Common;
using SelnoDex.API;
using SelnoDex.Data.User;
using SelnoDex.Utils;
using SelnoDex.Controls;
using SelnoDex.Core.Dialogs;

namespace SelnoDex.Forms.Common
{
    public partial class HistoryBillInfoForm : CCSkinMain
    {
        private readonly CustomerInfoEx _customerInfo;

        public HistoryBillInfoForm(CustomerInfoEx customerInfo)
        {
            InitializeComponent();
            _customerInfo = customerInfo;
            Icon = CommonUtil.LogoIcon;
        }

        private void HistoryBillInfoForm_Load(object sender, EventArgs e)
        {
            skinLabelCompany.Text = _customerInfo.CustomerName;
            skinLabelYear.Text = _customerInfo.CurrentYear.ToString();
            this.Invoke(GetData);
        }
        private void  skinPictureBoxLeft_Click(object sender, EventArgs e)
        {
            var date = new DateTime(int.Parse(skinLabelYear.Text.Trim()), 1, 1);
            skinLabelYear.Text= date.AddYears(-1).ToString("yyyy");
            this.Invoke(GetData);
        }

        private void skinPictureBoxRight_Click(object sender, EventArgs e)
        {
            var date = new DateTime(int.Parse(skinLabelYear.Text.Trim()), 1, 1);
            skinLabelYear.Text = date.AddYears(1).ToString("yyyy");
            this.Invoke(GetData);
        }

        /// <summary>
        /// The left arrow shows only while the year is above InitYear, and the right only while it
        /// is below LastYear. For example, with InitYear 2020 and the label at 2020, the left arrow
        /// is hidden.
        /// </summary>
        private void skinLabelYear_TextChanged(object sender, EventArgs e)
        {
            skinPictureBoxLeft.Visible = int.Parse(skinLabelYear.Text.Trim()) > _customerInfo.InitYear;
            skinPictureBoxRight.Visible = int.Parse(skinLabelYear.Text.Trim()) <_customerInfo.LastYear;
        }

        private void GetData()
        {
            // Clears the previous year's cards so a reload never stacks two grids.
            skinPanel2.Controls.Clear();
            var year = Convert.ToInt32(skinLabelYear.Text.Trim());
             var his = GalvaraApi.GetBillStatistics(skinLabelYear.Text, _customerInfo.Id);
            if (his != null)
            {
                if (his.Data != null)
                {
                    var top = 10;
                    var i = 0;
                    // Highlighting starts on for years after CurrentYear. Otherwise it switches on
                    // at the key matching CurrentPeriod and stays on for every later card.
                    var highlight = int.Parse(skinLabelYear.Text.Trim()) > _customerInfo.CurrentYear;
                    foreach (var key in his.Data.Keys)
                    {
                        var data = his.Data[key];
                        if (key == _customerInfo.CurrentPeriod)
                        {
                            highlight = true;
                        }
                        var card = new MonthBillUc((i + 1) + "月", data.Local, data.UpLoad, data.Collat, highlight);
                        // Four cards per row, rows 160 apart, columns 180 apart from x=30. For
                        // example, i=5 gives top 170 and x=210.
                        if (i % 4 == 0 && i != 0)
                            top += 160;
                        card.Location = new System.Drawing.Point(30 + 180 * (i % 4), top);
                        skinPanel2.Controls.Add(card);
                        i++;
                    }
                    return;
                }
                else
                {
                    // After an Unauthorized result and re-login, control still falls through to
                    // the zero-count grid.
                    if (his.Code == HttpStatusCode.Unauthorized.ToString())
                    {
                        new DialogForm("提示", "登录失效，请重新登录！", "确定").ShowDialog();
                        UiHelper.ReLoign();
                    }
                }
            }

            // The fallback grid marks the current month using CurrentMonth, not the period key.
            var fallbackHighlight = year > _customerInfo.CurrentYear;
            var fallbackTop = 10;
            for (var i = 0; i < 12; i++)
            {
                if (i + 1 == _customerInfo.CurrentMonth)
                {
                    fallbackHighlight = true;
                }
                var card = new MonthBillUc((i + 1) + "月", 0, 0, 0, fallbackHighlight);
                if (i % 4 == 0 && i!=0)
                    fallbackTop += 160;
                card.Location = new System.Drawing.Point(30 + 180 * (i % 4), fallbackTop);
                skinPanel2.Controls.Add(card);
            }
        }
    }
}
