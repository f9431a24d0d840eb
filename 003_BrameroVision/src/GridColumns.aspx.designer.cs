namespace Bramero.Vision
{
    public partial class GridColumns
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::System.Web.UI.WebControls.Repeater repFields;

        protected global::Bramero.Base.Controls.ARxButton btnSave;

        protected global::Bramero.Base.Controls.ARxButton btnSaveClose;

        protected global::Bramero.Base.Controls.ARxButton btnSetDefault;

        protected global::System.Web.UI.WebControls.Label lblInfo;
    }
}
