using static TALTANOR.Common.MAPIMailMessage;

namespace TALTANOR.Common
{
    //Recipient class
    public class Recipient
    {
        /// <summary>
        /// Email Address of the recipient.
        /// </summary>
        public string Address;
        /// <summary>
        /// DisplayName of the Recipient.
        /// </summary>
        public string DisplayName;
        /// <summary>
        /// Type of the Recipient.
        /// </summary>
        public MAPIMailMessage.RecipientType RecipientType = MAPIMailMessage.RecipientType.To;

        /// <summary>
        /// Basic constructor for Recipient class.
        /// </summary>
        /// <param name="address">Email address of the recipient</param>
        public Recipient(string address)
        {
            // RecipientType keeps its default of To in the constructors that do not set it.
            Address = address;
        }
        /// <summary>
        /// Constructor for Recipient class.
        /// </summary>
        /// <param name="address">Email address of the recipient</param>
        /// <param name="displayName">Name of the recipient</param>
        public Recipient(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }
        /// <summary>
        /// Constructor for Recipient class.
        /// </summary>
        /// <param name="address">Email address of the recipient</param>
        /// <param name="recipientType">Message type of recipient (TO/CC/BCC)</param>
        public Recipient(string address, RecipientType recipientType)
        {
            Address = address;
            RecipientType = recipientType;
        }
        /// <summary>
        /// Constructor for Recipient class.
        /// </summary>
        /// <param name="address">Email address of the recipient</param>
        /// <param name="displayName">Name of the recipient</param>
        /// <param name="recipientType">Message type of recipient (TO/CC/BCC)</param>
        public Recipient(string address, string displayName, RecipientType recipientType)
        {
            Address = address;
            DisplayName = displayName;
            RecipientType = recipientType;
        }

        /// <summary>
        /// Returns a well formed Interop MapiRecipDesc object
        /// </summary>
        /// <returns>a MapiRecipDesc structure</returns>
        internal MAPIMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            MAPIMailMessage.MAPIHelperInterop.MapiRecipDesc recipient = new MAPIMailMessage.MAPIHelperInterop.MapiRecipDesc();
            // With no display name, the address goes into Name and the Address field stays unset.
            // With a display name, Name holds the name and Address holds the address.
            if (DisplayName == null)
                recipient.Name = Address;
            else
            {
                recipient.Name = DisplayName;
                recipient.Address = Address;
            }
            // The enum's integer value is passed as the recipient class, so RecipientType values
            // must match the numbering the MAPI structure expects.
            recipient.RecipientClass = (int)RecipientType;
            return recipient;
        }
    }
}
