/*
 * Edits building options in a small tool window and sends a new options value to whoever
 * subscribes to options_added each time a choice changes. The constructor that takes an options
 * value fills in the radio buttons and the four text boxes. valide_options rebuilds the whole
 * value from the controls whenever a radio button changes, whenever the text in boxes 2 to 4
 * changes, and when box 1 loses focus. Closing the form disposes it.
 */
using System;
using System.Windows.Forms;

namespace ValneRen
{
    public partial class Frm_options : Form
    {

        public delegate void addOptionsEventHandler(options opt);
        public event addOptionsEventHandler options_added;

        public Frm_options()
        {
            InitializeComponent();
        }

        public Frm_options(options opt)
        {
            InitializeComponent();
            // A Building_Source of 0, 1 or 2 checks the matching radio button, and any other value
            // leaves none checked. Setting Checked and Text here runs the change handlers, but
            // nothing can be subscribed to options_added yet, so no event is raised.
            if (opt.Building_Source == 0)
            {
                this.rdB_Groupe1.Checked = true;
            }
            if (opt.Building_Source == 1)
            {
                this.rdB_Groupe2.Checked = true;
            }
            if (opt.Building_Source == 2)
            {
                this.rdB_imposer.Checked = true;
            }

            this.txtb_case1.Text = opt.Building_case1;
            this.txtb_case2.Text = opt.Building_case2;
            this.txtb_case3.Text = opt.Building_case3;
            this.txtb_case4.Text = opt.Building_case4;
           
        }

        private void valide_options()
        {
            // A new value starts with Building_Source 0, so if no radio button is checked the
            // value still reports source 0.
            options opt = new options();

            if (this.rdB_Groupe1.Checked == true)
            {
                opt.Building_Source = 0;
            }

            if (this.rdB_Groupe2.Checked == true)
            {
                opt.Building_Source = 1;
            }

            if (this.rdB_imposer.Checked == true)
            {
                opt.Building_Source = 2;
            }
            
            opt.Building_case1 = this.txtb_case1.Text;
            opt.Building_case2 = this.txtb_case2.Text;
            opt.Building_case3 = this.txtb_case3.Text;
            opt.Building_case4 = this.txtb_case4.Text;

            if (options_added != null)
            {
                options_added(opt);
            }
        }

        private void rdB_imposer_CheckedChanged(object sender, EventArgs e)
        {
            valide_options();
        }

        private void rdB_Groupe2_CheckedChanged(object sender, EventArgs e)
        {
            valide_options();
        }

        private void rdB_Groupe1_CheckedChanged(object sender, EventArgs e)
        {
            valide_options();
        }

        /// <summary>
        /// Box 1 reports on Leave rather than on TextChanged, so its edits are sent only once focus
        /// moves away.
        /// </summary>
        private void txtb_case1_Leave(object sender, EventArgs e)
        {
            valide_options();
        }

        private void txtb_case2_TextChanged(object sender, EventArgs e)
        {
            valide_options();
        }

        private void txtb_case3_TextChanged(object sender, EventArgs e)
        {
            valide_options();
        }

        private void txtb_case4_TextChanged(object sender, EventArgs e)
        {
            valide_options();
        }

        private void Frm_options_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
        
        

    }
}
