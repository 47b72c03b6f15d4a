namespace DaldaTra.CustomersManagement.Customers {
    
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class CustomerListItem {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string customerID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string branchID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string accountID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string nic;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string firstName;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string lastName;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string sex;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string fatherName;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private System.DateTime dob;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string cityID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string address;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string contactNo1;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string contactNo2;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string cellNo;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string email;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private bool isCorporate;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private string tStamp;
        
        public string CustomerID {
            get {
                return this.customerID;
            }
            set {
                this.customerID = value;
            }
        }
        
        public string BranchID {
            get {
                return this.branchID;
            }
            set {
                this.branchID = value;
            }
        }
        
        public string AccountID {
            get {
                return this.accountID;
            }
            set {
                this.accountID = value;
            }
        }
        
        public string NIC {
            get {
                return this.nic;
            }
            set {
                this.nic = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstName;
            }
            set {
                this.firstName = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastName;
            }
            set {
                this.lastName = value;
            }
        }
        
        public string Sex {
            get {
                return this.sex;
            }
            set {
                this.sex = value;
            }
        }
        
        public string FatherName {
            get {
                return this.fatherName;
            }
            set {
                this.fatherName = value;
            }
        }
        
        public System.DateTime DOB {
            get {
                return this.dob;
            }
            set {
                this.dob = value;
            }
        }
        
        public string CityID {
            get {
                return this.cityID;
            }
            set {
                this.cityID = value;
            }
        }
        
        public string Address {
            get {
                return this.address;
            }
            set {
                this.address = value;
            }
        }
        
        public string ContactNo1 {
            get {
                return this.contactNo1;
            }
            set {
                this.contactNo1 = value;
            }
        }
        
        public string ContactNo2 {
            get {
                return this.contactNo2;
            }
            set {
                this.contactNo2 = value;
            }
        }
        
        public string CellNo {
            get {
                return this.cellNo;
            }
            set {
                this.cellNo = value;
            }
        }
        
        public string Email {
            get {
                return this.email;
            }
            set {
                this.email = value;
            }
        }
        
        public bool IsCorporate {
            get {
                return this.isCorporate;
            }
            set {
                this.isCorporate = value;
            }
        }
        
        public string TStamp {
            get {
                return this.tStamp;
            }
            set {
                this.tStamp = value;
            }
        }
        
        public CustomerListItem(string customerid, string branchID, string accountID, string nic, string firstname, string lastname, string sex, string fathername, System.DateTime dob, string cityID, string address, string contact1, string contact2, string cellno, string email, bool iscorporate, string tstamp) {
            this.customerID = customerid;
            this.branchID = branchID;
            this.accountID = accountID;
            this.nic = nic;
            this.firstName = firstname;
            this.lastName = lastname;
            this.sex = sex;
            this.fatherName = fathername;
            this.dob = dob;
            this.cityID = cityID;
            this.address = address;
            this.contactNo1 = contact1;
            this.contactNo2 = contact2;
            this.cellNo = cellno;
            this.email = email;
            this.isCorporate = iscorporate;
            this.tStamp = tstamp;
        }
    }
}
