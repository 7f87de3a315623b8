namespace DorsaVo.Utils
{
    public partial class DownFileHelper
    {
        /// <summary>
        /// 获取远程文件的大小
        /// </summary>
        /// <param name="url">文件的URL地址</param>
        /// <returns>GetSize 的数值文本；取不到长度时为"无法检测"</returns>
        public string GetInfo(string url)
        {
            long length = GetHttpLength(url);
            // GetHttpLength results of zero or below (no usable length) show "无法检测" rather than a
            // size.
            return length > 0 ? GetSize(length) : "无法检测";
        }
    }
}
