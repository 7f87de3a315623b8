namespace SelnoDex.Data.Bill
{
    /// <summary>
    /// 
    /// </summary>
    public class LoadBillErrorInfo
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="message"></param>
        public LoadBillErrorInfo(string fileName, string message)
        {
            // Pairs a file that failed to load with the message shown for it. Neither argument is
            // checked.
            FileName = fileName;
            Message = message;
        }
        /// <summary>
        /// 
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Message { get; set; }
    }
}
