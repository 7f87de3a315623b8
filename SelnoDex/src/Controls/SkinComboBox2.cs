/*
 * A combo box that keeps the full item list in its own Items and shows in the base list only the
 * items matching the typed text. Non-arrow keys arm filtering, text changes refill the dropdown, a
 * click shows every item, and losing focus snaps the text to a matching item or clears it.
 */
using CCWin.SkinControl;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelnoDex.Controls
{
    public class SkinComboBox2 : SkinComboBox
    {
        public delegate bool FilterHandler(object item, string keyword);

        public Boolean AutoFilter { get; set; }

        /// <summary>
        /// Hides the base Items: this is the full source list, while base.Items is rebuilt from it
        /// by Filter and Select.
        /// </summary>
        public ComboBox.ObjectCollection Items { get; }

        protected bool DroppedDownEnable { get; set; }
        protected bool Filtering { get; set; }

        /// <summary>
        /// Caret position and selection length, saved before and restored after each list refill.
        /// </summary>
        private int selectionStart, selectionLength;


        public SkinComboBox2()
        {
            Items = new ObjectCollection(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SavePosition();
            // With AutoFilter on, Filter(null) takes the show-all branch, so a click lists every
            // item whatever the typed text.
            Filter(null);
            this.DroppedDown = true;
            base.OnMouseDown(e);
            LoadPosition();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            SavePosition();
            // Any text change marks the text as a filter keyword; arrow keys clear this so
            // browsing by keyboard does not narrow the list.
            if (!Filtering) Filtering = true;
            if (DroppedDownEnable)
            {
                Filter(this.Text);
                this.DroppedDown = true;
            }

            base.OnTextChanged(e);
            LoadPosition();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                Filtering = false;
                DroppedDownEnable = false;
            }
            else
            {
                DroppedDownEnable = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            DroppedDownEnable = false;
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            object v = null;
            var ct = this.Text;
            // No break: if several items share the text, the last one wins. DroppedDownEnable is
            // off while assigning so the resulting text change does not refilter.
            foreach (object o in this.Items)
            {
                if (o != null && o.ToString() == ct)
                {
                    v = o;
                }
            }
            DroppedDownEnable = false;
            SelectedItem = v;
            if (v == null) this.Text = string.Empty;
            DroppedDownEnable = true;
        }


        public void Filter()
        {
            Filter(this.Text);
        }

        public void Filter(string keyword)
        {
            if (!AutoFilter)
            {
                return;
            }
            base.Items.Clear();
            FilterHandler filter;
            // A null or empty keyword, or Filtering off, copies every item; otherwise a set
            // CustomFilterHandler replaces the default match.
            if (keyword == null || keyword == string.Empty || !Filtering)
            {
                foreach (object o in this.Items)
                {
                    base.Items.Add(o);
                }
                return;
            }
            filter = CustomFilterHandler != null ? CustomFilterHandler : DefaultFilterHandler;
            foreach (object o in Items)
            {
                if (filter(o, keyword))
                {
                    base.Items.Add(o);
                }
            }
        }

        public FilterHandler CustomFilterHandler { get; set; }

        protected bool DefaultFilterHandler(object item, string keyword)
        {

            if (item == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(keyword))
            {
                return true;
            }
            var s = item.ToString();
            // Substring match first, then the keyword as a regular expression; an invalid pattern
            // counts as no match. Example: item "A-12" with keyword "A.1" fails Contains but
            // matches the regex.
            if (s.Contains(keyword))
            {
                return true;
            }
            try
            {
                if (Regex.IsMatch(s, keyword))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }


        private void SavePosition()
        {
            selectionStart = SelectionStart;
            selectionLength = SelectionLength;
        }

        private void LoadPosition()
        {
            SelectionStart = selectionStart;
            SelectionLength = selectionLength;
        }

        public void Select(object item)
        {
            base.Items.Clear();
            foreach (object o in Items)
            {
                base.Items.Add(o);
            }

            // The full list is restored first so an item hidden by the last filter can be chosen;
            // a null or absent item clears the text.
            DroppedDownEnable = false;
            SelectedItem = item;
            if (SelectedItem == null)
            {
                Text = string.Empty;
            }
            DroppedDownEnable = true;
        }

        protected override void WndProc(ref Message m)
        {
            // On this message code the list is restored in full and AutoFilter switched off, so
            // later Filter calls return early.
            if (m.Msg == 0x202B)
            {
                Filter(null);
                AutoFilter = false;
            }
            base.WndProc(ref m);
        }
    }
}
