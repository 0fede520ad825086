using System;
using System.Windows.Forms;

namespace SingleScanMon_managed
{
    /// <summary>
    /// Info / About dialog of both monitor programs: shows the values Assembly_Info reads from the
    /// assembly of the program it is built into.
    /// </summary>
    public partial class InfoDlg : Form
    {
        public InfoDlg()
        {
            InitializeComponent();

            title_value.Text = Assembly_Info.Title;
            description_value.Text = Assembly_Info.Description;
            company_value.Text = Assembly_Info.Company;
            product_value.Text = Assembly_Info.Product;
            copyright_value.Text = Assembly_Info.Copyright;
            trademark_value.Text = Assembly_Info.Trademark;
            version_value.Text = "Version " + Assembly_Info.AssemblyVersion;
            guid_value.Text = "GUID " + Assembly_Info.Guid;
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
