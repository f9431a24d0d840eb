namespace EuroTaxWS.pl.eurotax.net {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.eurotax.pl/etgplws/")]
    public class TypeValuationAdjustmensIn {

        private int _intadjField;

        private int _regadjField;

        private int _ownadjField;

        private TypeDate _datdelivField;

        private int _conditionField;

        private int _useadjField;

        private int _accadjField;

        private int _retsubField;

        /// <remarks/>
        public int _intadj {
            get {
                return this._intadjField;
            }
            set {
                this._intadjField = value;
            }
        }

        /// <remarks/>
        public int _regadj {
            get {
                return this._regadjField;
            }
            set {
                this._regadjField = value;
            }
        }

        /// <remarks/>
        public int _ownadj {
            get {
                return this._ownadjField;
            }
            set {
                this._ownadjField = value;
            }
        }

        /// <remarks/>
        public TypeDate _datdeliv {
            get {
                return this._datdelivField;
            }
            set {
                this._datdelivField = value;
            }
        }

        /// <remarks/>
        public int _condition {
            get {
                return this._conditionField;
            }
            set {
                this._conditionField = value;
            }
        }

        /// <remarks/>
        public int _useadj {
            get {
                return this._useadjField;
            }
            set {
                this._useadjField = value;
            }
        }

        /// <remarks/>
        public int _accadj {
            get {
                return this._accadjField;
            }
            set {
                this._accadjField = value;
            }
        }

        /// <remarks/>
        public int _retsub {
            get {
                return this._retsubField;
            }
            set {
                this._retsubField = value;
            }
        }
    }
}
