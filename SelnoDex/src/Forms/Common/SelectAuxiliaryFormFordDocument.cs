using System.Collections.Generic;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// 移出票据: moves bills of a document form (image paths) to the root, an auxiliary folder, a
    /// directory or another document. Paths already in the data folder are stored bills and are
    /// moved; the others (added but not yet saved) are inserted into the target.
    /// </summary>
    public class SelectAuxiliaryFormFordDocument : SelectAuxiliaryForm
    {
        private readonly List<string> _files;

        /// <param name="document">The document the bills are in, or null while it is not saved.</param>
        public SelectAuxiliaryFormFordDocument(CustomerInfoEx customer, PeriodInfo period, DocumentInfo document, List<string> files)
            : base(customer, period, document, true)
        {
            _files = files;
            this.Name = "SelectAuxiliaryFormFordDocument";
            this.Text = "移出票据";
        }

        protected override void MoveTo(AuxiliaryInfo aux, DocumentInfo document, GalvaRaDirectoryInfo directory)
        {
            var stored = _files.Where(f => f.StartsWith(DataProvider.DataFolder)).ToList();
            var added = _files.Except(stored).ToList();
            DataProvider.ChangeLocation(stored, aux, document, directory);
            InsertInto(added, aux, document, directory);
            if (document != null)
            {
                DataProvider.UpdateDocumentInfoTotalCountAuto(document);
            }
        }
    }
}
