namespace Bramero.Vision {
    
    
    public partial class AccessDenied {
    }
}
