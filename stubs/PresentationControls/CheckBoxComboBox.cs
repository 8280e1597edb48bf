// Stand-in for the checkbox combo box control (PresentationControls.CheckBoxComboBox) and the types
// around it. A combo box whose own drop-down is replaced by one holding a search box over one check
// box per item; the box shows the checked items' texts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    /// <summary>
    /// The check box shown for one entry of the combo box's Items.
    /// </summary>
    public class CheckBoxComboBoxItem : CheckBox
    {
        public CheckBoxComboBoxItem(object comboBoxItem)
        {
            ComboBoxItem = comboBoxItem;
        }

        public object ComboBoxItem { get; private set; }
    }

    public class CheckBoxComboBox : ComboBox
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int MAX_VISIBLE_ROWS = 10;

        // A check box is kept for every item ever listed, so an item that leaves Items (a search
        // filter) and comes back keeps its check.
        private readonly Dictionary<object, CheckBoxComboBoxItem> _boxes = new Dictionary<object, CheckBoxComboBoxItem>();
        private readonly ToolStripDropDown _dropDown = new ToolStripDropDown();
        private readonly ToolStripControlHost _host;
        private readonly TextBox _search = new TextBox();
        private readonly FlowLayoutPanel _list = new FlowLayoutPanel();
        private int _closedAt;

        /// <summary>
        /// Raised with the check box as sender.
        /// </summary>
        public event EventHandler CheckBoxCheckedChanged;

        /// <summary>
        /// Raised with the search TextBox as sender.
        /// </summary>
        public event EventHandler SearchChanged;

        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            CheckBoxProperties = new CheckBoxProperties();

            _search.TextChanged += (s, e) => SearchChanged?.Invoke(s, e);
            _list.FlowDirection = FlowDirection.TopDown;
            _list.WrapContents = false;
            _list.AutoScroll = true;
            _list.BackColor = SystemColors.Window;
            Panel panel = new Panel();
            panel.Controls.Add(_list);
            panel.Controls.Add(_search);

            _host = new ToolStripControlHost(panel);
            // Mono's ToolStripControlHost disposes its control from the finalizer too, which fails
            // off the UI thread and ends the program; Dispose below disposes it with the drop-down.
            GC.SuppressFinalize(_host);
            _host.AutoSize = false;
            _host.Margin = Padding.Empty;
            _host.Padding = Padding.Empty;
            _host.ControlAlign = ContentAlignment.TopLeft;
            _dropDown.Padding = Padding.Empty;
            _dropDown.Items.Add(_host);
            _dropDown.Closed += (s, e) =>
            {
                _closedAt = Environment.TickCount;
                Invalidate();
            };
        }

        public CheckBoxProperties CheckBoxProperties { get; set; }

        public string DisplayMemberSingleItem { get; set; }

        /// <summary>
        /// One check box per entry of Items, in the same order.
        /// </summary>
        public List<CheckBoxComboBoxItem> CheckBoxItems
        {
            get
            {
                List<CheckBoxComboBoxItem> boxes = new List<CheckBoxComboBoxItem>();
                foreach (object item in Items)
                {
                    CheckBoxComboBoxItem box;
                    if (!_boxes.TryGetValue(item, out box))
                    {
                        box = new CheckBoxComboBoxItem(item);
                        box.AutoSize = true;
                        box.ForeColor = CheckBoxProperties.ForeColor;
                        box.CheckedChanged += Box_CheckedChanged;
                        _boxes[item] = box;
                    }
                    box.Text = GetItemText(item);
                    boxes.Add(box);
                }
                return boxes;
            }
        }

        /// <summary>
        /// The checked items' texts, joined by "; ".
        /// </summary>
        public override string Text
        {
            get { return string.Join("; ", CheckBoxItems.Where(b => b.Checked).Select(b => b.Text)); }
            set { base.Text = value; }
        }

        public new bool DroppedDown
        {
            get { return _dropDown.Visible; }
        }

        public void Clear()
        {
            Items.Clear();
        }

        /// <summary>
        /// Shows the current Items as check boxes in the drop-down.
        /// </summary>
        public void RefreshView()
        {
            List<CheckBoxComboBoxItem> boxes = CheckBoxItems;
            _list.SuspendLayout();
            _list.Controls.Clear();
            _list.Controls.AddRange(boxes.ToArray());
            _list.ResumeLayout();
            int rowHeight = boxes.Count > 0 ? boxes[0].PreferredSize.Height + boxes[0].Margin.Vertical : Font.Height;
            int rows = Math.Max(1, Math.Min(boxes.Count, MAX_VISIBLE_ROWS));
            _search.SetBounds(0, 0, Width, _search.PreferredHeight);
            _list.SetBounds(0, _search.Height, Width, rows * rowHeight + 4);
            _host.Size = new Size(Width, _list.Bottom);
            Invalidate();
        }

        private void Box_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxCheckedChanged?.Invoke(sender, e);
            Invalidate();
        }

        private void ShowDropDown()
        {
            RefreshView();
            _dropDown.Show(this, new Point(0, Height));
            _search.Focus();
        }

        /// <summary>
        /// The edit area shows the joined texts of the checked items, whatever is selected.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, Text, Font, e.Bounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// A click opens or closes this control's drop-down; the combo box's own list never opens.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK)
            {
                Focus();
                // A click on the box while the drop-down is open closes it, and the drop-down may
                // already have closed itself on that click.
                if (DroppedDown)
                {
                    _dropDown.Close();
                }
                else if (Environment.TickCount - _closedAt > 200)
                {
                    ShowDropDown();
                }
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _dropDown.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wheel handlers get HandledMouseEventArgs, as on Windows, also where the runtime passes
        /// plain MouseEventArgs (Mono).
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e as HandledMouseEventArgs ?? new HandledMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.KeyCode == Keys.Down && e.Alt))
            {
                ShowDropDown();
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
