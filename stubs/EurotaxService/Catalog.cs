// Stand-in for the Eurotax ETGPL web service: its table of vehicle arts and types, and its depreciation rule.
using System;
using System.Linq;

namespace EurotaxService
{
    public class Art
    {
        public int Code, KmPerYear;
        public string Name;
    }

    public class VehicleType
    {
        public int Eccode, Art, Ccm, Kw, FromYear, ToYear, NewPrice;
        public string Make, Model, Version, Fuel;

        // The order of the <f> fields GetType returns: art first, the full type name seventh.
        public string[] Fields()
        {
            return new[] { Art.ToString(), Eccode.ToString(), Make, Model, Version, Fuel, Make + " " + Model + " " + Version,
                Ccm.ToString(), Kw.ToString(), FromYear.ToString(), ToYear.ToString(), NewPrice.ToString() };
        }
    }

    public static class Catalog
    {
        public static readonly Art[] Arts =
        {
            new Art { Code = 10, Name = "Samochody osobowe", KmPerYear = 15000 },
            new Art { Code = 40, Name = "Samochody dostawcze", KmPerYear = 30000 },
        };

        // New prices in PLN: gross for passenger cars, net for art 40 (VAT deductible).
        public static readonly VehicleType[] Types =
        {
            new VehicleType { Eccode = 1001, Art = 10, Make = "Skoda", Model = "Octavia", Version = "1.6 MPI Ambiente", Fuel = "B", Ccm = 1598, Kw = 81, FromYear = 2013, ToYear = 2020, NewPrice = 74900 },
            new VehicleType { Eccode = 1002, Art = 10, Make = "Toyota", Model = "Corolla", Version = "1.6 Valvematic Comfort", Fuel = "B", Ccm = 1598, Kw = 97, FromYear = 2013, ToYear = 2019, NewPrice = 81900 },
            new VehicleType { Eccode = 1003, Art = 10, Make = "Volkswagen", Model = "Golf", Version = "1.9 TDI Comfortline", Fuel = "D", Ccm = 1896, Kw = 77, FromYear = 2003, ToYear = 2008, NewPrice = 79500 },
            new VehicleType { Eccode = 1004, Art = 10, Make = "Fiat", Model = "126p", Version = "650 Town", Fuel = "B", Ccm = 652, Kw = 18, FromYear = 1994, ToYear = 2000, NewPrice = 0 },
            new VehicleType { Eccode = 4001, Art = 40, Make = "Ford", Model = "Transit", Version = "2.2 TDCi 350 L3H2", Fuel = "D", Ccm = 2198, Kw = 92, FromYear = 2014, ToYear = 2019, NewPrice = 112000 },
            new VehicleType { Eccode = 4002, Art = 40, Make = "Renault", Model = "Master", Version = "2.3 dCi 125 L2H2", Fuel = "D", Ccm = 2298, Kw = 92, FromYear = 2010, ToYear = 2019, NewPrice = 98000 },
        };

        public static VehicleType Find(int eccode)
        {
            return Types.FirstOrDefault(t => t.Eccode == eccode);
        }

        // Share of the new price left after the given months: 20% in the first year, then 12% a year.
        static double Factor(int months)
        {
            return months <= 12 ? 1 - 0.2 * months / 12 : 0.8 * Math.Pow(0.88, (months - 12) / 12.0);
        }

        // The notation is for the registration year as a whole; the month adjustment moves it to the exact
        // registration date, the mileage adjustment to the mileage against the art's average (0.2% a 1000 km, at most 20%).
        public static TypeValuationShortOut Value(VehicleType t, DateTime reg, DateTime val, int mileage)
        {
            int months = (val.Year - reg.Year) * 12 + val.Month - reg.Month - (val.Day < reg.Day ? 1 : 0);
            int yearMonths = (val.Year - reg.Year) * 12;
            TypeValuationShortOut o = new TypeValuationShortOut();
            o._actnp = t.NewPrice;
            o._milavg = Arts.First(a => a.Code == t.Art).KmPerYear * months / 12;
            if (t.NewPrice == 0)
            {
                o._mode = "P";
                return o;
            }
            o._mode = months > 144 ? "O" : "E";
            o._ignoremon = o._ignoremil = o._mode == "O";
            o._notret = (int)Math.Round(t.NewPrice * Factor(yearMonths) / 100) * 100;
            o._monadjret = (int)Math.Round(t.NewPrice * (Factor(months) - Factor(yearMonths)) / 10) * 10;
            double mil = Math.Max(-0.2, Math.Min(0.2, 0.002 * (o._milavg - mileage) / 1000));
            o._miladjret = (int)Math.Round(o._notret * mil / 10) * 10;
            o._nottra = (int)Math.Round(o._notret * 0.85 / 100) * 100;
            o._monadjtra = (int)Math.Round(o._monadjret * 0.85);
            o._miladjtra = (int)Math.Round(o._miladjret * 0.85);
            return o;
        }
    }
}
