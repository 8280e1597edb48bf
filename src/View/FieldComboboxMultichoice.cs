/*
 * A labelled multi-select combo box with a debounced text search. Every added item is wrapped and
 * kept in _items, while the combo box shows only the items passing the current filter. Checkbox
 * changes are copied back onto the wrappers so checked state survives each refill. Each change of
 * search text restarts a 200 ms timer, and its tick rebuilds the visible items and stops the
 * timer.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace View
{
    public partial class FieldComboboxMultichoice : UserControl
    {
        private Timer _searchTimer;
        private string _searchPattern;
        private List<CheckboxComboBoxValue> _items;

        private class CheckboxComboBoxValue
        {
            public string DisplayValue { get; set; }
            public bool Checked { get; set; }

            public override string ToString()
            {
                return DisplayValue;
            }
        }

        public FieldComboboxMultichoice()
        {
            InitializeComponent();

            this._items = new List<CheckboxComboBoxValue>();

            cbbmSelectField.MouseWheel += cbbmSelectField_MouseWheel;
            // Enabled at construction, so one tick fires 200 ms later and, with no pattern yet,
            // refills the box with every item added so far.
            _searchTimer = new Timer()
            {
                Interval = 200,
                Enabled = true
            };
            _searchTimer.Tick += (s, e) =>
            {
                ApplySearch();
            };
            Disposed += (s, e) => _searchTimer.Dispose();
            cbbmSelectField.SearchChanged += this.CbbmSelectField_SearchChanged;
            cbbmSelectField.CheckBoxCheckedChanged += CbbmSelectField_CheckBoxCheckedChanged;

            lbError.Text = "";
        }

        private void CbbmSelectField_CheckBoxCheckedChanged(object sender, System.EventArgs e)
        {
            var comboCheckbox = (PresentationControls.CheckBoxComboBoxItem)sender;
            if (comboCheckbox.ComboBoxItem is CheckboxComboBoxValue)
            {
                var item = (CheckboxComboBoxValue)comboCheckbox.ComboBoxItem;
                item.Checked = comboCheckbox.Checked;
            }
        }

        /// <summary>
        /// Items are wrapped so their checked state survives refiltering. _items keeps every item;
        /// the combo box holds only the visible ones.
        /// </summary>
        public void Add(object item)
        {
            var value = new CheckboxComboBoxValue()
            {
                Checked = false,
                DisplayValue = item.ToString()
            };
            this._items.Add(value);
            this.cbbmSelectField.Items.Add(value);
        }

        private void CbbmSelectField_SearchChanged(object sender, System.EventArgs e)
        {
            var searchBox = (TextBox)sender;
            this._searchPattern = searchBox.Text.ToLower();

            // Stopping then starting restarts the interval, so fast typing applies the filter
            // once, 200 ms after the last change.
            _searchTimer.Stop();
            _searchTimer.Start();
        }

        private void ApplySearch()
        {
            cbbmSelectField.Clear();
            if (string.IsNullOrEmpty(this._searchPattern))
            {
                this.cbbmSelectField.Items.AddRange(_items.ToArray());
            }
            else
            {
                // Checked items always stay visible; others must contain the pattern ignoring
                // case, e.g. "an" keeps "Banana".
                this.cbbmSelectField.Items.AddRange(_items.FindAll(p => p.Checked || p.DisplayValue.ToLower().Contains(_searchPattern)).ToArray());
            }
            cbbmSelectField.RefreshView();

            _searchTimer.Stop();
        }

        private void cbbmSelectField_MouseWheel(object sender, MouseEventArgs e)
        {
            // While the list is closed the wheel event is marked handled, so scrolling over the
            // control leaves it unchanged.
            if (!cbbmSelectField.DroppedDown)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }
    }
}
