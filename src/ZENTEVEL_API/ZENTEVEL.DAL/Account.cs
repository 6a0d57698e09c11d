/*
 * Holds one account row as a plain property bag with no behaviour of its own; ZENTEVELEntities
 * exposes these rows through its Accounts set.
 */
using System;

namespace ZENTEVEL.DAL
{
    public partial class Account
    {
        public int AccountID { get; set; }
        public string Name { get; set; }
        public string NormalizedName { get; set; }
        public string WebSiteURL { get; set; }
        /// <summary>
        /// A non-nullable int here, while Contact.SICCodeID is nullable, so copying a contact's
        /// code into an account needs a null check first.
        /// </summary>
        public int SICCodeID { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public string CreatedFrom { get; set; }
        public string LastChangedSource { get; set; }
        public Nullable<System.Guid> DupId { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<bool> IsCompetitor { get; set; }
        public Nullable<bool> IsCompleted { get; set; }
        public string Industry { get; set; }
    }
}
