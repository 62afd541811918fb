/*
 * Declares the registration details as fourteen read-write strings, so one filled-in form such as
 * CustomerData can be read and changed through a single contract.
 */
namespace TALTANOR.Update.Interface
{
    /// <summary>
    /// The shop and user details sent with a device registration.
    /// </summary>
    public interface IUserInfo
    {
        /// <summary>
        /// Every member has both accessors, so an implementer must let each value be set, not only
        /// read.
        /// </summary>
        string Address1 { get; set; }

        string Address2 { get; set; }

        string City { get; set; }

        string Email { get; set; }

        string ExternalSerNum { get; set; }

        string FaxNumber { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string PhoneNumber { get; set; }

        string PostalCode { get; set; }

        string DistributorCode { get; set; }

        string ShopName { get; set; }

        string Country { get; set; }

        string ProvinceStateRegion { get; set; }
    }
}
