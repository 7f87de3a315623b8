/*
 * Process-wide shared state. It holds the current customer, period, auxiliary data and directory
 * info, all set by other code, plus settable lists of supported document kinds and their display
 * names. The static constructor subscribes to the API's login-timeout event the first time any
 * member of Global is accessed.
 */
using System.Collections.Generic;
using SelnoDex.API;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;

namespace SelnoDex.Providers
{
    public static class Global
    {
        public static CustomerInfoEx Customer { get; set; }

        public static PeriodInfo Period { get; set; }

        public static AuxiliaryInfo Auxiliary { get; set; }

        public static GalvaRaDirectoryInfo Directory { get; set; }

        /// <summary>
        /// Settable and mutable, so callers can change the supported set while running; the name
        /// list below is a separate list.
        /// </summary>
        public static List<DocumentKind> SupportDocuments { get; set; } = new List<DocumentKind>()
        {
            DocumentKind.Reimbursement,
            DocumentKind.Invoice,
            DocumentKind.Borrower
        };

        public static List<string> SupportDocumentsName { get; set; } = new List<string>()
        {
            "报销单",
            "请款单",
            "借款单",
        };

        /// <summary>
        /// Runs once, on first access to Global, so timeouts raised before that point have no
        /// handler from here.
        /// </summary>
        static Global()
        {
            GalvaraApi.LoginTimeoutEvent += LoginTimeoutHandler;
        }

        /// <summary>
        /// Blocks on a modal notice until the user dismisses it, then calls ReLoign.
        /// </summary>
        private static void LoginTimeoutHandler(object sender, System.EventArgs e)
        {
            new Core.Dialogs.DialogForm("提示", "登录失效，请重新登录！", "确定").ShowDialog();
            Utils.UiHelper.ReLoign();
        }
    }
}
