namespace Registration_Vewer_Ver._2
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nx;
        private System.Windows.Forms.NumericUpDown ny;
        private System.Windows.Forms.CheckBox check_Rev;
    }
}
