using System.Windows.Forms;

namespace EJuiceCalculator
{
    /// <summary>
    /// Signature for hover callbacks; receivers get the hover details through HoverEventArgs.
    /// </summary>
    public delegate void HoverEventHandler(object sender, HoverEventArgs e);

    /// <summary>
    /// Signature for the end of a hover; the args carry itemIndex -1 when no item is under the pointer.
    /// </summary>
    public delegate void HoverEndEventHandler(object sender, HoverEventArgs e);
}
