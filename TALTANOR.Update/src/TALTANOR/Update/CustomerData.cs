/*
 * Holds the registration details as plain auto-properties with no checks: each value is null until
 * set and is kept exactly as given. Because it implements IUserInfo, the same object can be handed
 * to any code that asks for user info.
 */
using TALTANOR.Update.Interface;

namespace TALTANOR.Update
{
    /// <summary>
    /// The shop and user details the wizard collects for a device registration.
    /// </summary>
    public class CustomerData : IUserInfo
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string Email { get; set; }

        public string ExternalSerNum { get; set; }

        public string FaxNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PhoneNumber { get; set; }

        public string PostalCode { get; set; }

        public string DistributorCode { get; set; }

        public string ShopName { get; set; }

        public string Country { get; set; }

        public string ProvinceStateRegion { get; set; }
    }
}
