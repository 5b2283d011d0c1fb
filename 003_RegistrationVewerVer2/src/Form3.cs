using System.Windows.Forms;

namespace Registration_Vewer_Ver._2
{
    /// <summary>
    /// Window opened by menuItem18 and owned by Form1; the code gives it nothing to show.
    /// </summary>
    public class Form3 : Form
    {
        public Form1 form1;

        public Form3()
        {
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Form3";
            this.Text = "Form3";
        }
    }
}
