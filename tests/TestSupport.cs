using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// Helpers the test classes share, used through "using static".
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>The control of that name anywhere inside parent.</summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static Ingredient Find(JuiceData juiceData, string name)
        {
            return juiceData.AllAvailableIngredients.Single(theIng => theIng.Name == name);
        }

        internal static decimal AmountOf(Recipe recipe, string ingredientName)
        {
            return recipe.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == ingredientName).CalculatedAmountToAdd;
        }

        /// <summary>A TCP port on 127.0.0.1 that nothing listens on.</summary>
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
