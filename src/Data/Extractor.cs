/*
 * Wraps the licence server's two checks. CheckLicense passes on the licensed flag, and
 * CheckSubscriptionAsync turns the paid flag into a result whose message is empty when paid.
 */
using LicenseService;
using System.Threading.Tasks;

namespace SimplePackingDesktop.Data
{
    /// <summary>The licence and subscription checks, asked of the licence server.</summary>
    public static class Extractor
    {
        public class CheckSubscriptionrResult
        {
            public bool Result { get; set; }
            public string Message { get; set; }
        }

        public static bool CheckLicense() => LicenseServer.IsLicensed();

        public static async Task<CheckSubscriptionrResult> CheckSubscriptionAsync()
        {
            // Because of ConfigureAwait(false), the result may be built off the caller's context.
            bool isPaid = await LicenseServer.IsSubscriptionPaidAsync().ConfigureAwait(false);
            return new CheckSubscriptionrResult { Result = isPaid, Message = isPaid ? string.Empty : "Подписка не оплачена" };
        }
    }
}
