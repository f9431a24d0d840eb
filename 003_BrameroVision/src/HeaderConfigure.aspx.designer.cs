namespace Bramero.Vision
{
    public partial class HeaderConfigure
    {
        protected global::Bramero.Base.Controls.ARxTextMulti txtHtmlTitle;

        protected global::Bramero.Base.Controls.ARxButton btnHtmlTitle;

        protected global::Bramero.Base.Controls.ARxTextMulti txtHtmlHeaderBg;

        protected global::Bramero.Base.Controls.ARxButton btnHtmlHeaderBg;

        protected global::Bramero.Base.Controls.ARxTextBox txtMenuBg;

        protected global::Bramero.Base.Controls.ARxButton btnMenuBg;

        protected global::Bramero.Base.Controls.ARxButton btnSave;
    }
}
