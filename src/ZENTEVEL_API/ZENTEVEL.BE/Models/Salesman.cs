/*
 * Plain data holder for a user keyed by a Guid ID, with name, email and phone.
 */
using System;

namespace ZENTEVEL.BE.Models
{
    public class Salesman
    {
        public Guid UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNo { get; set; }
    }
}
