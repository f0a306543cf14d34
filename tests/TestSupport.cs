using System;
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

        /// <summary>
        /// Runs the job on this thread while a timer answers each window it opens: answer gets the
        /// first say, then a print preview prints and closes, and any other modal window (the print
        /// dialog) is accepted. After a minute every open modal window is closed so no test hangs.
        /// </summary>
        internal static void AnswerWindows(Action job, Func<Form, bool> answer = null)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(60);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal)
                        continue;
                    if (DateTime.Now > giveUp)
                        form.Close();
                    else if (answer != null && answer(form))
                        continue;
                    else if (form is CoolPrintPreviewDialog)
                    {
                        ToolStripItem print = form.Controls.OfType<ToolStrip>().Single().Items["buttonPrint"];
                        if (!print.Enabled)
                            continue;
                        print.PerformClick();
                        form.Close();
                    }
                    else if (form.AcceptButton != null)
                        form.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
