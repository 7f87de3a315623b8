using System.Text;

namespace SelnoDex.Core.Common
{
    public static class ChineseToPinYin
    {
        // GB2312 一级汉字按拼音排序：各声母在编码表中的起点
        private static readonly int[] Starts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string Letters = "abcdefghjklmnopqrstwxyz";

        /// <summary>
        /// 汉字取拼音首字母，其他字符原样保留
        /// </summary>
        public static string GetSpellCode(string text)
        {
            var sb = new StringBuilder();
            Encoding gb2312 = Encoding.GetEncoding(936);
            foreach (char c in text ?? string.Empty)
            {
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length < 2)
                {
                    sb.Append(c);
                    continue;
                }
                int code = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < Letters.Length; i++)
                {
                    if (code >= Starts[i] && code < Starts[i + 1])
                    {
                        sb.Append(Letters[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }
    }
}
