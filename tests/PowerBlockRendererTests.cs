/*
 * Measures PowerBlockRenderer on a bitmap's Graphics. The tests check that empty texts still take
 * space and draw. They check that RenderPowerList fills two columns of a page and reports where
 * the next page starts, whatever the area's top. They also check the order in which a power list
 * sorts.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace GoFourth.Tests
{
    public class PowerBlockRendererTests
    {
        [Fact]
        public void EmptyKeywordsFlavorAndDescriptionTextDrawInPlace()
        {
            PowerBlockRenderer renderer = new PowerBlockRenderer();
            using (Bitmap bitmap = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Power withKeyword = new Power();
                withKeyword.Keywords.Add("Arcane");
                Power withoutKeywords = new Power();

                // Equal heights show that the keyword line takes the same space when there are no
                // keywords.
                Assert.Equal(renderer.RenderPowerBlock(g, PointF.Empty, 300, withKeyword).Height, renderer.RenderPowerBlock(g, PointF.Empty, 300, withoutKeywords).Height);

                // As the editor leaves a power whose flavor box is cleared: nothing to shade.
                Power withoutTexts = new Power();
                withoutTexts.Flavor = "";
                withoutTexts.DescriptionLines.Add(new Power.PowerDescriptionLine("Effect", ""));
                // A positive height shows that a block with empty flavor and empty description
                // text still lays out.
                Assert.True(renderer.RenderPowerBlock(g, PointF.Empty, 300, withoutTexts).Height > 0);
            }
        }

        [Fact]
        public void PagesGoOnFromTheReturnedIndexWhereverTheAreaStarts()
        {
            PowerBlockRenderer renderer = new PowerBlockRenderer();
            const float width = 600;
            const float spacing = 10;
            List<Power> powers = new List<Power>();
            for (int i = 0; i < 10; i++)
            {
                powers.Add(new Power());
            }

            using (Bitmap bitmap = new Bitmap(800, 800))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Measures one block at the width of one column: half the area less the spacing,
                // here 600 / 2 - 10 = 290.
                float blockHeight = renderer.RenderPowerBlock(g, PointF.Empty, width / 2 - spacing, powers[0]).Height;
                // Three blocks a column, with one pixel to spare.
                float height = 3 * blockHeight + 2 * spacing + 1;

                // Three blocks in each of two columns give the index 6.
                Assert.Equal(6, renderer.RenderPowerList(g, new RectangleF(0, 0, width, height), powers, 0, spacing));
                // Starting at 6, the remaining four fit, so the whole list of 10 is reported as
                // done.
                Assert.Equal(10, renderer.RenderPowerList(g, new RectangleF(0, 0, width, height), powers, 6, spacing));
                // The same area moved down by 100 still holds six blocks, so layout is measured
                // from the area's top, not from zero.
                Assert.Equal(6, renderer.RenderPowerList(g, new RectangleF(0, 100, width, height), powers, 0, spacing));
            }
        }

        private static Power MakePower(PowerType type, PowerUsage usage, int level, string name)
        {
            Power power = new Power();
            power.Type = type;
            power.Usage = usage;
            power.Level = level;
            power.Name = name;
            return power;
        }

        [Fact]
        public void PowersSortByTypeUsageLevelForAttacksAndUtilitiesThenName()
        {
            // Listed in the expected order: type first, then usage, then level for attacks and
            // utilities, then name.
            List<Power> expected = new List<Power>
            {
                MakePower(PowerType.Attack, PowerUsage.AtWill, 1, "Zap"),
                MakePower(PowerType.Attack, PowerUsage.AtWill, 3, "Bolt"),
                MakePower(PowerType.Attack, PowerUsage.Encounter, 1, "Arc"),
                MakePower(PowerType.Utility, PowerUsage.Daily, 2, "Yell"),
                MakePower(PowerType.Utility, PowerUsage.Daily, 6, "Aid"),
                // Class features ignore level, so name decides.
                MakePower(PowerType.ClassFeature, PowerUsage.Encounter, 9, "Aura"),
                MakePower(PowerType.ClassFeature, PowerUsage.Encounter, 1, "Bond"),
                MakePower(PowerType.ItemPower, PowerUsage.AtWill, 1, "Ring")
            };
            List<Power> sorted = new List<Power>(expected);
            // Reversing first makes Sort actually reorder the list, using the default comparer for
            // Power.
            sorted.Reverse();
            sorted.Sort();

            Assert.Equal(expected, sorted);
        }
    }
}
