namespace Bramero.Vision
{
    public partial class Default
    {
        protected global::Bramero.Base.Controls.ARxLabel lblInfo;
    }
}
