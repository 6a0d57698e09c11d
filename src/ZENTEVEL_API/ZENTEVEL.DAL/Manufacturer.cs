/*
 * Holds one manufacturer row, exposed through ZENTEVELEntities.Manufacturers, with separate active
 * and deleted flags.
 */
namespace ZENTEVEL.DAL
{
    public partial class Manufacturer
    {
        public int ManufacturerID { get; set; }
        public string ManufacturerName { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
