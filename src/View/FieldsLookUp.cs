using System.Windows.Forms;

namespace View
{
    public partial class FieldsLookUp : UserControl
    {
        public FieldsLookUp()
        {
            InitializeComponent();
            // Clears the designer placeholder so no error shows until one is set.
            lbError.Text = "";
        }
    }
}
