/*
 * Maps one customer row for Entity Framework. The attributes set column names, SQL types, lengths
 * and required fields. Two navigation collections link the customer to its vehicles and web
 * accounts, and each pairs through InverseProperty with a Customer property on the other type.
 * Vehicle.CustomerId is the foreign key behind Vehicles. Personal fields sit beside a separate
 * block of company fields, CompanyName through CompanyEmail, on the same row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class Customer
    {
        /// <summary>
        /// Both collections start as empty sets, so a new customer can take vehicles or accounts
        /// through Add before any are loaded. Since Equals is not overridden, the HashSet ignores a
        /// second Add of the same instance.
        /// </summary>
        public Customer()
        {
            Vehicles = new HashSet<Vehicle>();
            WebAccounts = new HashSet<WebAccount>();
        }

        /// <summary>
        /// CustomerId is the key and is the value that Vehicle.CustomerId refers to.
        /// </summary>
        [Key]
        [Column("CustomerID")]
        public long CustomerId { get; set; }
        [Required]
        [Column("BranchID")]
        [StringLength(30)]
        public string BranchId { get; set; }
        [Column("AccountID")]
        [StringLength(50)]
        public string AccountId { get; set; }
        [Column("NIC")]
        [StringLength(25)]
        public string Nic { get; set; }
        [Required]
        [StringLength(20)]
        public string FirstName { get; set; }
        [Required]
        [StringLength(20)]
        public string LastName { get; set; }
        [StringLength(1)]
        public string Sex { get; set; }
        [StringLength(50)]
        public string FatherName { get; set; }
        [Column("DOB", TypeName = "datetime")]
        public DateTime? Dob { get; set; }
        [Column("CountryID")]
        [StringLength(4)]
        public string CountryId { get; set; }
        [Column("CityID")]
        [StringLength(50)]
        public string CityId { get; set; }
        [StringLength(255)]
        public string Address { get; set; }
        [StringLength(15)]
        public string ContactNo1 { get; set; }
        [StringLength(15)]
        public string ContactNo2 { get; set; }
        [StringLength(15)]
        public string CellNo { get; set; }
        [StringLength(255)]
        public string Email { get; set; }
        /// <summary>
        /// A nullable bool gives three states: true, false or not recorded.
        /// </summary>
        public bool? IsCorporate { get; set; }
        [StringLength(50)]
        public string CompanyName { get; set; }
        [Column("BusinessTypeID")]
        [StringLength(20)]
        public string BusinessTypeId { get; set; }
        [StringLength(255)]
        public string CompanyAddress { get; set; }
        [Column("CompanyCountryID")]
        [StringLength(4)]
        public string CompanyCountryId { get; set; }
        [Column("CompanyCityID")]
        [StringLength(30)]
        public string CompanyCityId { get; set; }
        [StringLength(15)]
        public string CompanyContact1 { get; set; }
        [StringLength(15)]
        public string CompanyContact2 { get; set; }
        [StringLength(255)]
        public string CompanyEmail { get; set; }
        [Column("DesignationID")]
        [StringLength(20)]
        public string DesignationId { get; set; }
        [Column("DepartmentID")]
        [StringLength(25)]
        public string DepartmentId { get; set; }
        [Column("SalesPersonalID")]
        [StringLength(20)]
        public string SalesPersonalId { get; set; }
        /// <summary>
        /// SalesNote and Comments map to ntext and carry no StringLength, so neither has a length
        /// limit here.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string SalesNote { get; set; }
        [Column(TypeName = "ntext")]
        public string Comments { get; set; }
        /// <summary>
        /// RegisteredOn is a non-nullable DateTime, so it must be set before saving. Left unset it
        /// holds DateTime.MinValue (year 1), which is earlier than a SQL Server datetime column
        /// accepts (from 1753).
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime RegisteredOn { get; set; }
        [Required]
        [StringLength(32)]
        public string RegisteredBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? ModifiedOn { get; set; }
        [StringLength(32)]
        public string ModifiedBy { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        /// <summary>
        /// Tstamp must be non-null to pass the Required check.
        /// </summary>
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        /// <summary>
        /// This is the inverse of Vehicle.Customer. Entity Framework fills it when vehicles are
        /// loaded with their customer or included from here.
        /// </summary>
        [InverseProperty("Customer")]
        public virtual ICollection<Vehicle> Vehicles { get; set; }
        [InverseProperty("Customer")]
        public virtual ICollection<WebAccount> WebAccounts { get; set; }
    }
}
