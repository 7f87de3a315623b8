using System.Windows.Forms;
using Telerik.WinControls.UI;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// Bill viewer for the lists of a document form (items' Tag = image path). It steps through
    /// the list like ShowPicForm4; edits are allowed while the document is new or not yet uploaded.
    /// </summary>
    public class ShowPicForm2 : ShowPicForm4
    {
        public ShowPicForm2(RadListView radListViewBill, DocumentInfo documentInfo)
            : base(radListViewBill, null)
        {
            DocumentInfo = documentInfo;
        }

        public DocumentInfo DocumentInfo { get; }

        public override bool AllowEdit(string file)
        {
            return Controls["skinButtonSave"].Visible = DocumentInfo == null || DocumentInfo.UploadState == UploadStateEnum.Normal;
        }
    }
}
