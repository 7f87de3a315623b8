/*
 * A keyword search box: pressing Enter in the text field or clicking its icon raises SeachEvent
 * with the trimmed text, then empties the box. Its MessageFilter, once added to the application,
 * hides the box when a mouse message of the checked kind reaches any other window.
 */
using System;
using System.Windows.Forms;
using CCWin.SkinControl;
using SelnoDex.Properties;

namespace SelnoDex.Controls
{
    public partial class SearchBox : UserControl
    {

        public event EventHandler<SearchBoxEventArgs> SeachEvent;
        public IMessageFilter MessageFilter { get; }

        public SearchBox()
        {
            InitializeComponent();

            // 初始化事件注册
            skinTextBoxSearch.IconClick += (sender, e) => Search();
            skinTextBoxSearch.SkinTxt.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Search();
                }
            };

            MessageFilter = new InnerMessageFilter(this);
        }

        private void Search()
        {
            // The keyword may be an empty string after trimming; the box is cleared only after
            // handlers return, so they can still read the typed text.
            var k = skinTextBoxSearch.Text?.Trim();
            SeachEvent?.Invoke(this, new SearchBoxEventArgs() { Keyword = k });
            skinTextBoxSearch.Text = string.Empty;
        }

        public class InnerMessageFilter : IMessageFilter
        {
            public SearchBox SearchBox { get; set; }

            public InnerMessageFilter(SearchBox searchBox)
            {
                SearchBox = searchBox;
            }

            public bool PreFilterMessage(ref Message msg)
            {
                if (msg.Msg == 0x201)
                {
                    // Only messages aimed at the box, its skin text box or the inner text field
                    // keep it open; any other target hides it while shown.
                    if (msg.HWnd != SearchBox.Handle 
                        && msg.HWnd != SearchBox.skinTextBoxSearch.Handle
                        && msg.HWnd != SearchBox.skinTextBoxSearch.SkinTxt.Handle
                        && SearchBox.Visible)
                    {
                        SearchBox.Visible = false;
                    }
                }

                // Returning false lets every message continue to its window.
                return false;
            }
        }
    }

    public class SearchBoxEventArgs : EventArgs
    {
        public string Keyword { get; set; }
    }
}
