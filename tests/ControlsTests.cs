using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EJuiceCalculator;
using SelroFen;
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

        [Fact]
        public void MessageFilterKeepsTheWheelOffCustomNumericUpDownOnlyWhenTheOptionSaysSo()
        {
            DefaultOptions theOptions = new DefaultOptions();
            MyMessageFilter theFilter = new MyMessageFilter(theOptions);
            using (CustomNumericUpDown customUpDown = new CustomNumericUpDown())
            using (NumericUpDown plainUpDown = new NumericUpDown())
            {
                Message customWheel = Message.Create(customUpDown.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero);
                Message plainWheel = Message.Create(plainUpDown.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero);
                Assert.False(theFilter.PreFilterMessage(ref customWheel));

                theOptions.DisableCustomNumericUpDownMouseWheel = true;
                Assert.True(theFilter.PreFilterMessage(ref customWheel));
                Assert.False(theFilter.PreFilterMessage(ref plainWheel));
            }
        }
    }
}
