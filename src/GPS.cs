/*
 * Converts Earth-centred X, Y, Z into latitude and longitude in degrees and height, writing the
 * results back through the same three ref arguments. Longitude comes straight from an arctangent
 * with a quadrant correction. Latitude is refined in a loop. A private helper packs decimal
 * degrees as degrees-minutes-seconds.
 */
using System;

namespace XYZ2BLH
{
    public class GPS
    {
        private const double sigma = 1.616045603698453e-10;
        public const double a = 6378137;
        private const double f = 298.257223563;
        public static void xyzToBLH(ref double X, ref double Y, ref double Z)
        {
            // First eccentricity from the inverse flattening: e² = 2/f − 1/f².
            double e = Math.Sqrt(2 / f - Math.Pow(1 / f, 2));
            double x = 0;
            double y = 0;
            double z = 0;
            double B0;
            double B;
            y = Math.Atan(Y / X) * 180 / Math.PI;
            if (X < 0)
            {
                // When X is negative the sign of Y picks the quadrant, e.g. X=-1, Y=1 gives -45,
                // which becomes 135, and X=-1, Y=-1 gives 45, which becomes -135.
                if (Y > 0)
                {
                    y += 180;
                }
                else
                {
                    y -= 180;
                }
            }
            //如果X小于0：Y大于0时，经度 = 经度 + 180度；否则，经度 = 经度 - 180度
            double N0 = 1;
            double H0 = 0;
            double N, W, V;
            double u0 = Z / Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2));//u0是纬度的正切值
            B = Math.Atan(u0);
            // The loop repeats until two successive latitudes differ by no more than sigma.
            while (N0 > sigma)
            {
                B0 = B;
                N = a / Math.Sqrt(1 - Math.Pow(e * Math.Sin(B0), 2));
                V = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2)) / Math.Cos(B0);
                H0 = V - N;
                W = 1 - Math.Pow(e, 2) * N / (N + H0);
                B = Math.Atan(u0 / W);
                N0 = B0 - B;
                if (N0 < 0)
                {
                    N0 = -N0;
                }
            }
            x = B * 180 / Math.PI;
            z = H0;
            // After this point X holds latitude, Y holds longitude and Z holds height, not
            // coordinates.
            X = x;
            Y = y;
            Z = z;
        }

        private static void radian2Dms(ref double a)
        {
            int d = (int)(a);
            double fm = ((a - d) * 3600);
            double m = (int)(fm / 60.0);
            fm = fm - m * 60;
            // Seconds that round to 60 carry into minutes, and 60 minutes then carry into degrees.
            if ((int)(fm + 0.000005) == 60)
            {
                fm = 0;
                m++;
            }
            if (m == 60)
            {
                d++;
                m = 0;
            }
            // Worked example: 30.5 gives d=30, m=30 and seconds 0, so the packed result is 30.30.
            a = d + fm / 10000 + m / 100;
        }
    }
}
