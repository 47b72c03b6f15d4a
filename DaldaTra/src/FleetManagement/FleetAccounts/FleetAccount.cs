/*
 * Holds one fleet account record as a data contract: FleetAccountID and AccountID strings, a
 * password string, a long CustomerID, a GroupID string, contact and alerts email addresses, expiry
 * and registration dates, an active flag, and UID and TStamp strings. All 13 private fields carry
 * DataMemberAttribute and none of the public properties do, so DataContractSerializer reads and
 * writes the fields under their own names, such as fleetAccountIDField. The two Local properties
 * derive local times from the stored dates on each read and are not serialized.
 */
namespace DaldaTra.FleetManagement.FleetAccounts {
    using System.Runtime.Serialization;
    using System;

    [System.Runtime.Serialization.DataContractAttribute()]
    public class FleetAccount {
        
        /// <summary>
        /// Because the attribute sits on the field, the field name is the serialized member name.
        /// Renaming any of these fields changes the payload, and the renamed field is no longer
        /// filled from payloads that use the old name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string fleetAccountIDField;
        
        /// <summary>
        /// Stored and returned exactly as set; this class applies no transformation or check to it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string passwordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string accountIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private long customerIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string groupIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string emailField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string alertsEmailField;
        
        /// <summary>
        /// ExpiryDate and RegisteredOn are not nullable. An account built with the parameterless
        /// constructor, or read from a payload that lacks them, holds DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private System.DateTime expiryDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private System.DateTime registeredOnField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string registeredByField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private bool activeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string uidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string tStampField;

        public string FleetAccountID {
            get {
                return this.fleetAccountIDField;
            }
            set {
                // Strings are compared by reference, so the guard only skips reassigning the same
                // instance. After the setter runs, the field holds value in every case.
                if ((object.ReferenceEquals(this.fleetAccountIDField, value) != true)) {
                    this.fleetAccountIDField = value;
                }
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.passwordField, value) != true)) {
                    this.passwordField = value;
                }
            }
        }
        
        public string AccountID {
            get {
                return this.accountIDField;
            }
            set {
                if ((object.ReferenceEquals(this.accountIDField, value) != true)) {
                    this.accountIDField = value;
                }
            }
        }
        
        public long CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                // CustomerID and the other value-type setters skip only equal values, so the field
                // ends equal to value either way.
                if ((this.customerIDField.Equals(value) != true)) {
                    this.customerIDField = value;
                }
            }
        }
        
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                if ((object.ReferenceEquals(this.groupIDField, value) != true)) {
                    this.groupIDField = value;
                }
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                if ((object.ReferenceEquals(this.emailField, value) != true)) {
                    this.emailField = value;
                }
            }
        }
        
        public string AlertsEmail {
            get {
                return this.alertsEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.alertsEmailField, value) != true)) {
                    this.alertsEmailField = value;
                }
            }
        }
        
        public System.DateTime ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                if ((this.expiryDateField.Equals(value) != true)) {
                    this.expiryDateField = value;
                }
            }
        }
        
        /// <summary>
        /// Recomputed on each read. ToLocalTime treats a Utc or Unspecified date as UTC and returns
        /// a Local date unchanged. For example, at UTC-05:00 an Unspecified expiry of midnight
        /// reads as 19:00 on the previous day.
        /// </summary>
        public System.DateTime ExpiryDateLocal {
            get {
                return this.expiryDateField.ToLocalTime();
            }
        }
        
        public System.DateTime RegisteredOn {
            get {
                return this.registeredOnField;
            }
            set {
                if ((this.registeredOnField.Equals(value) != true)) {
                    this.registeredOnField = value;
                }
            }
        }
        
        /// <summary>
        /// Follows the same conversion as ExpiryDateLocal, so the stored RegisteredOn must be UTC,
        /// or carry Local kind, for the result to show local time.
        /// </summary>
        public System.DateTime RegisteredOnLocal {
            get {
                return this.registeredOnField.ToLocalTime();
            }
        }
        
        public string RegisteredBy {
            get {
                return this.registeredByField;
            }
            set {
                if ((object.ReferenceEquals(this.registeredByField, value) != true)) {
                    this.registeredByField = value;
                }
            }
        }
        
        /// <summary>
        /// Active is stored independently of ExpiryDate, and nothing here clears it when the expiry
        /// date passes.
        /// </summary>
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                if ((this.activeField.Equals(value) != true)) {
                    this.activeField = value;
                }
            }
        }
        
        public string UID {
            get {
                return this.uidField;
            }
            set {
                if ((object.ReferenceEquals(this.uidField, value) != true)) {
                    this.uidField = value;
                }
            }
        }
        
        public string TStamp {
            get {
                return this.tStampField;
            }
            set {
                if ((object.ReferenceEquals(this.tStampField, value) != true)) {
                    this.tStampField = value;
                }
            }
        }

        /// <summary>
        /// Leaves every string null, CustomerID zero, Active false and both dates at
        /// DateTime.MinValue.
        /// </summary>
        public FleetAccount() {
        }
        
        /// <summary>
        /// Assigns all 13 fields directly in parameter order, bypassing the setters. Nine of the
        /// parameters are strings, so swapping two of them still compiles and stores each value in
        /// the wrong property.
        /// </summary>
        public FleetAccount(string fleetAccountID, string password, string accountID, long customerID, string groupID, string email, string alertsEmail, System.DateTime expiryDate, System.DateTime registeredOn, string registeredBy, bool active, string uid, string tstamp) {
            this.fleetAccountIDField = fleetAccountID;
            this.passwordField = password;
            this.accountIDField = accountID;
            this.customerIDField = customerID;
            this.groupIDField = groupID;
            this.emailField = email;
            this.alertsEmailField = alertsEmail;
            this.expiryDateField = expiryDate;
            this.registeredOnField = registeredOn;
            this.registeredByField = registeredBy;
            this.activeField = active;
            this.uidField = uid;
            this.tStampField = tstamp;
        }
    }
}
