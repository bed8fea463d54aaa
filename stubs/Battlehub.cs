// Stand-in for the integration package's event arguments (Battlehub.Integration.IntegrationArgs),
// which src/'s IntegrationHandler delegate takes.
namespace Battlehub.Integration
{
    public class IntegrationArgs
    {
    }
}
