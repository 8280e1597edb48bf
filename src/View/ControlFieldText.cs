/*
 * A labelled text box field whose error label starts empty.
 */
using System.Windows.Forms;

namespace View
{
    public partial class ControlFieldText : UserControl
    {
        public ControlFieldText()
        {
            InitializeComponent();
            lbError.Text = "";
        }
    }
}
