using TALTANOR.Update;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace TALTANOR.Update
{
    /// <summary>
    /// The User Account Control (UAC) token elevation. Specifies an identifier that indicates the elevation level of the token.
    /// </summary>
    public enum TOKEN_ELEVATION_TYPE
    {
        //! <summary>
        //! The token does not have a linked token. This value is returned when UAC is disabled, or if the user is not a member of the Administrators group.
        //! </summary>
        TokenElevationTypeDefault = 1,
        //! <summary>
        //! The token is an elevated token. This value is returned when UAC is enabled and the user is a member of the Administrators group, or a system service.
        //! </summary>
        TokenElevationTypeFull,
        //! <summary>
        //! The token is a limited token. This value is returned when UAC is enabled and the user is a member of the Administrators group.
        //! </summary>
        TokenElevationTypeLimited
    }

    /// <summary>
    /// A UAC elevation structure.
    /// </summary>
    public struct TOKEN_ELEVATION
    {
        //! <summary>
        //! Specifies whether the token is elevated.
        //! </summary>
        public UInt32 TokenIsElevated;
    }

    /// <summary>
    /// The access token information types.
    /// </summary>
    public enum TOKEN_INFORMATION_CLASS
    {
        //! <summary>
        //! The user account information.
        //! </summary>
        TokenUser = 1,
        //! <summary>
        //! The group accounts information.
        //! </summary>
        TokenGroups,
        //! <summary>
        //! The token's list of Privileges. The list might be empty.
        //! </summary>
        TokenPrivileges,
        //! <summary>
        //! The owner information.
        //! </summary>
        TokenOwner,
        //! <summary>
        //! The primary group information for the user identified by the token.
        //! </summary>
        TokenPrimaryGroup,
        //! <summary>
        //! The default Discretionary Access Control List (DACL).
        //! </summary>
        TokenDefaultDacl,
        //! <summary>
        //! The source of the access token.
        //! </summary>
        TokenSource,
        //! <summary>
        //! A value that indicates whether the token is a primary or impersonation token.
        //! </summary>
        TokenType,
        //! <summary>
        //! This information is only valid for impersonation tokens.
        //! </summary>
        TokenImpersonationLevel,
        //! <summary>
        //! The token statistics.
        //! </summary>
        TokenStatistics,
        //! <summary>
        //! The restricting SIDs.
        //! </summary>
        TokenRestrictedSids,
        //! <summary>
        //! The Terminal Services session identifier.
        //! </summary>
        TokenSessionId = 12,
        //! <summary>
        //! The user, groups, and privileges of the token.
        //! </summary>
        TokenGroupsAndPrivileges,
        //! <summary>
        //! Reserved for future use.
        //! </summary>
        TokenSessionReference,
        //! <summary>
        //! Whether the token is sandbox inert.
        //! </summary>
        TokenSandBoxInert,
        //! <summary>
        //! Reserved for future use.
        //! </summary>
        TokenAuditPolicy,
        //! <summary>
        //! The logon session origin.
        //! </summary>
        TokenOrigin,
        //! <summary>
        //! The elevation type of the token.
        //! </summary>
        TokenElevationType,
        //! <summary>
        //! Linked access token.
        //! </summary>
        TokenLinkedToken,
        //! <summary>
        //! The elevation information.
        //! </summary>
        TokenElevation,
        //! <summary>
        //! Whether the token has been restricted.
        //! </summary>
        TokenHasRestrictions,
        //! <summary>
        //! The access token's extended information.
        //! </summary>
        TokenAccessInformation,
        //! <summary>
        //! Whether virtualization is allowed for the token.
        //! </summary>
        TokenVirtualizationAllowed,
        //! <summary>
        //! Whether virtualization is enabled for the token.
        //! </summary>
        TokenVirtualizationEnabled,
        //! <summary>
        //! The integrity level of the token.
        //! </summary>
        TokenIntegrityLevel,
        //! <summary>
        //! Whether the token has User Interface (UI) access.
        //! </summary>
        TokenUIAccess,
        //! <summary>
        //! The mandatory integrity policy of the token.
        //! </summary>
        TokenMandatoryPolicy,
        //! <summary>
        //! The token's logon security identifier (SID).
        //! </summary>
        TokenLogonSid,
        /// <summary>
        /// Marks the end of the list rather than naming an information class. Only TokenUser = 1
        /// and TokenSessionId = 12 carry explicit values; every other member takes the previous
        /// value plus one. So TokenElevationType is 18, TokenElevation is 20, TokenLogonSid is 28,
        /// and this member is 29. The numbers are what the token information call receives, so
        /// inserting, removing or reordering a member above this line shifts every value after it
        /// and requests a different class. New members belong directly above this one, so the
        /// earlier values stay fixed.
        /// </summary>
        MaxTokenInfoClass
    }
}
