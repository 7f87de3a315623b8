/*
 * Collects one department name, asks the server to create it for Global.Customer, and on success
 * exposes the returned DepartmentInfo and closes with OK. The constructor builds the controls in
 * code. The save handler rejects empty names and keeps the dialog open on any failed reply.
 * Callers should read Department only after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using SelnoDex.API;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Data.Document;
using SelnoDex.Providers;

namespace SelnoDex.Forms.CreateBillLawyer
{
    /// <summary>
    /// 新增部门：the department counterpart of EmployeeDialog.
    /// </summary>
    public class DepartmentDialog : CCSkinMain
    {
        private readonly SkinTextBox skinTextBoxValue = new SkinTextBox { Location = new Point(40, 80), Size = new Size(320, 30) };
        private readonly SkinButton skinButtonSave = new SkinButton { Text = "保存", Location = new Point(150, 140), Size = new Size(100, 36) };

        /// <summary>
        /// The department the server created; set before DialogResult is OK.
        /// </summary>
        public DepartmentInfo Department { get; private set; }

        public DepartmentDialog()
        {
            Text = "新增部门";
            ClientSize = new Size(400, 200);
            StartPosition = FormStartPosition.CenterParent;
            Icon = CommonUtil.LogoIcon;
            Controls.Add(new SkinLabel { Text = "名称", Location = new Point(40, 50), AutoSize = true });
            Controls.Add(skinTextBoxValue);
            Controls.Add(skinButtonSave);
            skinButtonSave.Click += SkinButtonSave_Click;
            CommonUtil.SetButtonStyle(skinButtonSave);
        }

        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            // Trimming makes a name of only spaces count as empty.
            string name = skinTextBoxValue.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                DialogHelper.Prompt("部门名称不能为空．");
                return;
            }

            var ret = GalvaraApi.DocumentApi.AddDepartment(Global.Customer, name, string.Empty);
            // A null reply, a code other than "0", or missing data all count as failure; the
            // server's message is shown when a reply exists.
            if (ret == null || ret.Code != "0" || ret.Data == null)
            {
                DialogHelper.Prompt(ret == null ? "添加部门失败！" : ret.Msg);
                return;
            }

            Department = ret.Data;
            // When shown with ShowDialog, setting DialogResult closes the form, so Department is
            // assigned first.
            DialogResult = DialogResult.OK;
        }
    }
}
