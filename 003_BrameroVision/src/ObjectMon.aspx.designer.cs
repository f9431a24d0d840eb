namespace Bramero.Vision
{
    public partial class ObjectMon
    {
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Bramero.Base.Controls.ARxButton btnRefreshList;

        protected global::Bramero.Base.Controls.ARxDropDownList ARxDropDownList1;

        protected global::System.Web.UI.WebControls.Literal liSize;

        protected global::Bramero.Base.Controls.ARxButton btnLoad;

        protected global::System.Web.UI.HtmlControls.HtmlTable tlbObject;

        protected global::Bramero.Base.Controls.ARxTextMulti txtSerialize;

        protected global::Bramero.Base.Controls.ARxButton btnDataset;

        protected global::System.Web.UI.WebControls.GridView grdDataset;
    }
}
