using System.IO;

namespace Enterprise.Tests.EuroTax
{
    // Starts the Eurotax stand-in (8071) and 007's web root (8007) under the web host, unless they already listen.
    public class EuroTaxHosts : WebHosts
    {
        public EuroTaxHosts()
        {
            if (!File.Exists(Path.Combine(root, "007_EuroTaxWS", "src", "bin", "EuroTaxWS.dll"))
                || !File.Exists(Path.Combine(root, "stubs", "EurotaxService", "www", "bin", "EurotaxService.dll")))
                Build("stubs/EurotaxService/EurotaxService.csproj", "007_EuroTaxWS/007_EuroTaxWS.csproj");
            Start("stubs/EurotaxService/www", 8071);
            Start("007_EuroTaxWS/src", 8007);
        }
    }
}
