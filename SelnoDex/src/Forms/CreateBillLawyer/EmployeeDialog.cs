/*
 * Dialog that takes an employee name and creates that employee through the document API for the
 * current customer and the given department. On success it stores the created EmployeeInfo in
 * Employee and sets DialogResult to OK. On empty input or a failed response it shows a prompt and
 * stays open.
 */
using System;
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
    /// 
    /// </summary>
    public partial class EmployeeDialog : CCSkinMain
    {
        /// <summary>
        /// 
        /// </summary>
        public string EmployeeName => skinTextBoxValue.Text;

        /// <summary>
        /// 
        /// </summary>
        public DepartmentInfo Department { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public EmployeeInfo Employee { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="department"></param>
        public EmployeeDialog(DepartmentInfo department) : this()
        {
            // Runs after the parameterless constructor, so the controls already exist. When only
            // the parameterless constructor is used, Department stays null and is passed to the
            // API as null.
            Department = department;
        }

        /// <summary>
        /// 
        /// </summary>
        public EmployeeDialog()
        {
            InitializeComponent();

            skinButtonSave.Click += SkinButtonSave_Click;

            Icon = CommonUtil.LogoIcon;

            // Overrides the designer's multiline setting, so the name is entered on a single line.
            skinTextBoxValue.Multiline = false;

            CommonUtil.SetButtonStyle(skinButtonSave);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so input made only of spaces counts as empty.
            string employeeName = EmployeeName.Trim();

            if (string.IsNullOrEmpty(employeeName))
            {
                DialogHelper.Prompt("员工名称不能为空．");
                return;
            }

            var ret = GalvaraApi.DocumentApi.AddEmployee(Global.Customer, employeeName, Department);

            // Success requires a response, a Code of "0" and non-null Data. Otherwise the dialog
            // shows the server's Msg, or a fixed text when no response came back.
            if (ret == null || ret.Code != "0" || ret.Data == null)
            {
                DialogHelper.Prompt(ret == null ? "添加员工失败！" : ret.Msg);
                return;
            }

            Employee = ret.Data;
            // Setting DialogResult on a modal form closes it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
