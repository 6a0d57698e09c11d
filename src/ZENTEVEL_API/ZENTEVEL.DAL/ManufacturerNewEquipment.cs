/*
 * Holds one equipment row that carries a ManufacturerID, exposed through
 * ZENTEVELEntities.ManufacturerNewEquipments.
 */
using System;

namespace ZENTEVEL.DAL
{
    public partial class ManufacturerNewEquipment
    {
        public int ManufacturerNewEquipmentID { get; set; }
        public int ManufacturerID { get; set; }
        public string Model { get; set; }
        public string SerialNo { get; set; }
        /// <summary>
        /// Price is a required decimal, so it is 0 on a new object, while the timestamps below stay
        /// null until set.
        /// </summary>
        public decimal Price { get; set; }
        public string Material { get; set; }
        public string Notes { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    }
}
