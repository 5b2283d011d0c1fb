using System.Windows.Forms;
namespace Registration_Vewer_Ver._2
{
    /// <summary>
    /// Entry-point container for the viewer; it holds no members here.
    /// </summary>
    static class Program
    {
    }
}
