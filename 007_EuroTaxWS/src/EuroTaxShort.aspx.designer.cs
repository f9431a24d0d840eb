namespace EuroTaxWS
{
    public partial class EuroTaxShort
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divResult;

        protected global::System.Web.UI.WebControls.Label lblArt;

        protected global::System.Web.UI.WebControls.Label lblVehicleType;

        protected global::System.Web.UI.WebControls.Label lblMileAge;

        protected global::System.Web.UI.WebControls.Label lblFirstRegistrationDate;

        protected global::Bramero.Base.Controls.ARxDateEdit dtePolicyDate;

        protected global::System.Web.UI.WebControls.Label lblMode;

        protected global::System.Web.UI.WebControls.Label lblNotret;

        protected global::System.Web.UI.WebControls.Label lblNotretGross;

        protected global::System.Web.UI.WebControls.Label lblMonadjret;

        protected global::System.Web.UI.WebControls.CheckBox chkMonadjret;

        protected global::System.Web.UI.WebControls.Label lblMiladjret;

        protected global::System.Web.UI.WebControls.CheckBox chkMiladjret;

        protected global::System.Web.UI.WebControls.Label lblVehicleValue;

        protected global::System.Web.UI.WebControls.Label lblVehicleValueGross;

        protected global::System.Web.UI.WebControls.RadioButton rbtnWithoutVAT;

        protected global::System.Web.UI.WebControls.RadioButton rbtnWithVAT;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSave;

        protected global::System.Web.UI.WebControls.Button btnRefresh;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divError;

        protected global::System.Web.UI.WebControls.Label lblErr;
    }
}
