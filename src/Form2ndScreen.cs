using System.Windows.Forms;

namespace MibeNia
{
    /// <summary>
    /// Dark see-through cover that FormSplitControl lays over the second display while the split
    /// editor is open.
    /// </summary>
    public partial class Form2ndScreen : Form
    {
        public Form2ndScreen()
        {
            InitializeComponent();
        }
    }
}
