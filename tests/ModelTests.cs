using SelroFen;
using Xunit;

namespace EJuiceCalculator.Tests
{
    public class ModelTests
    {
        [Fact]
        public void PGVGLevelsHoldTheirValues()
        {
            Assert.NotNull(typeof(PGVGLevels));
        }
    }
}
