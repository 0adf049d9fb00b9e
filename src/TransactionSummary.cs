/*
 * Entity for the TransactionSummaries table that ExtendZalroLioContext exposes, one property per
 * column. Nullable value types give nullable columns and non-nullable ones give NOT NULL columns.
 * A MaxLength on a string sets its column size, and strings without one become nvarchar(max), as
 * the migration tests show.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace GALREVAN.ZalroLio.ExtendBusiness
{
    /// <summary>
    /// One row of the TransactionSummaries table, as update_entity_TransactionSummary leaves it.
    /// </summary>
    public class TransactionSummary
    {
        public Guid id { get; set; }
        /// <summary>
        /// Not nullable, so the up script adds this column as NOT NULL with a default, which fills
        /// rows already in the table.
        /// </summary>
        public Guid ApplicationId { get; set; }
        public string DIACHI { get; set; }
        public decimal? GIAMTRU { get; set; }
        public string HINHTHUC { get; set; }
        public string LES { get; set; }
        [MaxLength(50)]
        public string MAHS { get; set; }
        [MaxLength(50)]
        public string MAKH { get; set; }
        public string MAKT { get; set; }
        public string MANHOM { get; set; }
        public string MATB_SD { get; set; }
        public int NHOM { get; set; }
        public int NHOMTH { get; set; }
        public int? PERIOD { get; set; }
        /// <summary>
        /// Holds the column that the up migration renames from TongCuocGoi.
        /// </summary>
        public int? SOCUOC { get; set; }
        /// <summary>
        /// The limit of 50 makes this column nvarchar(50), narrowed from nvarchar(max) after the
        /// rename from SoTB.
        /// </summary>
        [MaxLength(50)]
        public string SOTB { get; set; }
        public string TENCS { get; set; }
        [MaxLength(100)]
        public string TENKH { get; set; }
        [MaxLength(100)]
        public string TENNHOM { get; set; }
        public string TENTB { get; set; }
        public DateTime? THANG { get; set; }
        [MaxLength(50)]
        public decimal? THANHTIEN { get; set; }
        public decimal? THANHTIENVND { get; set; }
        public decimal? TYGIA { get; set; }
        public string TransactionDetailIdsJson { get; set; }
        public decimal? VAT { get; set; }
    }
}
