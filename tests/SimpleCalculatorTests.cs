using System;
using System.Windows.Forms;
using SimpleCalculators;
using Xunit;

namespace EJuiceCalculator.Tests
{
    // Each calculator is driven through its own controls, the way a user fills it in; the forms
    // are disposed, never closed, so the saved settings stay untouched.
    public class SimpleCalculatorTests
    {
        static NumericUpDown Box(Form form, string name)
        {
            return (NumericUpDown)form.Controls.Find(name, true)[0];
        }

        static void Enter(Form form, params (string name, decimal value)[] entries)
        {
            foreach (var entry in entries)
            {
                Box(form, entry.name).Value = entry.value;
            }
        }

        static decimal Read(Form form, string name)
        {
            return Math.Round(Box(form, name).Value, 3);
        }

        [Fact]
        public void AdjustNicJuiceGivesNicotineToAdd()
        {
            using (var form = new SimpleCalcAdjustNicJuice())
            {
                // 40 ml at 0 mg plus 10 ml of 100 mg nicotine is 1000 mg in 50 ml: 20 mg.
                Enter(form, ("numericUpDownNicStrength", 100), ("numericUpDownJuiceVolume", 40),
                    ("numericUpDownCurrentNic", 0), ("numericUpDownDesiredNic", 20), ("numericUpDownNicGramsPerML", 1.01m));
                Assert.Equal(10m, Read(form, "numericUpDownNicToAdd"));
                Assert.Equal(10.1m, Read(form, "numericUpDownNicGramsToAdd"));

                // Lowering the level asks for base instead: 30 ml at 12 mg plus 30 ml base is 6 mg.
                Enter(form, ("numericUpDownJuiceVolume", 30), ("numericUpDownCurrentNic", 12), ("numericUpDownDesiredNic", 6));
                Assert.Equal(30m, Read(form, "numericUpDownNicToAdd"));
                Assert.Equal("Amount of base to add (ml)", form.Controls.Find("labelNicToAdd", true)[0].Text);
            }
        }

        [Fact]
        public void AdjustNicJuiceCannotPassTheNicotineStrength()
        {
            using (var form = new SimpleCalcAdjustNicJuice())
            {
                Enter(form, ("numericUpDownCurrentNic", 0), ("numericUpDownNicStrength", 18), ("numericUpDownDesiredNic", 24));
                Assert.Equal(0m, Read(form, "numericUpDownNicToAdd"));
                Assert.Equal("Can't get to desired level", form.Controls.Find("labelNicToAdd", true)[0].Text);
            }
        }

        [Fact]
        public void AdjustFlavorPercentagesGivesFlavorToAdd()
        {
            using (var form = new SimpleCalcAdjustFlavorPercentages())
            {
                // 40 ml at 10% holds 4 ml; with 5 ml more, 9 ml in 45 ml is 20%.
                Enter(form, ("numericUpDownFlavorVolume", 40), ("numericUpDownFlavorCurPercentage", 10), ("numericUpDownFlavorDesPercentage", 20));
                Assert.Equal(5m, Read(form, "numericUpDownFlavorToAdd"));
            }
        }

        [Fact]
        public void AdjustPGVGGivesPGToAdd()
        {
            using (var form = new SimpleCalcAdjustPGVG())
            {
                // 30 ml at 50% PG plus 7.5 ml PG is 22.5 ml PG in 37.5 ml: 60%.
                Enter(form, ("numericUpDownJuiceAmount", 30), ("numericUpDownJuicePG", 50), ("numericUpDownDesiredPG", 60));
                Assert.Equal(7.5m, Read(form, "numericUpDownPGResults"));
            }
        }

        [Fact]
        public void AmountOfTwoLiquidsSplitsTheVolume()
        {
            using (var form = new SimpleCalcAmountOfTwoLiquids())
            {
                // 24 ml at 0 mg and 6 ml at 100 mg are 600 mg in 30 ml: 20 mg.
                Enter(form, ("numericUpDownMG1", 0), ("numericUpDownMG2", 100), ("numericUpDownDQ", 30), ("numericUpDownDMG", 20));
                Assert.Equal(24m, Read(form, "numericUpDownQ1"));
                Assert.Equal(6m, Read(form, "numericUpDownQ2"));
            }
        }

        [Fact]
        public void AmountOfLiquid2GivesVolumeToAdd()
        {
            using (var form = new SimpleCalcAmountofLiq2ToReachNicLevel())
            {
                // 30 ml at 18 mg plus 15 ml at 0 mg is 540 mg in 45 ml: 12 mg.
                Enter(form, ("numericUpDownQ1", 30), ("numericUpDownMG1", 18), ("numericUpDownMG2", 0), ("numericUpDownDMG", 12));
                Assert.Equal(15m, Read(form, "numericUpDownQ2"));

                // 10 l at 100 mg brought to 0.01 mg with 0 mg liquid needs more than the result field holds.
                Enter(form, ("numericUpDownMG2", 0), ("numericUpDownDMG", 0.01m), ("numericUpDownMG1", 100), ("numericUpDownQ1", 10000));
                Assert.Equal(0m, Read(form, "numericUpDownQ2"));
                Assert.Equal("Can't reach desired level", form.Controls.Find("labelAmount", true)[0].Text);
            }
        }

        [Fact]
        public void NicLevelAfterMixingTwoLiquids()
        {
            using (var form = new SimpleCalcNicLevelAfterMixingTwoLiquids())
            {
                Enter(form, ("numericUpDownQ1", 10), ("numericUpDownMG1", 6), ("numericUpDownQ2", 20), ("numericUpDownMG2", 0));
                Assert.Equal(30m, Read(form, "numericUpDownTotalVolume"));
                Assert.Equal(2m, Read(form, "numericUpDownResultMG"));
            }
        }

        [Fact]
        public void PGVGAfterMixingTwoLiquids()
        {
            using (var form = new SimpleCalcPGVGAfterMixing())
            {
                // 7 + 8 ml of PG and 3 + 12 ml of VG: 50/50.
                Enter(form, ("numericUpDownQ1", 10), ("numericUpDownPG1", 70), ("numericUpDownVG1", 30),
                    ("numericUpDownQ2", 20), ("numericUpDownPG2", 40), ("numericUpDownVG2", 60));
                Assert.Equal(50m, Read(form, "numericUpDownResultPG"));
                Assert.Equal(50m, Read(form, "numericUpDownResultVG"));
            }
        }

        [Fact]
        public void MixMultipleItemsTotalsTheList()
        {
            using (var form = new SimpleCalcMixMultipleItems())
            {
                form.Show();
                var add = (Button)form.Controls.Find("buttonAdd", true)[0];
                Enter(form, ("numericUpDownVolume", 10), ("numericUpDownNic", 12), ("numericUpDownPG", 100), ("numericUpDownVG", 0));
                add.PerformClick();
                Enter(form, ("numericUpDownVolume", 10), ("numericUpDownNic", 0), ("numericUpDownPG", 50), ("numericUpDownVG", 50));
                add.PerformClick();
                Enter(form, ("numericUpDownVolume", 20), ("numericUpDownNic", 0), ("numericUpDownPG", 0), ("numericUpDownVG", 100));
                add.PerformClick();

                // 120 mg of nicotine, 15 ml of PG and 25 ml of VG in 40 ml.
                Assert.Equal(40m, Read(form, "numericUpDownTotalVolume"));
                Assert.Equal(3m, Read(form, "numericUpDownTotalNic"));
                Assert.Equal(37.5m, Read(form, "numericUpDownTotalPG"));
                Assert.Equal(62.5m, Read(form, "numericUpDownTotalVG"));
            }
        }

        [Fact]
        public void BlankOrNonNumericEntryIsRefused()
        {
            using (var form = new SimpleCalcNicLevelAfterMixingTwoLiquids())
            {
                Enter(form, ("numericUpDownQ1", 10), ("numericUpDownMG1", 6), ("numericUpDownQ2", 20), ("numericUpDownMG2", 0));
                var mg1 = Box(form, "numericUpDownMG1");
                foreach (var bad in new[] { "abc", "" })
                {
                    // The box keeps its last value and shows it again; the result stands.
                    mg1.Text = bad;
                    Assert.Equal(6m, mg1.Value);
                    Assert.Equal(6m.ToString("F2"), mg1.Text);
                    Assert.Equal(2m, Read(form, "numericUpDownResultMG"));
                }
            }
        }
    }
}
