CREATE TABLE dbo.Users (UserID uniqueidentifier PRIMARY KEY,
UserName nvarchar(100), Password nvarchar(100), Email nvarchar(100), FirstName nvarchar(100),
LastName nvarchar(100), PhoneNo nvarchar(100), Image nvarchar(100), GroupName nvarchar(100),
IsiPhoneWebcat bit, IsRequestAssign bit, IsAllowEmail bit, IsEnabledPriceChange bit, IsInventoryManager bit,
IsInventoryPerson bit, IsAllowAllActionsButton bit, IsEnableItemRatingUpdate bit, IsDisableFollowUpLetter bit,
IsBuyerUser bit, IsAEBuyerMaster bit, IsPackagingMaster bit, IsEuropeanMaster bit, IsEuropeanBuyer bit,
IsiPhoneRiggers bit, IsPOAMaster bit, IsDisplayForReport bit, IsDisplayForBuyerReport bit,
HasWorkOrderAccess bit, DisableUser bit, RequestInfoReceiver bit, IsWebCatAddnlDetails bit, IsPOReadOnly bit,
IsActiveSalesman bit, DisableUserForSales bit);
CREATE TABLE dbo.QuoteFrom (QuoteFromID int PRIMARY KEY, QuoteFromName nvarchar(100));
INSERT INTO dbo.QuoteFrom VALUES (1, 'Website'), (2, 'Phone'), (3, 'Trade show');
CREATE TABLE dbo.Quote (QuoteID varchar(100) PRIMARY KEY, ContactID int, SalesmanID uniqueidentifier, QuoteFromID int);
GO
CREATE PROCEDURE dbo.CheckIsQuoteIDAlreadyExists @QuoteID varchar(100), @RetVal int OUTPUT
AS
RETURN (SELECT COUNT(*) FROM dbo.Quote WHERE QuoteID = @QuoteID);
GO
CREATE PROCEDURE dbo.GetQuoteFrom
AS
SELECT QuoteFromID, QuoteFromName FROM dbo.QuoteFrom;
GO
CREATE PROCEDURE dbo.GetSalesmanList
AS
SELECT UserID, FirstName, LastName, Email, PhoneNo FROM dbo.Users WHERE IsActiveSalesman = 1;
GO
CREATE PROCEDURE dbo.ReassignQuote @QuoteID varchar(100), @UserId uniqueidentifier
AS
UPDATE dbo.Quote SET SalesmanID = @UserId WHERE QuoteID = @QuoteID;
GO
CREATE PROCEDURE dbo.GetSalesmanDetailsByQuoteID @QuoteID varchar(100)
AS
SELECT UserID, FirstName, LastName, Email, PhoneNo FROM dbo.Users WHERE UserID = (SELECT SalesmanID FROM dbo.Quote WHERE QuoteID = @QuoteID);
GO
CREATE PROCEDURE dbo.GetContactDetailsByQuoteID @QuoteID varchar(100)
AS
SELECT ContactID, FirstName, LastName, Email, Phone, City, State FROM dbo.Contact WHERE ContactID = (SELECT ContactID FROM dbo.Quote WHERE QuoteID = @QuoteID);
GO
CREATE PROCEDURE dbo.GetContactInformation @ContactID int
AS
SELECT ContactID, FirstName, LastName, Email, Phone, City, State FROM dbo.Contact WHERE ContactID = @ContactID;
GO
CREATE PROCEDURE dbo.AddUpdateUser
@UserName nvarchar(100), @Password nvarchar(100), @Email nvarchar(100), @FirstName nvarchar(100),
@LastName nvarchar(100), @PhoneNo nvarchar(100), @Image nvarchar(100), @GroupName nvarchar(100),
@IsiPhoneWebcat bit, @IsRequestAssign bit, @IsAllowEmail bit, @IsEnabledPriceChange bit,
@IsInventoryManager bit, @IsInventoryPerson bit, @IsAllowAllActionsButton bit, @IsEnableItemRatingUpdate bit,
@IsDisableFollowUpLetter bit, @IsBuyerUser bit, @UserId_Return uniqueidentifier OUTPUT, @IsAEBuyerMaster bit,
@IsPackagingMaster bit, @IsEuropeanMaster bit, @IsEuropeanBuyer bit, @IsiPhoneRiggers bit, @IsPOAMaster bit,
@IsDisplayForReport bit, @IsDisplayForBuyerReport bit, @HasWorkOrderAccess bit, @DisableUser bit,
@RequestInfoReceiver bit, @IsWebCatAddnlDetails bit, @IsPOReadOnly bit, @IsActiveSalesman bit,
@DisableUserForSales bit
AS
SET @UserId_Return = COALESCE((SELECT UserID FROM dbo.Users WHERE UserName = @UserName), NEWID());
DELETE FROM dbo.Users WHERE UserName = @UserName;
INSERT INTO dbo.Users VALUES (@UserId_Return,
@UserName, @Password, @Email, @FirstName, @LastName, @PhoneNo, @Image, @GroupName, @IsiPhoneWebcat,
@IsRequestAssign, @IsAllowEmail, @IsEnabledPriceChange, @IsInventoryManager, @IsInventoryPerson,
@IsAllowAllActionsButton, @IsEnableItemRatingUpdate, @IsDisableFollowUpLetter, @IsBuyerUser, @IsAEBuyerMaster,
@IsPackagingMaster, @IsEuropeanMaster, @IsEuropeanBuyer, @IsiPhoneRiggers, @IsPOAMaster, @IsDisplayForReport,
@IsDisplayForBuyerReport, @HasWorkOrderAccess, @DisableUser, @RequestInfoReceiver, @IsWebCatAddnlDetails,
@IsPOReadOnly, @IsActiveSalesman, @DisableUserForSales);
