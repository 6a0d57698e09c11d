/*
 * Seeds an account, a contact and a quote row, then reads them back through a new context and
 * QuoteDAL.
 */
using System;
using System.Linq;
using ZENTEVEL.DAL;

var db = new ZENTEVELEntities();
db.Database.CreateIfNotExists();
db.Accounts.Add(new Account { Name = "Acme Mills", IsActive = true, CreatedOn = DateTime.Today });
var contact = db.Contacts.Add(new Contact { FirstName = "Ann", Email = "ann@acme.test" });
// Saving first fills contact.ContactID with its generated key, which the raw Quote insert needs.
db.SaveChanges();
db.Database.ExecuteSqlCommand("INSERT INTO Quote (QuoteID, ContactID) VALUES ('Q-1', {0})", contact.ContactID);

// A new context makes the reads below query the database.
db = new ZENTEVELEntities();
var account = db.Accounts.First();
Console.WriteLine($"Account {account.AccountID}: {account.Name}, created {account.CreatedOn:d}");
contact = db.Contacts.First();
Console.WriteLine($"Contact {contact.ContactID}: {contact.FirstName}, {contact.Email}");
Console.WriteLine("Quote Q-1 exists: " + QuoteDAL.CheckIsQuoteIDAlreadyExists("Q-1"));
Console.WriteLine("Quote Q-1 contact: " + QuoteDAL.GetContactDetails("Q-1").Email);
