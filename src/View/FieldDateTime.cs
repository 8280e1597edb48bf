/*
 * A labelled date picker field whose error label starts empty.
 */
using System.Windows.Forms;

namespace View
{
    public partial class FieldDateTime : UserControl
    {
        public FieldDateTime()
        {
            InitializeComponent();

            lbError.Text = "";
        }
    }
}
