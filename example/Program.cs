/*
 * Example: reads Earth-centred X, Y, Z in metres from the three arguments and prints the latitude
 * and longitude in degrees and the height in metres that GPS.xyzToBLH writes back.
 */
using System;
using System.Globalization;
using XYZ2BLH;

namespace Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- X Y Z");
                return 1;
            }
            double X = double.Parse(args[0], CultureInfo.InvariantCulture);
            double Y = double.Parse(args[1], CultureInfo.InvariantCulture);
            double Z = double.Parse(args[2], CultureInfo.InvariantCulture);
            GPS.xyzToBLH(ref X, ref Y, ref Z);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:F9} {1:F9} {2:F3}", X, Y, Z));
            return 0;
        }
    }
}
