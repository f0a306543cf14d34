using System.Windows.Forms;

namespace EJuiceCalculator
{
    /// <summary>
    /// Signature for hover callbacks; receivers get the hover details through HoverEventArgs.
    /// </summary>
    public delegate void HoverEventHandler(object sender, HoverEventArgs e);
}
