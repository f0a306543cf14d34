using System.Drawing;
using EJuiceCalculator.Properties;
using Xunit;

namespace EJuiceCalculator.Tests
{
    public class ResourcesTests
    {
        // ShoppingForm saves its size in the settings when closed and reads it back on the next run.
        [Fact]
        public void SavedSettingIsReadByANewSettingsInstance()
        {
            Size before = Settings.Default.ShoppingFormSize;
            try
            {
                Settings.Default.ShoppingFormSize = new Size(613, 427);
                Settings.Default.Save();
                Assert.Equal(new Size(613, 427), new Settings().ShoppingFormSize);
            }
            finally
            {
                Settings.Default.ShoppingFormSize = before;
                Settings.Default.Save();
            }
        }
    }
}
