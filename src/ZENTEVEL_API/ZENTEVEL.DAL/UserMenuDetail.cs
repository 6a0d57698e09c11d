/*
 * Pairs a user Guid with a menu number in one row, exposed through
 * ZENTEVELEntities.UserMenuDetails.
 */
using System;

namespace ZENTEVEL.DAL
{
    public partial class UserMenuDetail
    {
        public int ID { get; set; }
        public System.Guid UserID { get; set; }
        public int MenuID { get; set; }
    }
}
