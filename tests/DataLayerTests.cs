/*
 * Each test gets a context that creates the schema if absent, seeds rows through entity sets, raw
 * SQL or the AddUpdateUser procedure, and checks what EF and QuoteDAL read back. AddUser and
 * AddQuote are the shared seeding helpers.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.IO;
using Xunit;
using ZENTEVEL.DAL;

public class DataLayerTests
{
    readonly ZENTEVELEntities db = new();

    public DataLayerTests() => db.Database.CreateIfNotExists();

    Guid AddUser(string userName, bool salesman)
    {
        // The procedure writes the user's Guid into this output parameter, which is read only
        // after the call returns.
        var id = new ObjectParameter("UserId_Return", typeof(Guid));
        // The email is the third argument and the salesman flag the second-to-last; every other
        // argument is null.
        db.AddUpdateUser(userName, null, userName + "@x.test", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            id, null, null, null, null, null, null, null, null, null, null, null, null, null, salesman, null);
        return (Guid)id.Value;
    }

    int AddQuote(string quoteId)
    {
        var contact = db.Contacts.Add(new Contact { Email = quoteId + "@x.test" });
        db.SaveChanges();
        // The insert uses contact.ContactID, which SaveChanges has just filled.
        db.Database.ExecuteSqlCommand("INSERT INTO Quote (QuoteID, ContactID) VALUES ({0}, {1})", quoteId, contact.ContactID);
        return contact.ContactID;
    }

    [Fact]
    public void EntitySetsAddQueryUpdateAndDelete()
    {
        var owner = Guid.NewGuid();
        var account = db.Accounts.Add(new Account { Name = "Acme", CreatedOn = new DateTime(2014, 5, 6), CreatedBy = owner, IsActive = true });
        var contact = db.Contacts.Add(new Contact { RelativeScore = 7, Rating = 3 });
        db.SaveChanges();
        // A fresh context makes Find query the database instead of returning db's tracked objects.
        var fresh = new ZENTEVELEntities();
        var a = fresh.Accounts.Find(account.AccountID);
        var c = fresh.Contacts.Find(contact.ContactID);
        Assert.Equal(("Acme", new DateTime(2014, 5, 6), owner, true, (byte)7, 3), (a.Name, a.CreatedOn, a.CreatedBy, a.IsActive, c.RelativeScore, c.Rating));
        a.Name = "Acme Ltd";
        fresh.Contacts.Remove(c);
        fresh.SaveChanges();
        fresh = new ZENTEVELEntities();
        Assert.Equal("Acme Ltd", fresh.Accounts.Find(account.AccountID).Name);
        Assert.Null(fresh.Contacts.Find(contact.ContactID));
    }

    [Fact]
    public void AddUpdateUserAndGetSalesman()
    {
        var id = AddUser("pat", true);
        Assert.Contains(QuoteDAL.GetSalesman(), s => s.UserID == id && s.Email == "pat@x.test");
        // The same user name yields the same Guid, so the second call updates the user, and
        // clearing the flag drops it from GetSalesman.
        Assert.Equal(id, AddUser("pat", false));
        Assert.DoesNotContain(QuoteDAL.GetSalesman(), s => s.UserID == id);
    }

    [Fact]
    public void GetQuoteFrom() => Assert.Contains(QuoteDAL.GetQuoteFrom(), q => q.QuoteFromID == 2 && q.QuoteFromName == "Phone");

    [Fact]
    public void QuoteIsFoundWithItsContactAndReassignedSalesman()
    {
        AddQuote("q1");
        QuoteDAL.ReassignQuote("q1", AddUser("rex", true));
        Assert.Equal((1, 0), (QuoteDAL.CheckIsQuoteIDAlreadyExists("q1"), QuoteDAL.CheckIsQuoteIDAlreadyExists("q0")));
        Assert.Equal(("rex@x.test", "q1@x.test"), (QuoteDAL.GetSalesman("q1").Email, QuoteDAL.GetContactDetails("q1").Email));
    }

    [Fact]
    public void GetContactInformation() => Assert.Equal("q2@x.test", QuoteDAL.GetContactInformation(AddQuote("q2")).Email);

    [Fact]
    public void UnknownIdsGiveEmptyResultsAndLogLines()
    {
        var log = Path.Combine(AppContext.BaseDirectory, "ZENTEVEL.log");
        // Deleting the log first lets the count below cover only these three lookups, one line
        // each.
        File.Delete(log);
        // new string[3] holds three nulls, so each lookup must return an object whose Email is
        // null.
        Assert.Equal(new string[3], new[] { QuoteDAL.GetSalesman("none").Email, QuoteDAL.GetContactDetails("none").Email, QuoteDAL.GetContactInformation(0).Email });
        Assert.Equal(3, File.ReadAllLines(log).Length);
    }
}
