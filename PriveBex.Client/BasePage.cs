using System.Windows.Forms;

namespace PriveBex.Client
{
    /// <summary>
    /// Base of the client's pages.
    /// </summary>
    public class BasePage : Form
    {
    }
}
