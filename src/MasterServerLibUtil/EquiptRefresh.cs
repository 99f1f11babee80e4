/*
 * Rolls up to three random equipment properties, each with a property index and a value.
 * EquiptBaptize checks the grade and picks one of two table pairs by isTen. For each slot that is
 * not kept, Baptize draws a property column from the grade's row of the property table, then a
 * quality tier from the quality table, then a value within a band of that property's cap in max.
 * All draws go through Util.RAND.Range, and every table is indexed by grade minus one.
 */
using System;

namespace MasterServerLibUtil
{
    public class EquiptRefresh
    {
        /// <summary>
        /// Property weights per grade: row grade - 1, one column for each property index 1 to 7,
        /// read by Baptize as cumulative shares of 10000.
        /// </summary>
        private static double[,] p0 = new double[9, 7] {
            {0.129,0.0734,0.0734,0.1984,0.1984,0.129,0.1984},
            {0.129,0.0734,0.0734,0.1984,0.1984,0.129,0.1984},
            {0.129,0.0734,0.0734,0.1984,0.1984,0.129,0.1984},
            {0.1218,0.0631,0.063,0.2101,0.2101,0.1218,0.2101},
            {0.1218,0.0631,0.063,0.2101,0.2101,0.1218,0.2101},
            {0.1218,0.0631,0.063,0.2101,0.2101,0.1218,0.2101},
            {0.1218,0.0631,0.063,0.2101,0.2101,0.1218,0.2101},
            {0.1218,0.0631,0.063,0.2101,0.2101,0.1218,0.2101},
            {0.1218,0.0631,0.063,0.2101,0.2101,0.1218,0.2101},};
        private static double[,] p1 = new double[9, 7] {
            {0.1553,0.1118,0.1118,0.1553,0.1552,0.1553,0.1553},
            {0.151,0.1056,0.1055,0.1623,0.1623,0.151,0.1623},
            {0.151,0.1056,0.1055,0.1623,0.1623,0.151,0.1623},
            {0.1463,0.0986,0.0986,0.1701,0.17,0.1463,0.1701},
            {0.1411,0.0911,0.0911,0.1786,0.1784,0.1411,0.1786},
            {0.1411,0.0911,0.0911,0.1786,0.1784,0.1411,0.1786},
            {0.1411,0.0911,0.0911,0.1786,0.1784,0.1411,0.1786},
            {0.1411,0.0911,0.0911,0.1786,0.1784,0.1411,0.1786},
            {0.1353,0.0827,0.0827,0.188,0.188,0.1353,0.188},};
        /// <summary>
        /// Quality tier weights per grade, one column for each tier 0 to 4, read in the same
        /// cumulative way.
        /// </summary>
        private static double[,] q0 = new double[9, 5] {
            {0.0882,0.1765,0.4412,0.2059,0.0882},
            {0.0923,0.1846,0.4615,0.2154,0.0462},
            {0.119,0.2619,0.4286,0.1667,0.0238},
            {0.1127,0.248,0.451,0.1804,0.0079},
            {0.107,0.3212,0.4283,0.1392,0.0043},
            {0.1073,0.3219,0.4292,0.1395,0.021},
            {0.1074,0.3222,0.4297,0.1396,0.0011},
            {0.1009,0.3029,0.4645,0.1313,0.004},
            {0.101,0.303,0.4646,0.1313,0.0001},};
        private static double[,] q1 = new double[9, 5] { 
            {0.0549,0.1463,0.4208,0.25,0.128},
            {0.0574,0.1534,0.4409,0.262,0.0863},
            {0.0931,0.2402,0.4118,0.201,0.0539},
            {0.0964,0.2342,0.4409,0.2021,0.0264},
            {0.0954,0.3124,0.4208,0.154,0.0174},
            {0.0947,0.3123,0.4211,0.1556,0.0163},
            {0.0928,0.3111,0.4203,0.1583,0.0175},
            {0.0881,0.2929,0.4568,0.1475,0.0147},
            {0.0955,0.2988,0.4613,0.1382,0.0062},};
        /// <summary>
        /// Value cap per grade and property index; the quality tier picks a band of this cap.
        /// </summary>
        private static int[,] max = new int[9, 7] {
            { 19084,	321,	390,	735,	809,	1156,	964 },
            { 73949,	1245,	1511,	2849,	3133,	4481,	3734 },
            { 128814,	2169,	2631,	4962,	5458,	7805,	6504 },
            { 183680,	3092,	3752,	7076,	7782,	11130,	9275 },
            { 238545,	4016,	4873,	9189,	10107,	14454,	12045 },
            { 293410,	4940,	5994,	11302,	12432,	17778,	14815 },
            { 348276,	5863,	7115,	13416,	14756,	21103,	17586 },
            { 403141,	6787,	8235,	15529,	17081,	24427,	20356 },
            { 458006,	7711,	9356,	17643,	19405,	27752,	23126 }};
        /// <summary>
        /// Returns three slots shaped {property index, value}. A grade outside 1 to 9 returns three
        /// {0, 0} slots without drawing, which also keeps the table indexes in range.
        /// </summary>
        public static int[][] EquiptBaptize(int equipmentId, int equipmentLevel, int baptizeGrade, int Prop_1, int Prop_2, int Prop_3, bool isTen)
        {
            int[][] result = new int[3][];
            if (baptizeGrade >= 1 && baptizeGrade <= 9)
            {
                // When isTen is false, p0 and q0 are used; when it is true, p1 and q1 are used.
                if (!isTen)
                    return EquiptRefresh.Baptize(equipmentId, equipmentLevel, baptizeGrade, Prop_1, Prop_2, Prop_3, EquiptRefresh.p0, EquiptRefresh.q0);
                else return EquiptRefresh.Baptize(equipmentId, equipmentLevel, baptizeGrade, Prop_1, Prop_2, Prop_3, EquiptRefresh.p1, EquiptRefresh.q1);
            }
            else
            {
                for (int i = 0; i < 3; i++) result[i] = new int[2];
                return result;
            }
        }
        private static int[][] Baptize(int equipmentId, int equipmentLevel, int baptizeGrade, int Prop_1, int Prop_2, int Prop_3, double[,] property, double[,] quality)
        {
            int r = 0;
            int[][] results = new int[3][];
            // A nonzero Prop_n marks slot n as kept. Kept slots come back as {0, 0}, and only the
            // other slots are rolled.
            int[] keptProps = new int[3] { 0, 0, 0 };
            if (Prop_1 != 0) keptProps[0] = Prop_1;
            if (Prop_2 != 0) keptProps[1] = Prop_2;
            if (Prop_3 != 0) keptProps[2] = Prop_3;
            for (int k = 0; k < 3; k++)
            {
                double s1 = 0;
                if (keptProps[k] != 0)
                    results[k] = new int[2];
                else
                {
                    // Each slot gets a fresh draw, so slots are rolled independently and nothing
                    // stops two slots from getting the same property index.
                    r = Util.RAND.Range(1, 10000);
                    for (int r0 = 0; r0 < 7; r0++)
                    {
                        // Cumulative pick: column r0 wins when s1 < r <= s1 + weight * 10000. In
                        // grade 1 of p0, the first two columns cover 1 to 1290 and 1291 to 2024,
                        // so r = 1500 gives property index 2.
                        if (r > s1 && r <= s1 + property[baptizeGrade - 1, r0] * 10000)
                        {
                            double s2 = 0;
                            // The second entry holds the tier until it is replaced by the value.
                            // If no tier matches the draw, tier 0 stays.
                            results[k] = new int[2] { r0 + 1, 0 };
                            r = Util.RAND.Range(1, 10000);
                            for (int r1 = 0; r1 < 5; r1++)
                            {
                                // Same cumulative walk, here over the five tier weights of the
                                // grade.
                                if (r > s2 && r <= quality[baptizeGrade - 1, r1] * 10000 + s2)
                                { results[k][1] = r1; break; }
                                else s2 += quality[baptizeGrade - 1, r1] * 10000;
                            }
                            // Bands of the cap by tier: tier 0 is below 50%, tier 1 is 50% to 80%,
                            // tier 2 is 80% to 98%, tier 3 is 98% up to the cap, and tier 4 is
                            // exactly the cap. For grade 1 and property 1 the cap is 19084, so
                            // tier 1 draws between 9542 and 15266.
                            double r2 = 0;
                            switch (results[k][1])
                            {
                                case 0: r2 = Util.RAND.Range(1, (int)(max[baptizeGrade - 1, results[k][0] - 1] * 0.5000) - 1); break;
                                case 1: r2 = Util.RAND.Range((int)(max[baptizeGrade - 1, results[k][0] - 1] * 0.5000), (int)(max[baptizeGrade - 1, results[k][0] - 1] * 0.8000) - 1); break;
                                case 2: r2 = Util.RAND.Range((int)(max[baptizeGrade - 1, results[k][0] - 1] * 0.8000), (int)(max[baptizeGrade - 1, results[k][0] - 1] * 0.9800) - 1); break;
                                case 3: r2 = Util.RAND.Range((int)(max[baptizeGrade - 1, results[k][0] - 1] * 0.9800), max[baptizeGrade - 1, results[k][0] - 1] - 1); break;
                                case 4: r2 = max[baptizeGrade - 1, results[k][0] - 1]; break;

                                default: r2 = 1; break;
                            }
                            // Values of 1 or less become 2, so a rolled value is at least 2.
                            if (r2 <= 1) r2 = 2;
                            results[k][1] = (int)r2;
                            // Ends the column walk after the first match, so each slot gets one
                            // property.
                            break;
                        }
                        else s1 += property[baptizeGrade - 1, r0] * 10000;
                    }
                }
            }
            // Kept slots are {0, 0}; rolled slots are {property index 1 to 7, value}.
            return results;
        }
    }
}
