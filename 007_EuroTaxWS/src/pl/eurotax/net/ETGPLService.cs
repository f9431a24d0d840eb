namespace EuroTaxWS.pl.eurotax.net {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ETGPLServiceSoap", Namespace="http://www.eurotax.pl/etgplws/")]
    public class ETGPLService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private TypeETGPLHeader eTGPLHeaderField;
        
        public TypeETGPLHeader ETGPLHeader {
            get {
                return this.eTGPLHeaderField;
            }
            set {
                this.eTGPLHeaderField = value;
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ETGPLHeader")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.eurotax.pl/etgplws/GetType", RequestNamespace="http://www.eurotax.pl/etgplws/", ResponseNamespace="http://www.eurotax.pl/etgplws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TypeResponse GetType(bool _xml, int _eccode) {
            object[] results = this.Invoke("GetType", new object[] {
                        _xml,
                        _eccode});
            return ((TypeResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ETGPLHeader")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.eurotax.pl/etgplws/GetArts", RequestNamespace="http://www.eurotax.pl/etgplws/", ResponseNamespace="http://www.eurotax.pl/etgplws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TypeResponse GetArts(bool _xml) {
            object[] results = this.Invoke("GetArts", new object[] {
                        _xml});
            return ((TypeResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("ETGPLHeader")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.eurotax.pl/etgplws/GetValuationShort", RequestNamespace="http://www.eurotax.pl/etgplws/", ResponseNamespace="http://www.eurotax.pl/etgplws/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TypeResponseValuationShort GetValuationShort(TypeValuationShortIn _valshortin) {
            object[] results = this.Invoke("GetValuationShort", new object[] {
                        _valshortin});
            return ((TypeResponseValuationShort)(results[0]));
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.Xml.Serialization.XmlRootAttribute("ETGPLHeader", Namespace="http://www.eurotax.pl/etgplws/", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeETGPLHeader : System.Web.Services.Protocols.SoapHeader {
        
        private TypeISOCountryLanguage countryField;
        
        private TypeISOCountryLanguage languageField;
        
        private TypeLoginData userField;
        
        private TypeVersion versionRequestField;
        
        public TypeISOCountryLanguage Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public TypeISOCountryLanguage Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public TypeLoginData User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public TypeVersion VersionRequest {
            get {
                return this.versionRequestField;
            }
            set {
                this.versionRequestField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeLoginData {
        
        private string nameField;
        
        private string passwordField;
        
        private string signatureField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeDate {
        
        private int _dField;
        
        private int _mField;
        
        private int _yField;
        
        public int _d {
            get {
                return this._dField;
            }
            set {
                this._dField = value;
            }
        }
        
        public int _m {
            get {
                return this._mField;
            }
            set {
                this._mField = value;
            }
        }
        
        public int _y {
            get {
                return this._yField;
            }
            set {
                this._yField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum TypeISOCountryLanguage {
        PL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum TypeVersion {
        [System.Xml.Serialization.XmlEnumAttribute("1.00")]
        Item100,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum TypeImageOrientation {
        Front,
        Rear,
        Side,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum TypeImageSize {
        Small,
        Medium,
        Large,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum TypeSpecEqp {
        AirConditioning,
        Automatic,
        Navigation,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum ETGDB {
        PC,
        LCV,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public enum ETGRETURN {
        XML,
        CSV,
    }
}
