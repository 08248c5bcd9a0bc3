/*
 * About box; its version label shows the application's product version after designer setup.
 */
using System;
using System.Windows.Forms;

namespace ValneRen
{
    public partial class Frm_about : Form
    {
        public Frm_about()
        {
            InitializeComponent();
            this.lbl_version.Text = "Version " + Application.ProductVersion;
        }
    }
}
