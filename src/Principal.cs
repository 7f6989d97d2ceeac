using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// The main window that Program.Main runs.
    /// </summary>
    public partial class Principal : Form
    {
        public Principal()
        {
            InitializeComponent();
        }
    }
}
