using System.Windows.Forms;

namespace HouseClient
{
    /// <summary>
    /// The program's base form; this module uses nothing of it but the form itself.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
