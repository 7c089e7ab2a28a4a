/*
 * Tests GPS.xyzToBLH through a helper that passes copies of X, Y, Z by reference and returns the
 * overwritten latitude, longitude and height. One test checks all three outputs for one point; the
 * other checks longitude across sign changes.
 */
using Xunit;
using XYZ2BLH;

namespace XYZ2BLH.Tests
{
    public class GPSTests
    {
        private static double[] Convert(double X, double Y, double Z)
        {
            GPS.xyzToBLH(ref X, ref Y, ref Z);
            return new[] { X, Y, Z };
        }

        [Fact]
        public void ConvertsMetresToLatitudeLongitudeAndHeight()
        {
            double[] blh = Convert(-2148744, 4426641, 4044656);
            Assert.Equal(39.608603462, blh[0], 1e-6);
            Assert.Equal(115.892485785, blh[1], 1e-6);
            Assert.Equal(87.2842, blh[2], 1e-2);
        }

        [Fact]
        public void LongitudeTakesTheQuadrantFromTheSignsOfXAndY()
        {
            Assert.Equal(105.994163789, Convert(-1334000, 4654000, 4138000)[1], 1e-6);
            Assert.Equal(-105.994163789, Convert(-1334000, -4654000, 4138000)[1], 1e-6);
            // Negating X as well mirrors the angle about the Y axis: −(180 − 105.994163789) gives
            // −74.005836211.
            Assert.Equal(-74.005836211, Convert(1334000, -4654000, 4138000)[1], 1e-6);
        }
    }
}
