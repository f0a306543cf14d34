using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EJuiceCalculator;
using Xunit;

namespace EJuiceCalculator.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void WindowReopensWhereAndAtTheSizeItWasClosed()
        {
            MyFormClass.LocationsFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "WindowLocations.xml");
            using (MyFormClass first = new MyFormClass { SaveRestoreLocation = true, StartPosition = FormStartPosition.CenterScreen })
            {
                first.Show();
                first.Bounds = new Rectangle(60, 70, 420, 330);
                first.Close();
            }
            using (MyFormClass second = new MyFormClass { SaveRestoreLocation = true, StartPosition = FormStartPosition.CenterScreen })
            {
                second.Show();
                Assert.Equal(new Point(60, 70), second.Location);
                Assert.Equal(new Size(420, 330), second.Size);
                second.Close();
            }
        }
    }
}
