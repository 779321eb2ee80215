// Stand-in for the licence server, which can't be had here: it always refuses a licence, and the
// subscription check always answers unpaid.
using System.Threading.Tasks;

namespace LicenseService
{
    public static class LicenseServer
    {
        public static bool IsLicensed() => false;

        public static Task<bool> IsSubscriptionPaidAsync() => Task.FromResult(false);
    }
}
