using System.Linq;
using Xunit;

namespace IsoDesign.Tests
{
    /// <summary>
    /// IP120BeforeCE: the older IP120 classes first, the CE classes after them.
    /// </summary>
    public class IP120BeforeCETests
    {
        private static readonly int n = IP120.MomentenTragstufe.Length;
        private readonly IP120BeforeCE t = new IP120BeforeCE();

        [Fact]
        public void NewerClassesFollowTheOlderOnes()
        {
            Assert.Equal(IP120.MomentenTragstufe[n - 1], t.Get_MomentenTragstufe(n - 1));
            Assert.Equal(IP120CE.MomentenTragstufe[0], t.Get_MomentenTragstufe(n));
            Assert.Equal(IP120.QuerkraftTragstufe[1], t.Get_QuerkraftTragstufe(1, n - 1));
            Assert.Equal(IP120CE.QuerkraftTragstufe[1], t.Get_QuerkraftTragstufe(1, n));
            // Only the older table leaves out a shear class.
            Assert.False(t.qtIsValid(2, 0));
            Assert.True(t.qtIsValid(2, n));
        }

        [Fact]
        public void FireClassFollowsRangeAndCompressionBars()
        {
            Assert.Equal(IsoTyp.FeuerW_Bez[0], t.Get_BrandschutzKlasse(false, 0, n + 1, 0));
            Assert.Equal("F120-A", t.Get_BrandschutzKlasse(true, 0, 0, 0));
            Assert.Equal("F120-AB", t.Get_BrandschutzKlasse(true, 0, n + 1, 0));
            Assert.Equal("F120-A", t.Get_BrandschutzKlasse(true, 0, n, 0));   // CE class without compression bars
        }

        [Fact]
        public void ResistanceByHeightAndCover()
        {
            var mRd = Enumerable.Range(0, IsoTyp.Elementhoehe.Length).Select(h => t.Get_mRd_C25(1, 0, h)).ToArray();
            Assert.True(mRd[0] > 0);
            Assert.True(mRd.Zip(mRd.Skip(1), (a, b) => b > a).All(x => x));
            // 50 mm cover needs 180 mm: no resistance at 160 mm.
            Assert.Equal(180, t.Get_Mindesthoehe(0, 2, 0));
            Assert.Equal(0, t.Get_mRd_C25(2, 0, 0));
            Assert.True(t.Get_mRd_C25(2, 0, 2) > 0);
            // CE tables hold 0.5 m; the getters give 1.0 m, also through the C20/C30 lookups.
            Assert.Equal(2 * IP120CE.mRd_C25[1, 0, 4], t.Get_mRd_C25(1, n, 4), 9);
            Assert.Equal(t.Get_mRd_C25(1, n, 4), t.Get_mRd_C30(1, n, 4));
            Assert.Equal(2 * IP120CE.vRd_plus[1, 0, 1], t.Get_vRd_plus(1, n, 1), 9);
        }
    }
}
