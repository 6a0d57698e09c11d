/*
 * Holds one contact row as a plain property bag with no behaviour, exposed through the Contacts
 * set of ZENTEVELEntities. Required columns use plain value types, while optional ones use
 * Nullable so that an unset value stays distinct from false or zero.
 */
using System;

namespace ZENTEVEL.DAL
{
    public partial class Contact
    {
        public int ContactID { get; set; }
        /// <summary>
        /// A plain int, so a newly constructed Contact carries 0 here until a caller sets a real
        /// account number.
        /// </summary>
        public int AccountID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Title { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Zipcode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Mobile { get; set; }
        public bool IsActive { get; set; }
        public string Comments { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<int> CountryID { get; set; }
        public string CreatedFrom { get; set; }
        public string Extension { get; set; }
        /// <summary>
        /// Nullable flags such as this one have three states, so test them with == true or
        /// GetValueOrDefault(); a plain if on a Nullable&lt;bool&gt; will not compile.
        /// </summary>
        public Nullable<bool> IgnoreFormRequests { get; set; }
        public Nullable<bool> CRM_disablefollowupworkflows { get; set; }
        public string Salutation { get; set; }
        /// <summary>
        /// The CRM_ Guid links are nullable, so a contact may carry none of them.
        /// </summary>
        public Nullable<System.Guid> CRM_ContactID { get; set; }
        public Nullable<System.Guid> CRM_New_CorporateLocationID { get; set; }
        public Nullable<System.Guid> CRM_ParentAccountID { get; set; }
        public string LastChangedSource { get; set; }
        public string State { get; set; }
        public string Password { get; set; }
        public string Industry { get; set; }
        public string MarketoCookie { get; set; }
        /// <summary>
        /// Both temporary ids are plain ints and default to 0 on a new object, so 0 cannot be told
        /// apart from an unset value.
        /// </summary>
        public int TempContactIDMain { get; set; }
        public int TempContactIDReplaced { get; set; }
        public Nullable<System.Guid> DupId { get; set; }
        /// <summary>
        /// Byte scores range from 0 to 255, and an unchecked cast of a larger int wraps: for
        /// example, (byte)300 gives 44. Clamp values before assigning them.
        /// </summary>
        public byte RelativeScore { get; set; }
        public byte UrgencyScore { get; set; }
        public string EbayID { get; set; }
        public Nullable<bool> PriceReductionNotice { get; set; }
        /// <summary>
        /// DateLastSent and the other Nullable dates stay null until set, so date arithmetic on
        /// them needs a HasValue check first.
        /// </summary>
        public Nullable<System.DateTime> DateLastSent { get; set; }
        public Nullable<bool> ViewRecap { get; set; }
        public Nullable<bool> SendRecap { get; set; }
        public Nullable<bool> IsDealer { get; set; }
        public Nullable<System.Guid> BuyerUserID { get; set; }
        public string DealerVendAccount { get; set; }
        public Nullable<bool> IsDisableFollowUpLetter { get; set; }
        /// <summary>
        /// IsPartner is a plain bool, so unlike the surrounding Nullable flags it is false rather
        /// than null when unset.
        /// </summary>
        public bool IsPartner { get; set; }
        public Nullable<bool> RedFlag { get; set; }
        public Nullable<int> Rating { get; set; }
        public string SecEmail { get; set; }
        public Nullable<bool> IsEnrolledSMS { get; set; }
        public Nullable<System.DateTime> PasswordUpdatedOn { get; set; }
        public Nullable<int> ManufacturerID { get; set; }
        public Nullable<int> MFGRebuilderID { get; set; }
        public Nullable<int> MFGPartID { get; set; }
        public Nullable<bool> WorkedWithBelvanor { get; set; }
        public Nullable<bool> CompanyDecisionMaker { get; set; }
        public Nullable<bool> ViewPricing { get; set; }
        public Nullable<bool> IsSurveySubmit { get; set; }
        public string Phone2 { get; set; }
        public Nullable<bool> IsMyBelvanorRegistered { get; set; }
        public Nullable<System.DateTime> MigratedToMyBelvanorOn { get; set; }
        public string CompDesc { get; set; }
        public string ProductManufacturer { get; set; }
        public string EquipInstalled { get; set; }
        public string Keywords { get; set; }
        /// <summary>
        /// Nullable here, unlike the non-nullable SICCodeID on Account.
        /// </summary>
        public Nullable<int> SICCodeID { get; set; }
        public Nullable<bool> EmailOptIn { get; set; }
        public Nullable<bool> MyBelvanorEmailSubscriptionOptIn { get; set; }
        public Nullable<System.Guid> AlertFlagFor { get; set; }
        public Nullable<bool> ContactAlertFlag { get; set; }
        public Nullable<bool> IsQuickOrderContact { get; set; }
        public string ProjectLocation { get; set; }
    }
}
