/*
 * Builds a fixed 150×140 card for one month, with a title strip docked at the top above three
 * count labels. Every value is set once in the constructor from its arguments, and nothing updates
 * the card later.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// One month's card in the history window: local, uploaded and collated bill counts. Cards
    /// of the current and later months (highlight) have a blue title, earlier ones a grey title.
    /// </summary>
    public class MonthBillUc : UserControl
    {
        private CCWin.SkinControl.SkinLabel skinLabelMonth;
        private CCWin.SkinControl.SkinLabel skinLabelLocal;
        private CCWin.SkinControl.SkinLabel skinLabelUpload;
        private CCWin.SkinControl.SkinLabel skinLabelCollat;

        public MonthBillUc(string monthTitle, int local, int upload, int collat, bool highlight)
        {
            InitializeComponent();
            skinLabelMonth.Text = monthTitle;
            // Only the strip's background depends on highlight, blue when true and grey when
            // false; its white text colour comes from InitializeComponent.
            skinLabelMonth.BackColor = highlight ? Color.FromArgb(95, 132, 205) : Color.FromArgb(190, 190, 190);
            // Counts are shown as passed, so local = 12 reads "本地：12 张".
            skinLabelLocal.Text = "本地：" + local + " 张";
            skinLabelUpload.Text = "已上传：" + upload + " 张";
            skinLabelCollat.Text = "已整理：" + collat + " 张";
        }

        private void InitializeComponent()
        {
            this.skinLabelMonth = new CCWin.SkinControl.SkinLabel();
            this.skinLabelLocal = new CCWin.SkinControl.SkinLabel();
            this.skinLabelUpload = new CCWin.SkinControl.SkinLabel();
            this.skinLabelCollat = new CCWin.SkinControl.SkinLabel();
            this.SuspendLayout();
            // 
            // skinLabelMonth
            // 
            this.skinLabelMonth.BorderColor = System.Drawing.Color.White;
            this.skinLabelMonth.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinLabelMonth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelMonth.ForeColor = System.Drawing.Color.White;
            this.skinLabelMonth.Location = new System.Drawing.Point(0, 0);
            this.skinLabelMonth.Name = "skinLabelMonth";
            this.skinLabelMonth.Size = new System.Drawing.Size(150, 35);
            this.skinLabelMonth.TabIndex = 0;
            this.skinLabelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabelLocal
            // 
            this.skinLabelLocal.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelLocal.BorderColor = System.Drawing.Color.White;
            this.skinLabelLocal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelLocal.Location = new System.Drawing.Point(15, 45);
            this.skinLabelLocal.Name = "skinLabelLocal";
            this.skinLabelLocal.Size = new System.Drawing.Size(130, 25);
            this.skinLabelLocal.TabIndex = 1;
            // 
            // skinLabelUpload
            // 
            this.skinLabelUpload.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelUpload.BorderColor = System.Drawing.Color.White;
            this.skinLabelUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelUpload.Location = new System.Drawing.Point(15, 75);
            this.skinLabelUpload.Name = "skinLabelUpload";
            this.skinLabelUpload.Size = new System.Drawing.Size(130, 25);
            this.skinLabelUpload.TabIndex = 2;
            // 
            // skinLabelCollat
            // 
            this.skinLabelCollat.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelCollat.BorderColor = System.Drawing.Color.White;
            this.skinLabelCollat.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelCollat.Location = new System.Drawing.Point(15, 105);
            this.skinLabelCollat.Name = "skinLabelCollat";
            this.skinLabelCollat.Size = new System.Drawing.Size(130, 25);
            this.skinLabelCollat.TabIndex = 3;
            // 
            // MonthBillUc
            // 
            this.BackColor = System.Drawing.Color.FromArgb(244, 244, 246);
            this.Controls.Add(this.skinLabelCollat);
            this.Controls.Add(this.skinLabelUpload);
            this.Controls.Add(this.skinLabelLocal);
            this.Controls.Add(this.skinLabelMonth);
            this.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MonthBillUc";
            this.Size = new System.Drawing.Size(150, 140);
            this.ResumeLayout(false);
        }
    }
}
