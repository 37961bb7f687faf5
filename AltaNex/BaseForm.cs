using System.Windows.Forms;

namespace AltaNex
{
    /// <summary>
    /// The common base of the program's windows and dialogs.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
