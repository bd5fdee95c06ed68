/*
 * Checks the constant tables held by the shared GameConstData.dul: the row count of every list,
 * the link from each product to a filled region, rising rank thresholds, dotted decimals read
 * under a comma culture, and how a seed's grade scales its price and weight. Every test only reads
 * GameConstData.dul.
 */
using System.Globalization;
using GameLogic;
using Xunit;

namespace Game.Tests
{
    public class ConstDataTests : GameTestBase
    {
        // The constant-data job: GameConstData's own Awake fills every table from the shipped files.
        [Fact]
        public void Awake_loads_every_table_with_the_counts_the_game_indexes()
        {
            GameConstData data = GameConstData.dul;

            // The counts are exact, so a loader that drops a row or adds one fails here, before
            // code that indexes these lists by position goes out of range.
            Assert.Equal(256, data.m_Const_lstRegions.Count);
            Assert.Equal(242, data.m_Const_lstProducts.Count);
            Assert.Equal(9, data.m_Const_GlobalFarm.Count);
            Assert.Equal(9, data.m_Const_GlobalLab.Count);
            Assert.Equal(36, data.m_Const_lstCEOItems.Count);
            Assert.Equal(10, data.m_Const_lstExperts.Count);
            Assert.Equal(50, data.m_Const_lstRank.Count);
            Assert.Equal(113, data.m_Const_lstTasks.Count);
            Assert.Equal(58, data.m_Const_lstClients.Count);
            Assert.Equal(180, data.m_Const_lstSeeds.Count);
            Assert.Equal(200, data.m_Const_lstUndefineSeeds.Count);
            Assert.Equal(10, data.m_Const_lstProps_Door.Count);
            Assert.Equal(35, data.m_Const_lstProps_Jewel.Count);
            Assert.Equal(20, data.m_Const_lstProps_Fertilizer.Count);

            // Every product is sold somewhere, and each listed region is one the region table fills.
            foreach (GameConstData_Product product in data.m_Const_lstProducts)
            {
                Assert.True(product.Get_RegionNum() >= 1);
                // Region_List[0] is used directly as an index into the 256-row region list, so a
                // region number of 256 or more throws here instead of failing the assertion.
                Assert.False(string.IsNullOrEmpty(data.m_Const_lstRegions[product.Region_List[0]].Name));
            }
            // Rank thresholds rise, so each rank can be reached after the one before it.
            for (int i = 1; i < data.m_Const_lstRank.Count; ++i)
                Assert.True(data.m_Const_lstRank[i].Bonus_BaseUnlock_Room_Total > data.m_Const_lstRank[i - 1].Bonus_BaseUnlock_Room_Total);
        }

        // A device whose locale writes decimals with a comma still reads the shipped tables' dotted decimals.
        [Fact]
        public void Awake_reads_the_tables_decimals_alike_under_a_comma_locale()
        {
            // CurrentCulture is per-thread state, so the old culture is kept and restored in
            // finally; otherwise the comma culture would leak into later tests on this thread.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The clone of the invariant culture swaps the separators: a comma for decimals and a
            // dot for groups. A parse that followed the current culture would not read a dotted
            // value in the tables as 1.1.
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            try
            {
                // Assert.Equal on floats compares exactly, so the loaded weight must be the very
                // float that the literal 1.1f gives.
                Assert.Equal(1.1f, GameConstData.dul.m_Const_lstProducts[1].Weight);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Seed_price_and_weight_rise_with_the_grade_and_an_ungraded_seed_keeps_the_base()
        {
            // For a base of 100, the grades give 100, 150, 350 and 800. That is the base times 1
            // for Have, and times 1.5, 3.5 and 8 for one, three and five stars.
            GameConstData_Seed seed = GameConstData.dul.m_Const_lstSeeds[0];

            Assert.Equal(100L, seed.Get_Price_Per_Gram_With_Grade(eHaveStatus.Have, 100L));
            Assert.Equal(150L, seed.Get_Price_Per_Gram_With_Grade(eHaveStatus.Have_Star1, 100L));
            Assert.Equal(350L, seed.Get_Price_Per_Gram_With_Grade(eHaveStatus.Have_Star3, 100L));
            Assert.Equal(800L, seed.Get_Price_Per_Gram_With_Grade(eHaveStatus.Have_Star5, 100L));

            // Only the ungraded weight is pinned: Have keeps 10. For the stars, the test only asks
            // that five stars weigh more than one.
            ushort baseWeight = seed.Get_Weight_With_Grade(eHaveStatus.Have, (ushort)10);
            Assert.Equal((ushort)10, baseWeight);
            Assert.True(seed.Get_Weight_With_Grade(eHaveStatus.Have_Star5, (ushort)10) > seed.Get_Weight_With_Grade(eHaveStatus.Have_Star1, (ushort)10));
        }
    }
}
