/*
 * Wraps stored procedures for quotes, salesmen and contacts behind static methods. Each method
 * opens a fresh ZENTEVELEntities in a using block, stores it in the thread-static dbContext field,
 * runs one raw SQL call and disposes the context before returning. The single-row lookups log
 * failures and hand back an empty object, and the existence check hands back 0. The list and
 * reassign methods let exceptions reach the caller.
 */
using ZENTEVEL.BE.Models;
using ZENTEVEL.BE.ViewModel;
using ZENTEVEL.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ZENTEVEL.DAL
{
    public class QuoteDAL
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy, and the initializer runs only on the thread
        /// that first touches the class, so other threads start with null. Every method below
        /// assigns a new context before use, which leaves the field pointing at a disposed context
        /// once that method returns.
        /// </summary>
        [ThreadStatic]
        static ZENTEVELEntities dbContext = new ZENTEVELEntities();

        #region "Class Constructor"

        /// <summary>
        /// Replaces the current thread's context. The static methods overwrite it on their next
        /// call, so an instance is not needed to use them.
        /// </summary>
        public QuoteDAL()
        {
            dbContext = new ZENTEVELEntities();
        }

        #endregion

        /// <summary>
        /// Checks if QuoteID already exists
        /// </summary>
        /// <param name="QuoteID">Quote Id in string</param>
        /// <returns>Value returned by the check, 0 on error</returns>
        public static int CheckIsQuoteIDAlreadyExists(string QuoteID)
        {

            int valReturn = 0;
            try
            {
                using (dbContext = new ZENTEVELEntities())
                {
                    SqlParameter @RetVal = new SqlParameter();
                    @RetVal.ParameterName = "@RetVal";
                    @RetVal.SqlDbType = SqlDbType.Int;
                    @RetVal.Direction = ParameterDirection.Output;

                    // The exec assignment captures the procedure's return value into @RetVal, and
                    // the same output parameter is also passed as the procedure's second argument.
                    dbContext.Database.ExecuteSqlCommand(
                        "exec @RetVal =  CheckIsQuoteIDAlreadyExists @QuoteID, @RetVal",
                        new SqlParameter("@QuoteID", SqlDbType.VarChar, 100) { Value = QuoteID }, @RetVal);

                    // A null Value converts to 0, and DBNull makes Convert throw, which the catch
                    // also turns into 0. A result of 0 therefore cannot be told apart from a
                    // failure.
                    valReturn = Convert.ToInt32(@RetVal.Value);
                }
            }
            catch (Exception ex)
            {
                SystemMessaging.WriteToLog("Error in CheckIsQuoteIDAlreadyExists() method of QuoteBLL.cs", ex);
                valReturn = 0;
            }


            return valReturn;
        }


        public static List<QuoteFrom> GetQuoteFrom()
        {

            List<QuoteFrom> lstquoteFrom;
            using (dbContext = new ZENTEVELEntities())
            {
                // ToList() materialises the rows inside the using block; a lazy query enumerated
                // after the context is disposed would throw.
                lstquoteFrom = dbContext.Database.SqlQuery<QuoteFrom>(
                    "GetQuoteFrom").ToList();


            }
            return lstquoteFrom;
        }

        public static List<Salesman> GetSalesman()
        {
            List<Salesman> lstSalesman;
            using (dbContext = new ZENTEVELEntities())
            {
                lstSalesman = dbContext.Database.SqlQuery<Salesman>(
                    "GetSalesmanList").ToList();
            }
            return lstSalesman;
        }

        public static void ReassignQuote(string quoteId, Guid userId)
        {
            using (dbContext = new ZENTEVELEntities())
            {
                // The affected-row count returned by ExecuteSqlCommand is discarded, and any SQL
                // error propagates to the caller.
                dbContext.Database.ExecuteSqlCommand("exec ReassignQuote @QuoteID, @UserId",
                        new SqlParameter("@QuoteID", SqlDbType.VarChar, 100) { Value = quoteId },
                        new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });
            }
        }

        /// <summary>
        /// Method to GetSalesMan on basis of quote ID
        /// </summary>
        /// <param name="quoteId"></param>
        /// <returns></returns>
        public static Salesman GetSalesman(String quoteId)
        {
            Salesman _salesMan = new Salesman();
            try
            {
                using (dbContext = new ZENTEVELEntities())
                {
                    // Single() throws when the procedure returns zero rows or more than one, and
                    // the catch then leaves the default new Salesman in place. An empty object
                    // therefore means either no unique match or an error.
                    _salesMan = dbContext.Database.SqlQuery<Salesman>("dbo.GetSalesmanDetailsByQuoteID @QuoteID",
                 new SqlParameter("@QuoteID", SqlDbType.VarChar, 100) { Value = quoteId }).Single();
                }
            }
            catch (Exception error)
            {
                SystemMessaging.WriteToLog("Error in GetSalesman() method of QuoteDAL.cs file.", error);
            }
            return _salesMan;
        }


        /// <summary>
        /// Method to GetContactDetails information on basis of quote ID
        /// </summary>
        /// <param name="quoteId"></param>
        /// <returns></returns>
        public static ZENTEVEL.BE.Models.Contact GetContactDetails(String quoteId)
        {
            ZENTEVEL.BE.Models.Contact _contactInformation = new ZENTEVEL.BE.Models.Contact();
            try
            {
                using (dbContext = new ZENTEVELEntities())
                {
                    // Follows the same pattern as GetSalesman: no row, several rows or an error
                    // all yield an empty Contact after logging.
                    _contactInformation = dbContext.Database.SqlQuery<ZENTEVEL.BE.Models.Contact>("GetContactDetailsByQuoteID @QuoteID",
                 new SqlParameter("@QuoteID", SqlDbType.VarChar, 100) { Value = quoteId }).Single();
                }
            }
            catch (Exception error)
            {
                SystemMessaging.WriteToLog("Error in GetContactDetails() method of QuoteDAL.cs file.", error);
            }
            return _contactInformation;
        }


        /// <summary>
        /// Method to GetContact Information on basis of contactId
        /// </summary>
        /// <param name="contactID"></param>
        /// <returns></returns>
        public static ZENTEVEL.BE.Models.Contact GetContactInformation(int contactID)
        {

            ZENTEVEL.BE.Models.Contact _contactInformation = new ZENTEVEL.BE.Models.Contact();
            try
            {
                using (dbContext = new ZENTEVELEntities())
                {
                    // The int id is sent as SqlDbType.Int. Zero or several matching rows make
                    // Single() throw, and the method then returns an empty Contact.
                    _contactInformation = dbContext.Database.SqlQuery<ZENTEVEL.BE.Models.Contact>("[dbo].GetContactInformation @ContactID",
                 new SqlParameter("@ContactID", SqlDbType.Int) { Value = contactID }).Single();
                }
            }
            catch (Exception error)
            {
                SystemMessaging.WriteToLog("Error in GetContactInformation() method of QuoteDAL.cs file.", error);
            }
            return _contactInformation;
        }
    }

}
