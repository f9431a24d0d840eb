namespace Bramero.Vision
{
    public partial class TabC
    {
        protected global::Bramero.Vision.SimpleCalendar SimpleCalendar1;
    }
}
