/*
 * Shows a modal dialog listing files that failed to load as bills, with a count message and a
 * toggle that expands the window to reveal a grid of file names and reasons. The constructor is
 * private, so the static Show is the way in: it builds the dialog, adds one row per error, then
 * blocks in ShowDialog until the user closes it. Switch flips between the compact and expanded
 * layouts and tracks which one is showing in IsOpen.
 */
namespace SelnoDex.Forms;

using CCWin;
using Data.Bill;
using Properties;
using System.Collections.Generic;
using System.Threading;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public partial class LoadBillsErrorForm : CCSkinMain
{
    public List<LoadBillErrorInfo> ErrorInfoList;

    /// <summary>
    /// Starts false, so the first click on the toggle expands the dialog.
    /// </summary>
    public bool IsOpen;

    private LoadBillsErrorForm()
    {
        InitializeComponent();
        this.radGridView.TableElement.RowHeight = 32;

        this.radGridView.CreateCell += radGridView_CreateCell;
        this.skinButtonOK.Click += SkinButtonOK_Click;
        this.skinButtonSwitch.Click += SkinButtonSwitch_Click;
        //设置显示在任务栏的图标
        this.Icon = Core.Common.CommonUtil.LogoIcon;
    }

    public static void Show(List<LoadBillErrorInfo> list)
    {
        // A null list shows nothing, while an empty list still opens the dialog with a count of 0.
        if (list == null)
        {
            return;
        }
        var dialog = new LoadBillsErrorForm();
        dialog.ErrorInfoList = list;
        dialog.labelMessage.Text = $"有{list.Count}张票据未添加";

        var grid = dialog.radGridView;
        // Holds the grid's monitor while rows are added, so other code locking the same grid
        // object waits until the filling ends.
        Monitor.Enter(grid);
        try
        {
            foreach (var item in list)
            {
                var row = dialog.radGridView.Rows.AddNew();
                row.Cells["fileName"].Value = item.FileName;
                row.Cells["message"].Value = item.Message;
            }
        }
        finally
        {
            Monitor.Exit(grid);
        }

        dialog.ShowDialog();
    }

    private void SkinButtonOK_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void SkinButtonSwitch_Click(object sender, System.EventArgs e)
    {
        Switch();
    }

    /// <summary>
    /// 切换状态
    /// </summary>
    public void Switch()
    {
        IsOpen = !IsOpen;
        if (IsOpen)
        {
            this.skinButtonSwitch.NormlBack = Resources.LoadBillsError2;
            this.skinButtonSwitch.MouseBack = Resources.LoadBillsError2;
            this.skinButtonSwitch.DownBack = Resources.LoadBillsError2;
            this.skinButtonOK.Visible = false;
            this.skinLine.Visible = true;
            this.radGridView.Visible = true;
            // 451 leaves room for the grid placed at y 172 with height 278; the 265 below restores
            // the compact size.
            this.Height = 451;
        }
        else
        {
            this.skinButtonSwitch.NormlBack = Resources.LoadBillsError1;
            this.skinButtonSwitch.MouseBack = Resources.LoadBillsError1;
            this.skinButtonSwitch.DownBack = Resources.LoadBillsError1;
            this.skinButtonOK.Visible = true;
            this.skinLine.Visible = false;
            this.radGridView.Visible = false;
            this.Height = 265;
        }
    }

    private void radGridView_CreateCell(object sender, GridViewCreateCellEventArgs e)
    {
        if (e.CellType == typeof(GridHeaderCellElement))
        {
            e.CellElement = new GridHeaderCellElement(e.Column, e.Row);
            e.CellElement.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            e.CellElement.BackColor = System.Drawing.Color.White;
            e.CellElement.GradientStyle = GradientStyles.Solid;
        }
        else
        {
            e.CellElement = new GridDataCellElement(e.Column, e.Row);
        }

        // This applies to header and data cells alike, so no cell in the grid draws a border.
        e.CellElement.DrawBorder = false;
    }
}
