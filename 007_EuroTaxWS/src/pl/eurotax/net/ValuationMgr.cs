namespace EuroTaxWS.pl.eurotax.net {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeValuationShortOut {
        
        private string _modeField;
        
        private int _actnpField;
        
        private int _milavgField;
        
        private int _nottraField;
        
        private int _notretField;
        
        private int _notchgField;
        
        private int _monadjtraField;
        
        private int _monadjretField;
        
        private int _monadjchgField;
        
        private int _miladjtraField;
        
        private int _miladjretField;
        
        private int _miladjchgField;
        
        private bool _ignoremonField;
        
        private bool _ignoremilField;
        
        public string _mode {
            get {
                return this._modeField;
            }
            set {
                this._modeField = value;
            }
        }
        
        public int _actnp {
            get {
                return this._actnpField;
            }
            set {
                this._actnpField = value;
            }
        }
        
        public int _milavg {
            get {
                return this._milavgField;
            }
            set {
                this._milavgField = value;
            }
        }
        
        public int _nottra {
            get {
                return this._nottraField;
            }
            set {
                this._nottraField = value;
            }
        }
        
        public int _notret {
            get {
                return this._notretField;
            }
            set {
                this._notretField = value;
            }
        }
        
        public int _notchg {
            get {
                return this._notchgField;
            }
            set {
                this._notchgField = value;
            }
        }
        
        public int _monadjtra {
            get {
                return this._monadjtraField;
            }
            set {
                this._monadjtraField = value;
            }
        }
        
        public int _monadjret {
            get {
                return this._monadjretField;
            }
            set {
                this._monadjretField = value;
            }
        }
        
        public int _monadjchg {
            get {
                return this._monadjchgField;
            }
            set {
                this._monadjchgField = value;
            }
        }
        
        public int _miladjtra {
            get {
                return this._miladjtraField;
            }
            set {
                this._miladjtraField = value;
            }
        }
        
        public int _miladjret {
            get {
                return this._miladjretField;
            }
            set {
                this._miladjretField = value;
            }
        }
        
        public int _miladjchg {
            get {
                return this._miladjchgField;
            }
            set {
                this._miladjchgField = value;
            }
        }
        
        public bool _ignoremon {
            get {
                return this._ignoremonField;
            }
            set {
                this._ignoremonField = value;
            }
        }
        
        public bool _ignoremil {
            get {
                return this._ignoremilField;
            }
            set {
                this._ignoremilField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeResponseValuationShort {
        
        private int _codeField;
        
        private string _errorField;
        
        private TypeValuationShortOut _shortoutField;
        
        public int _code {
            get {
                return this._codeField;
            }
            set {
                this._codeField = value;
            }
        }
        
        public string _error {
            get {
                return this._errorField;
            }
            set {
                this._errorField = value;
            }
        }
        
        public TypeValuationShortOut _shortout {
            get {
                return this._shortoutField;
            }
            set {
                this._shortoutField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeProdYearAdjOut {
        
        private int _valtraField;
        
        private int _valretField;
        
        public int _valtra {
            get {
                return this._valtraField;
            }
            set {
                this._valtraField = value;
            }
        }
        
        public int _valret {
            get {
                return this._valretField;
            }
            set {
                this._valretField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeResponseProdYearAdj {
        
        private int _codeField;
        
        private string _errorField;
        
        private TypeProdYearAdjOut _pyadjoutField;
        
        public int _code {
            get {
                return this._codeField;
            }
            set {
                this._codeField = value;
            }
        }
        
        public string _error {
            get {
                return this._errorField;
            }
            set {
                this._errorField = value;
            }
        }
        
        public TypeProdYearAdjOut _pyadjout {
            get {
                return this._pyadjoutField;
            }
            set {
                this._pyadjoutField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeProdYearAdjIn {
        
        private int _eccodeField;
        
        private TypeDate _datevalField;
        
        private TypeDate _datregField;
        
        private int _prodyearField;
        
        public int _eccode {
            get {
                return this._eccodeField;
            }
            set {
                this._eccodeField = value;
            }
        }
        
        public TypeDate _dateval {
            get {
                return this._datevalField;
            }
            set {
                this._datevalField = value;
            }
        }
        
        public TypeDate _datreg {
            get {
                return this._datregField;
            }
            set {
                this._datregField = value;
            }
        }
        
        public int _prodyear {
            get {
                return this._prodyearField;
            }
            set {
                this._prodyearField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeValuationNotationsOut {
        
        private int _acttraField;
        
        private int _actretField;
        
        private int _actchgField;
        
        private int _lasttraField;
        
        private int _lastretField;
        
        private int _lastchgField;
        
        private int _nexttraField;
        
        private int _nextretField;
        
        private int _nextchgField;
        
        public int _acttra {
            get {
                return this._acttraField;
            }
            set {
                this._acttraField = value;
            }
        }
        
        public int _actret {
            get {
                return this._actretField;
            }
            set {
                this._actretField = value;
            }
        }
        
        public int _actchg {
            get {
                return this._actchgField;
            }
            set {
                this._actchgField = value;
            }
        }
        
        public int _lasttra {
            get {
                return this._lasttraField;
            }
            set {
                this._lasttraField = value;
            }
        }
        
        public int _lastret {
            get {
                return this._lastretField;
            }
            set {
                this._lastretField = value;
            }
        }
        
        public int _lastchg {
            get {
                return this._lastchgField;
            }
            set {
                this._lastchgField = value;
            }
        }
        
        public int _nexttra {
            get {
                return this._nexttraField;
            }
            set {
                this._nexttraField = value;
            }
        }
        
        public int _nextret {
            get {
                return this._nextretField;
            }
            set {
                this._nextretField = value;
            }
        }
        
        public int _nextchg {
            get {
                return this._nextchgField;
            }
            set {
                this._nextchgField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeResponseValuationNotations {
        
        private int _codeField;
        
        private string _errorField;
        
        private TypeValuationNotationsOut _notationsoutField;
        
        public int _code {
            get {
                return this._codeField;
            }
            set {
                this._codeField = value;
            }
        }
        
        public string _error {
            get {
                return this._errorField;
            }
            set {
                this._errorField = value;
            }
        }
        
        public TypeValuationNotationsOut _notationsout {
            get {
                return this._notationsoutField;
            }
            set {
                this._notationsoutField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeValuationShortIn {
        
        private int _eccodeField;
        
        private TypeDate _datevalField;
        
        private TypeDate _datregField;
        
        private int _mileageField;
        
        public int _eccode {
            get {
                return this._eccodeField;
            }
            set {
                this._eccodeField = value;
            }
        }
        
        public TypeDate _dateval {
            get {
                return this._datevalField;
            }
            set {
                this._datevalField = value;
            }
        }
        
        public TypeDate _datreg {
            get {
                return this._datregField;
            }
            set {
                this._datregField = value;
            }
        }
        
        public int _mileage {
            get {
                return this._mileageField;
            }
            set {
                this._mileageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeImageDescription {
        
        private int _imgidField;
        
        private string _imgnameField;
        
        private string _imgextentionField;
        
        private TypeImageOrientation _imgorientationField;
        
        private TypeImageSize _imgsizemodeField;
        
        private int _imgheightField;
        
        private int _imgwidthField;
        
        public int _imgid {
            get {
                return this._imgidField;
            }
            set {
                this._imgidField = value;
            }
        }
        
        public string _imgname {
            get {
                return this._imgnameField;
            }
            set {
                this._imgnameField = value;
            }
        }
        
        public string _imgextention {
            get {
                return this._imgextentionField;
            }
            set {
                this._imgextentionField = value;
            }
        }
        
        public TypeImageOrientation _imgorientation {
            get {
                return this._imgorientationField;
            }
            set {
                this._imgorientationField = value;
            }
        }
        
        public TypeImageSize _imgsizemode {
            get {
                return this._imgsizemodeField;
            }
            set {
                this._imgsizemodeField = value;
            }
        }
        
        public int _imgheight {
            get {
                return this._imgheightField;
            }
            set {
                this._imgheightField = value;
            }
        }
        
        public int _imgwidth {
            get {
                return this._imgwidthField;
            }
            set {
                this._imgwidthField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeImage {
        
        private TypeImageDescription _imgdescField;
        
        private string _imgField;
        
        public TypeImageDescription _imgdesc {
            get {
                return this._imgdescField;
            }
            set {
                this._imgdescField = value;
            }
        }
        
        public string _img {
            get {
                return this._imgField;
            }
            set {
                this._imgField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeSpecEqpCorr {
        
        private int _idField;
        
        private string _descriptionField;
        
        private int _groupidField;
        
        public int _id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
            }
        }
        
        public string _description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
            }
        }
        
        public int _groupid {
            get {
                return this._groupidField;
            }
            set {
                this._groupidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeSpecEqpOption {
        
        private int _idField;
        
        private string _descriptionField;
        
        private string _mainparamvaluesField;
        
        public int _id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
            }
        }
        
        public string _description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
            }
        }
        
        public string _mainparamvalues {
            get {
                return this._mainparamvaluesField;
            }
            set {
                this._mainparamvaluesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeSpecEqpDict {
        
        private TypeSpecEqp _idField;
        
        private string _descriptionField;
        
        private string _agesField;
        
        private string _mainparameterField;
        
        private string _mainparamvaluesField;
        
        private string _optiondescField;
        
        private TypeSpecEqpOption[] optionField;
        
        private TypeSpecEqpCorr[] correctionField;
        
        private TypeSpecEqp[] allowsField;
        
        public TypeSpecEqp _id {
            get {
                return this._idField;
            }
            set {
                this._idField = value;
            }
        }
        
        public string _description {
            get {
                return this._descriptionField;
            }
            set {
                this._descriptionField = value;
            }
        }
        
        public string _ages {
            get {
                return this._agesField;
            }
            set {
                this._agesField = value;
            }
        }
        
        public string _mainparameter {
            get {
                return this._mainparameterField;
            }
            set {
                this._mainparameterField = value;
            }
        }
        
        public string _mainparamvalues {
            get {
                return this._mainparamvaluesField;
            }
            set {
                this._mainparamvaluesField = value;
            }
        }
        
        public string _optiondesc {
            get {
                return this._optiondescField;
            }
            set {
                this._optiondescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Option")]
        public TypeSpecEqpOption[] Option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Correction")]
        public TypeSpecEqpCorr[] Correction {
            get {
                return this.correctionField;
            }
            set {
                this.correctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Allows")]
        public TypeSpecEqp[] Allows {
            get {
                return this.allowsField;
            }
            set {
                this.allowsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeResponseSpecEqpDict {
        
        private int _codeField;
        
        private string _errorField;
        
        private int _countField;
        
        private TypeSpecEqpDict[] specEqpField;
        
        public int _code {
            get {
                return this._codeField;
            }
            set {
                this._codeField = value;
            }
        }
        
        public string _error {
            get {
                return this._errorField;
            }
            set {
                this._errorField = value;
            }
        }
        
        public int _count {
            get {
                return this._countField;
            }
            set {
                this._countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecEqp")]
        public TypeSpecEqpDict[] SpecEqp {
            get {
                return this.specEqpField;
            }
            set {
                this.specEqpField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeResponse {
        
        private int _codeField;
        
        private int _countField;
        
        private string _returnField;
        
        public int _code {
            get {
                return this._codeField;
            }
            set {
                this._codeField = value;
            }
        }
        
        public int _count {
            get {
                return this._countField;
            }
            set {
                this._countField = value;
            }
        }
        
        public string _return {
            get {
                return this._returnField;
            }
            set {
                this._returnField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TypeRequest {
        
        private ETGDB _dbField;
        
        private ETGRETURN _modeField;
        
        private string _queryField;
        
        private string _customField;
        
        private string _paramsField;
        
        private string _fcodeField;
        
        public ETGDB _db {
            get {
                return this._dbField;
            }
            set {
                this._dbField = value;
            }
        }
        
        public ETGRETURN _mode {
            get {
                return this._modeField;
            }
            set {
                this._modeField = value;
            }
        }
        
        public string _query {
            get {
                return this._queryField;
            }
            set {
                this._queryField = value;
            }
        }
        
        public string _custom {
            get {
                return this._customField;
            }
            set {
                this._customField = value;
            }
        }
        
        public string _params {
            get {
                return this._paramsField;
            }
            set {
                this._paramsField = value;
            }
        }
        
        public string _fcode {
            get {
                return this._fcodeField;
            }
            set {
                this._fcodeField = value;
            }
        }
    }
}
