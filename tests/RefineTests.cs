/*
 * Checks the equipment re-roll call EquiptBaptize, whose third argument is the grade. Rolled pairs
 * must hold an attribute id from 1 to 7 and a value inside that attribute's grade-3 band. A
 * nonzero prop argument with the flag set leaves its slot as a zero pair, and grades 0 and 10
 * yield only zero pairs.
 */
using MasterServerLibUtil;
using Xunit;

public class RefineTests
{
    // Grade 3's top value for each attribute.
    private static readonly int[] Max = { 128814, 2169, 2631, 4962, 5458, 7805, 6504 };

    [Fact]
    public void BaptizeRollsThreeAttributesWithValuesInTheirBand()
    {
        // Rolls are random, so 200 repetitions give any out-of-band roll many chances to fail the
        // test.
        for (int n = 0; n < 200; n++)
        {
            foreach (int[] pair in EquiptRefresh.EquiptBaptize(1, 1, 3, 0, 0, 0, false))
            {
                Assert.InRange(pair[0], 1, 7);
                // Attribute ids start at 1, hence the minus one; attribute 1 may roll up to
                // 128814.
                Assert.InRange(pair[1], 2, Max[pair[0] - 1]);
            }
        }
    }

    [Fact]
    public void NonZeroPropsKeepTheirSlots()
    {
        int[][] pairs = EquiptRefresh.EquiptBaptize(1, 1, 3, 4, 0, 6, true);
        Assert.Equal(new[] { 0, 0 }, pairs[0]);
        Assert.InRange(pairs[1][0], 1, 7);
        Assert.Equal(new[] { 0, 0 }, pairs[2]);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(10)]
    public void AGradeOutsideOneToNineGivesThreeZeroPairs(int grade)
    {
        Assert.All(EquiptRefresh.EquiptBaptize(1, 1, grade, 0, 0, 0, false), pair => Assert.Equal(new[] { 0, 0 }, pair));
    }
}
