/*
 * Defines the Entity Framework context for the data layer. It reads its connection from the
 * configuration entry named ZENTEVELEntities and refuses code-first model building, so the model
 * must come from the metadata that connection names. It exposes five entity sets. AddUpdateUser
 * turns its arguments into ObjectParameters, sending NULL for each null argument, and runs the
 * AddUpdateUser function import through the underlying ObjectContext; one caller-supplied output
 * parameter carries back the user id.
 */
namespace ZENTEVEL.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class ZENTEVELEntities : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework look only in the configuration file. If no
        /// connection string with that name exists, constructing the context throws instead of
        /// falling back to a database named by convention.
        /// </summary>
        public ZENTEVELEntities()
            : base("name=ZENTEVELEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when it must build the model from the classes.
            // Throwing here means a plain connection string without model metadata fails at first
            // use instead of producing a model built from these classes.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The sets are virtual, so a subclass or mocking library can replace them. QuoteDAL's
        /// methods reach the database through raw SQL rather than through these sets.
        /// </summary>
        public virtual DbSet<Account> Accounts { get; set; }
        public virtual DbSet<Contact> Contacts { get; set; }
        public virtual DbSet<Manufacturer> Manufacturers { get; set; }
        public virtual DbSet<ManufacturerNewEquipment> ManufacturerNewEquipments { get; set; }
        public virtual DbSet<UserMenuDetail> UserMenuDetails { get; set; }
    
        /// <summary>
        /// Returns the int that ExecuteFunction reports for the call, which is a row count rather
        /// than the user id. The id comes back through userId_Return instead.
        /// </summary>
        public virtual int AddUpdateUser(string userName, string password, string email, string firstName, string lastName, string phoneNo, string image, string groupName, Nullable<bool> isiPhoneWebcat, Nullable<bool> isRequestAssign, Nullable<bool> isAllowEmail, Nullable<bool> isEnabledPriceChange, Nullable<bool> isInventoryManager, Nullable<bool> isInventoryPerson, Nullable<bool> isAllowAllActionsButton, Nullable<bool> isEnableItemRatingUpdate, Nullable<bool> isDisableFollowUpLetter, Nullable<bool> isBuyerUser, ObjectParameter userId_Return, Nullable<bool> isAEBuyerMaster, Nullable<bool> isPackagingMaster, Nullable<bool> isEuropeanMaster, Nullable<bool> isEuropeanBuyer, Nullable<bool> isiPhoneRiggers, Nullable<bool> isPOAMaster, Nullable<bool> isDisplayForReport, Nullable<bool> isDisplayForBuyerReport, Nullable<bool> hasWorkOrderAccess, Nullable<bool> disableUser, Nullable<bool> requestInfoReceiver, Nullable<bool> isWebCatAddnlDetails, Nullable<bool> isPOReadOnly, Nullable<bool> isActiveSalesman, Nullable<bool> disableUserForSales)
        {
            // Each string argument follows this pattern: a value is sent as given, while null
            // creates a parameter that has only a type and no value, so the function receives SQL
            // NULL. For example, phoneNo null sends PhoneNo as NULL, not as an empty string.
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));
    
            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));
    
            var phoneNoParameter = phoneNo != null ?
                new ObjectParameter("PhoneNo", phoneNo) :
                new ObjectParameter("PhoneNo", typeof(string));
    
            var imageParameter = image != null ?
                new ObjectParameter("Image", image) :
                new ObjectParameter("Image", typeof(string));
    
            var groupNameParameter = groupName != null ?
                new ObjectParameter("GroupName", groupName) :
                new ObjectParameter("GroupName", typeof(string));
    
            // Each Nullable<bool> argument follows the same pattern, keyed on HasValue. False is a
            // value and is sent as false; only null produces a typed, valueless parameter and so
            // sends NULL.
            var isiPhoneWebcatParameter = isiPhoneWebcat.HasValue ?
                new ObjectParameter("IsiPhoneWebcat", isiPhoneWebcat) :
                new ObjectParameter("IsiPhoneWebcat", typeof(bool));
    
            var isRequestAssignParameter = isRequestAssign.HasValue ?
                new ObjectParameter("IsRequestAssign", isRequestAssign) :
                new ObjectParameter("IsRequestAssign", typeof(bool));
    
            var isAllowEmailParameter = isAllowEmail.HasValue ?
                new ObjectParameter("IsAllowEmail", isAllowEmail) :
                new ObjectParameter("IsAllowEmail", typeof(bool));
    
            var isEnabledPriceChangeParameter = isEnabledPriceChange.HasValue ?
                new ObjectParameter("IsEnabledPriceChange", isEnabledPriceChange) :
                new ObjectParameter("IsEnabledPriceChange", typeof(bool));
    
            var isInventoryManagerParameter = isInventoryManager.HasValue ?
                new ObjectParameter("IsInventoryManager", isInventoryManager) :
                new ObjectParameter("IsInventoryManager", typeof(bool));
    
            var isInventoryPersonParameter = isInventoryPerson.HasValue ?
                new ObjectParameter("IsInventoryPerson", isInventoryPerson) :
                new ObjectParameter("IsInventoryPerson", typeof(bool));
    
            var isAllowAllActionsButtonParameter = isAllowAllActionsButton.HasValue ?
                new ObjectParameter("IsAllowAllActionsButton", isAllowAllActionsButton) :
                new ObjectParameter("IsAllowAllActionsButton", typeof(bool));
    
            var isEnableItemRatingUpdateParameter = isEnableItemRatingUpdate.HasValue ?
                new ObjectParameter("IsEnableItemRatingUpdate", isEnableItemRatingUpdate) :
                new ObjectParameter("IsEnableItemRatingUpdate", typeof(bool));
    
            var isDisableFollowUpLetterParameter = isDisableFollowUpLetter.HasValue ?
                new ObjectParameter("IsDisableFollowUpLetter", isDisableFollowUpLetter) :
                new ObjectParameter("IsDisableFollowUpLetter", typeof(bool));
    
            // isBuyerUser is the last flag before userId_Return in both the signature and the
            // ExecuteFunction argument list, so the output parameter sits in that position rather
            // than at the end.
            var isBuyerUserParameter = isBuyerUser.HasValue ?
                new ObjectParameter("IsBuyerUser", isBuyerUser) :
                new ObjectParameter("IsBuyerUser", typeof(bool));
    
            var isAEBuyerMasterParameter = isAEBuyerMaster.HasValue ?
                new ObjectParameter("IsAEBuyerMaster", isAEBuyerMaster) :
                new ObjectParameter("IsAEBuyerMaster", typeof(bool));
    
            var isPackagingMasterParameter = isPackagingMaster.HasValue ?
                new ObjectParameter("IsPackagingMaster", isPackagingMaster) :
                new ObjectParameter("IsPackagingMaster", typeof(bool));
    
            var isEuropeanMasterParameter = isEuropeanMaster.HasValue ?
                new ObjectParameter("IsEuropeanMaster", isEuropeanMaster) :
                new ObjectParameter("IsEuropeanMaster", typeof(bool));
    
            var isEuropeanBuyerParameter = isEuropeanBuyer.HasValue ?
                new ObjectParameter("IsEuropeanBuyer", isEuropeanBuyer) :
                new ObjectParameter("IsEuropeanBuyer", typeof(bool));
    
            var isiPhoneRiggersParameter = isiPhoneRiggers.HasValue ?
                new ObjectParameter("IsiPhoneRiggers", isiPhoneRiggers) :
                new ObjectParameter("IsiPhoneRiggers", typeof(bool));
    
            var isPOAMasterParameter = isPOAMaster.HasValue ?
                new ObjectParameter("IsPOAMaster", isPOAMaster) :
                new ObjectParameter("IsPOAMaster", typeof(bool));
    
            var isDisplayForReportParameter = isDisplayForReport.HasValue ?
                new ObjectParameter("IsDisplayForReport", isDisplayForReport) :
                new ObjectParameter("IsDisplayForReport", typeof(bool));
    
            var isDisplayForBuyerReportParameter = isDisplayForBuyerReport.HasValue ?
                new ObjectParameter("IsDisplayForBuyerReport", isDisplayForBuyerReport) :
                new ObjectParameter("IsDisplayForBuyerReport", typeof(bool));
    
            var hasWorkOrderAccessParameter = hasWorkOrderAccess.HasValue ?
                new ObjectParameter("HasWorkOrderAccess", hasWorkOrderAccess) :
                new ObjectParameter("HasWorkOrderAccess", typeof(bool));
    
            // DisableUser and DisableUserForSales are separate parameters. Passing null for either
            // sends NULL and leaves the meaning of an unset flag to the procedure.
            var disableUserParameter = disableUser.HasValue ?
                new ObjectParameter("DisableUser", disableUser) :
                new ObjectParameter("DisableUser", typeof(bool));
    
            var requestInfoReceiverParameter = requestInfoReceiver.HasValue ?
                new ObjectParameter("RequestInfoReceiver", requestInfoReceiver) :
                new ObjectParameter("RequestInfoReceiver", typeof(bool));
    
            var isWebCatAddnlDetailsParameter = isWebCatAddnlDetails.HasValue ?
                new ObjectParameter("IsWebCatAddnlDetails", isWebCatAddnlDetails) :
                new ObjectParameter("IsWebCatAddnlDetails", typeof(bool));
    
            var isPOReadOnlyParameter = isPOReadOnly.HasValue ?
                new ObjectParameter("IsPOReadOnly", isPOReadOnly) :
                new ObjectParameter("IsPOReadOnly", typeof(bool));
    
            var isActiveSalesmanParameter = isActiveSalesman.HasValue ?
                new ObjectParameter("IsActiveSalesman", isActiveSalesman) :
                new ObjectParameter("IsActiveSalesman", typeof(bool));
    
            var disableUserForSalesParameter = disableUserForSales.HasValue ?
                new ObjectParameter("DisableUserForSales", disableUserForSales) :
                new ObjectParameter("DisableUserForSales", typeof(bool));
    
            // DbContext does not expose ObjectContext directly, so the cast to
            // IObjectContextAdapter reaches it. userId_Return is passed exactly as the caller
            // built it, so its name and type must match the function import's output parameter.
            // Once this call returns, its Value holds what the procedure wrote.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddUpdateUser", userNameParameter, passwordParameter, emailParameter, firstNameParameter, lastNameParameter, phoneNoParameter, imageParameter, groupNameParameter, isiPhoneWebcatParameter, isRequestAssignParameter, isAllowEmailParameter, isEnabledPriceChangeParameter, isInventoryManagerParameter, isInventoryPersonParameter, isAllowAllActionsButtonParameter, isEnableItemRatingUpdateParameter, isDisableFollowUpLetterParameter, isBuyerUserParameter, userId_Return, isAEBuyerMasterParameter, isPackagingMasterParameter, isEuropeanMasterParameter, isEuropeanBuyerParameter, isiPhoneRiggersParameter, isPOAMasterParameter, isDisplayForReportParameter, isDisplayForBuyerReportParameter, hasWorkOrderAccessParameter, disableUserParameter, requestInfoReceiverParameter, isWebCatAddnlDetailsParameter, isPOReadOnlyParameter, isActiveSalesmanParameter, disableUserForSalesParameter);
        }
    }
}
