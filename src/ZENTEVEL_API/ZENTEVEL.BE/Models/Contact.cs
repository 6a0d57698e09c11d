/*
 * Plain data holder for a contact's ID, name, email, phone, city and state, with no behavior.
 */
namespace ZENTEVEL.BE.Models
{
    public class Contact
    {
        public int ContactID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
        public string State { get; set; }
    }
}
