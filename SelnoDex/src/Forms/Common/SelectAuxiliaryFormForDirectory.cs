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
    /// 移出目录: moves bills of a directory (image paths) to the root, an auxiliary folder, another
    /// directory or a document. For a directory that is not saved yet (IsNew) the bills are not
    /// stored, so they are inserted into the target instead.
    /// </summary>
    public class SelectAuxiliaryFormForDirectory : SelectAuxiliaryForm
    {
        private readonly List<string> _files;

        /// <summary>
        /// 目录尚未保存
        /// </summary>
        public bool IsNew { get; set; }

        public SelectAuxiliaryFormForDirectory(CustomerInfoEx customer, PeriodInfo period, GalvaRaDirectoryInfo directory, List<string> files)
            : base(customer, period, directory, true)
        {
            _files = files;
            this.Name = "SelectAuxiliaryFormForDirectory";
            this.Text = "移出目录";
        }

        protected override void MoveTo(AuxiliaryInfo aux, DocumentInfo document, GalvaRaDirectoryInfo directory)
        {
            if (!IsNew)
            {
                DataProvider.ChangeLocation(_files, aux, document, directory);
            }
            else
            {
                InsertInto(_files, aux, document, directory);
            }
            if (document != null)
            {
                DataProvider.UpdateDocumentInfoTotalCountAuto(document);
            }
        }
    }
}
