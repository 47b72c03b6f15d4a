/*
 * Adds three report logos, read from PNG files, to the inherited DaldaTra customer record so that
 * a report bound to it can draw them. Both constructors call LoadImages as their last step. The
 * full constructor fills the inherited fields one by one after the base class's parameterless
 * constructor has run. The logo fields carry no DataMember attribute, so they are left out of the
 * data contract. A DataContractSerializer does not run constructors, so an instance it creates has
 * null logos.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace ValteTra.Reports.DataObjects
{
    [DataContract]
    public class Customer : DaldaTra.CustomersManagement.Customers.Customer
    {
        /// <summary>
        /// Holds the whole contents of rpt_header.png, or null if LoadImages could not find or open
        /// the file.
        /// </summary>
        private byte[] m_ReportHeaderLogo;
        private byte[] m_PageHeaderLogo;
        private byte[] m_PageFooterLogo;
        /// <summary>
        /// These getters only expose arrays that LoadImages has already filled; reading a property
        /// never touches the disk.
        /// </summary>
        public byte[] ReportHeaderLogo { get { return m_ReportHeaderLogo; } }
        public byte[] PageHeaderLogo { get { return m_PageHeaderLogo; } }
        public byte[] PageFooterLogo { get { return m_PageFooterLogo; } }
        
        /// <summary>
        /// Loads each logo in its own try block, so a missing or failing file leaves only that logo
        /// unset and the rest still load. Every exception is swallowed, including one from a file
        /// over Int32.MaxValue bytes, and none reaches the constructor.
        /// </summary>
        private void LoadImages()
        {
            try
            {
                // The relative name is resolved against the process's current working directory,
                // not the assembly folder. If the file is absent, the field stays null.
                if (File.Exists("rpt_header.png"))
                {
                    FileStream fs = new FileStream("rpt_header.png", FileMode.Open, FileAccess.Read);
                    // The buffer is sized to the stream's length, so a 2048-byte file gives a
                    // 2048-byte array. If the later read throws, this array stays assigned.
                    m_ReportHeaderLogo = new byte[fs.Length];
                    fs.Read(m_ReportHeaderLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }

            // This block is separate from the first, so a failure on the report header does not
            // stop the page header from loading.
            try
            {
                if (File.Exists("rpt_pg_header.png"))
                {
                    FileStream fs = new FileStream("rpt_pg_header.png", FileMode.Open, FileAccess.Read);
                    m_PageHeaderLogo = new byte[fs.Length];
                    fs.Read(m_PageHeaderLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }

            try
            {
                if (File.Exists("rpt_pg_footer.png"))
                {
                    FileStream fs = new FileStream("rpt_pg_footer.png", FileMode.Open, FileAccess.Read);
                    m_PageFooterLogo = new byte[fs.Length];
                    fs.Read(m_PageFooterLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves the inherited fields as the base constructor set them and only loads the logos.
        /// </summary>
        public Customer() { LoadImages(); }
        /// <summary>
        /// The parameters are positional and many of them are adjacent strings, so a swapped
        /// argument still compiles. Note that cityID comes before countryID, and companycountry
        /// comes before companycityid.
        /// </summary>
        public Customer(
            long customerid,
            string branchID,
            string accountID,
            string nic,
            string firstname,
            string lastname,
            string sex,
            string fathername,
            DateTime dob,
            string cityID, 
            string countryID,
            string address,
            string contact1,
            string contact2,
            string cellno,
            string email,
            bool iscorporate,
            string companyname,
            string businesstypeid,
            string companyaddress,
            string companycountry,
            string companycityid,
            string companycontact1,
            string companycontact2,
            string companyemail,
            string designationid,
            string departmentid,
            string salespersonid,
            string salesnote,
            string comments,
            Guid uniqueidentifier,
            string tstamp)
        {
            // These are inherited fields that the base class can reach. They are written directly,
            // not passed to a base constructor.
            m_CustomerID = customerid;
            m_BranchID = branchID;
            m_AccountID = accountID;
            m_NIC = nic;
            m_FirstName = firstname;
            m_LastName = lastname;
            m_Sex = sex;
            m_FatherName = fathername;
            m_DOB = dob;
            m_CountryID = countryID;
            m_CityID = cityID;
            m_Address = address;
            m_ContactNo1 = contact1;
            m_ContactNo2 = contact2;
            m_CellNo = cellno;
            m_Email = email;
            m_IsCorporate = iscorporate;
            m_CompanyName = companyname;
            m_BusinessTypeID = businesstypeid;
            m_CompanyAddress = companyaddress;
            m_CompanyCountryID = companycountry;
            m_CompanyCityID = companycityid;
            m_CompanyContact1 = companycontact1;
            m_CompanyContact2 = companycontact2;
            m_CompanyEmail = companyemail;
            m_DesignationID = designationid;
            m_DepartmentID = departmentid;
            m_SalesPersonalID = salespersonid;
            m_SalesNote = salesnote;
            m_Comments = comments;
            // The Guid argument is stored as it is in the inherited unique-id field.
            m_UID = uniqueidentifier;
            m_TStamp = tstamp;

            // LoadImages sets only the logo fields, so it does not depend on the assignments
            // above.
            LoadImages();
        }
    }
}
