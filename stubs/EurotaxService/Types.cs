// Stand-in for the Eurotax ETGPL web service: the SOAP types its callers exchange with it.
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace EurotaxService
{
    [XmlRoot("ETGPLHeader", Namespace = ETGPLService.Ns, IsNullable = false)]
    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeETGPLHeader : SoapHeader
    {
        public TypeISOCountryLanguage Country;
        public TypeISOCountryLanguage Language;
        public TypeLoginData User;
        public TypeVersion VersionRequest;
    }

    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeLoginData
    {
        public string name, password, signature;
    }

    [XmlType(Namespace = ETGPLService.Ns)]
    public enum TypeISOCountryLanguage { PL }

    [XmlType(Namespace = ETGPLService.Ns)]
    public enum TypeVersion { [XmlEnum("1.00")] Item100 }

    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeDate
    {
        public int _d, _m, _y;
    }

    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeResponse
    {
        public int _code, _count;
        public string _return;
    }

    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeValuationShortIn
    {
        public int _eccode;
        public TypeDate _dateval, _datreg;
        public int _mileage;
    }

    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeResponseValuationShort
    {
        public int _code;
        public string _error;
        public TypeValuationShortOut _shortout;
    }

    [XmlType(Namespace = ETGPLService.Ns)]
    public class TypeValuationShortOut
    {
        public string _mode;
        public int _actnp, _milavg, _nottra, _notret, _notchg, _monadjtra, _monadjret, _monadjchg, _miladjtra, _miladjret, _miladjchg;
        public bool _ignoremon, _ignoremil;
    }
}
