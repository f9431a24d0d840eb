namespace Bramero.Vision
{
    public partial class TLineConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxButton btnAdd;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTLine;
        protected global::Bramero.Base.Controls.ARxButton btnLoad;
        protected global::Bramero.Base.Controls.ARxTextBox txtTLineID;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        protected global::Bramero.Base.Controls.ARxTextBox txtCaption;
        protected global::Bramero.Base.Controls.ARxTextBox txtFieldGroup;
        protected global::Bramero.Base.Controls.ARxTextBox txtFieldStart;
        protected global::Bramero.Base.Controls.ARxTextBox txtFieldEnd;
        protected global::Bramero.Base.Controls.ARxTextBox txtFieldValue;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFieldValueType;
        protected global::Bramero.Base.Controls.ARxTextBox txtUnitTL1;
        protected global::Bramero.Base.Controls.ARxTextBox txtUnitTL2;
        protected global::Bramero.Base.Controls.ARxTextBox txtUnitTL3;
        protected global::Bramero.Base.Controls.ARxCheckBox chkAllowResizeH;
        protected global::Bramero.Base.Controls.ARxCheckBox chkShowGroupField;
        protected global::Bramero.Base.Controls.ARxCheckBox chkCustomColor;
        protected global::Bramero.Base.Controls.ARxTextBox txtBGColor;
        protected global::Bramero.Base.Controls.ARxTextBox txtBGColorStart;
        protected global::Bramero.Base.Controls.ARxTextBox txtBGColorEnd;
        protected global::Bramero.Base.Controls.ARxButton btnSave;
        protected global::Bramero.Base.Controls.ARxButton btnDelete;
        protected global::System.Web.UI.WebControls.Label lblInfo;
    }
}
