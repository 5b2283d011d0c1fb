using System.Windows.Forms;
namespace Registration_Vewer_Ver._2
{
    /// <summary>
    /// Entry-point container for the viewer; Main itself is in Form1.
    /// </summary>
    static class Program
    {
    }
}
