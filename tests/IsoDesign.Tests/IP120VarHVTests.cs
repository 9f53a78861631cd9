using Xunit;

namespace IsoDesign.Tests
{
    /// <summary>
    /// IP120_Var_HV: the slab-side anchorage lengths (section drawing) come from the type's own table.
    /// </summary>
    public class IP120VarHVTests
    {
        [Fact]
        public void SlabAnchorageComesFromTheOwnTable()
        {
            IsoTyp t = new IP120_Var_HV();
            for (int mt = 0; mt < t.Count_mt(); mt++)
            {
                Assert.Equal(IP120_Var_HV.Lbd_ZStab_Decke[IP120.D_ZStab[mt]], t.Get_Lbd_ZStab_Decke(mt));
            }
            Assert.NotEqual(new IP120().Get_Lbd_ZStab_Decke(3), t.Get_Lbd_ZStab_Decke(3));
        }
    }
}
