/*
 * Holds one fleet group record: a long FleetGroupID, a FleetAccountID string, a name, a
 * description, and UID and TStamp strings. DataMemberAttribute sits on the properties rather than
 * the fields, so the serialized member names are the property names, and renaming a property
 * changes the payload.
 */
namespace DaldaTra.FleetManagement.FleetGroups {
    using System.Runtime.Serialization;

    /// <summary>
    /// FleetAccountID carries no DataMemberAttribute, so DataContractSerializer neither writes nor
    /// reads it, and received instances keep its default value. The other properties are data members.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class FleetGroup {
        
        /// <summary>
        /// Each field backs one property. The constructor writes the fields directly without going
        /// through the setters.
        /// </summary>
        private long fleetGroupIDField;
        
        private string fleetAccountIDField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string uidField;
        
        private string tStampField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FleetGroupID {
            get {
                return this.fleetGroupIDField;
            }
            set {
                // The Equals guard only skips storing an equal value, so the field always ends
                // equal to value.
                if ((this.fleetGroupIDField.Equals(value) != true)) {
                    this.fleetGroupIDField = value;
                }
            }
        }
        
        public string FleetAccountID {
            get {
                return this.fleetAccountIDField;
            }
            set {
                // Strings are compared by reference, so an equal string held in a different
                // instance is still assigned, and null is stored like any other value.
                if ((object.ReferenceEquals(this.fleetAccountIDField, value) != true)) {
                    this.fleetAccountIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Leaves FleetGroupID at zero and every string null. A deserialized instance holds these
        /// same defaults for any member its payload lacks.
        /// </summary>
        public FleetGroup() {
        }
        
        /// <summary>
        /// Assigns all six fields in parameter order, bypassing the setters. Five of the parameters
        /// are strings, so swapping two of them still compiles and stores each value in the wrong
        /// property.
        /// </summary>
        public FleetGroup(long fleetGroupID, string fleetAccountID, string name, string description, string uid, string tstamp) {
            this.fleetGroupIDField = fleetGroupID;
            this.fleetAccountIDField = fleetAccountID;
            this.nameField = name;
            this.descriptionField = description;
            this.uidField = uid;
            this.tStampField = tstamp;
        }
    }
}
