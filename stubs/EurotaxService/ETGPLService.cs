// Stand-in for the Eurotax ETGPL web service: GetType, GetArts and GetValuationShort over SOAP.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace EurotaxService
{
    [WebService(Namespace = Ns)]
    public class ETGPLService : WebService
    {
        public const string Ns = "http://www.eurotax.pl/etgplws/";

        public TypeETGPLHeader ETGPLHeader;

        [WebMethod]
        [SoapHeader("ETGPLHeader")]
        public TypeResponse GetType(bool _xml, int _eccode)
        {
            CheckLogin();
            VehicleType t = Catalog.Find(_eccode);
            List<string[]> rows = new List<string[]>();
            if (t != null)
                rows.Add(t.Fields());
            return new TypeResponse { _code = t == null ? 1 : 0, _count = rows.Count, _return = Rows(_xml, rows) };
        }

        [WebMethod]
        [SoapHeader("ETGPLHeader")]
        public TypeResponse GetArts(bool _xml)
        {
            CheckLogin();
            List<string[]> rows = Catalog.Arts.Select(a => new[] { a.Code.ToString(), a.Name }).ToList();
            return new TypeResponse { _count = rows.Count, _return = Rows(_xml, rows) };
        }

        [WebMethod]
        [SoapHeader("ETGPLHeader")]
        public TypeResponseValuationShort GetValuationShort(TypeValuationShortIn _valshortin)
        {
            CheckLogin();
            TypeResponseValuationShort r = new TypeResponseValuationShort();
            VehicleType t = Catalog.Find(_valshortin._eccode);
            DateTime val, reg;
            if (t == null)
            {
                r._code = 1;
                r._error = "Nieznany typ pojazdu: " + _valshortin._eccode;
            }
            else if (!ToDate(_valshortin._dateval, out val) || !ToDate(_valshortin._datreg, out reg))
            {
                r._code = 2;
                r._error = "Błędna data wyceny lub pierwszej rejestracji.";
            }
            else if (reg > val)
            {
                r._code = 3;
                r._error = "Data wyceny jest wcześniejsza niż data pierwszej rejestracji.";
            }
            else
                r._shortout = Catalog.Value(t, reg, val, _valshortin._mileage);
            return r;
        }

        void CheckLogin()
        {
            TypeLoginData u = ETGPLHeader == null ? null : ETGPLHeader.User;
            if (u == null || u.name != ConfigurationManager.AppSettings["USERNAME"] || u.password != ConfigurationManager.AppSettings["USERPASSWORD"]
                || u.signature != ConfigurationManager.AppSettings["USERSIGNATURE"])
                throw new SoapException("Błędny użytkownik, hasło lub podpis.", SoapException.ClientFaultCode);
        }

        static bool ToDate(TypeDate d, out DateTime date)
        {
            date = DateTime.MinValue;
            if (d == null || d._y < 1 || d._y > 9999 || d._m < 1 || d._m > 12 || d._d < 1 || d._d > DateTime.DaysInMonth(d._y, d._m))
                return false;
            date = new DateTime(d._y, d._m, d._d);
            return true;
        }

        // Rows as XML (<r> of <f> fields) or, without _xml, as lines of fields split by ';'.
        static string Rows(bool xml, List<string[]> rows)
        {
            StringBuilder sb = new StringBuilder(xml ? "<etg>" : "");
            foreach (string[] row in rows)
            {
                if (xml)
                    sb.Append("<r>").Append(string.Concat(row.Select(f => "<f>" + SecurityElement.Escape(f) + "</f>"))).Append("</r>");
                else
                    sb.Append(string.Join(";", row)).Append('\n');
            }
            return xml ? sb.Append("</etg>").ToString() : sb.ToString();
        }
    }
}
