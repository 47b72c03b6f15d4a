/*
 * Holds one event record as a data contract: a Guid UID, an optional RefEventUID, a start time and
 * an optional stop time, a moving-target flag with an optional TargetVehicleID and RegNo, latitude
 * and longitude strings with a RadialArea, address parts, title, opening note, type, source,
 * status and audit fields. DataContractSerializer reads and writes only members marked DataMember.
 * Here that is every settable public property except EventStartTime, plus the private start-time
 * field. Values come in through the 25-argument constructor, which writes the fields directly, or
 * through the property setters. Nothing checks or cross-checks them, and EventStartTimeLocal is
 * the only member that derives a value.
 */
namespace DaldaTra.EventManagement {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// With DataContractAttribute, DataContractSerializer skips every member that lacks
    /// DataMemberAttribute, whatever its visibility. It also builds instances without running
    /// either constructor, so any field missing from a payload keeps its default value after
    /// reading.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Event {
        
        /// <summary>
        /// Each private field backs one property. Except for eventStartTimeField, the fields are
        /// serialized through their properties, under the property names.
        /// </summary>
        private System.Guid uidField;
        
        /// <summary>
        /// Nullable, so an event can have no RefEventUID. Nothing here checks that a set value
        /// differs from UID.
        /// </summary>
        private System.Nullable<System.Guid> refEventUIDField;
        
        /// <summary>
        /// This private field, not the EventStartTime property, is the data member. The start time
        /// is therefore written and read under the name eventStartTimeField rather than
        /// EventStartTime, and renaming the field changes that name in every payload.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private System.DateTime eventStartTimeField;
        
        /// <summary>
        /// No code here ties IsMovingTarget to TargetVehicleID, RegNo or the coordinates. Each is
        /// stored as given, so this class never checks whether they fit together.
        /// </summary>
        private bool isMovingTargetField;
        
        private System.Nullable<long> targetVehicleIDField;
        
        private string regNoField;
        
        /// <summary>
        /// Latitude and Longitude are kept as text exactly as set. This class never parses them or
        /// checks their range.
        /// </summary>
        private string latitudeField;
        
        private string longitudeField;
        
        private int radialAreaField;
        
        private string locationField;
        
        private string roadField;
        
        private string areaField;
        
        private string cityField;
        
        private string stateField;
        
        private string countryField;
        
        private string titleField;
        
        private string openingNoteField;
        
        private string eventTypeIDField;
        
        private string eventSourceIDField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> eventStopTimeField;
        
        private string createdByField;
        
        private string modifiedByField;
        
        private System.Nullable<System.DateTime> modifiedTimeField;
        
        /// <summary>
        /// TStamp is stored as an opaque string; nothing here parses or compares it.
        /// </summary>
        private string tStampField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.uidField;
            }
            // The Equals guard only skips storing a value equal to the current one. The setter
            // does nothing else, so in both branches the field ends up equal to value, and the
            // guard has no effect a caller can observe.
            set {
                if ((this.uidField.Equals(value) != true)) {
                    this.uidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RefEventUID {
            get {
                return this.refEventUIDField;
            }
            set {
                // Nullable<Guid>.Equals treats two values without a Guid as equal. Setting null
                // over null is therefore a no-op, while setting a Guid over null, or null over a
                // Guid, stores the new value.
                if ((this.refEventUIDField.Equals(value) != true)) {
                    this.refEventUIDField = value;
                }
            }
        }
        
        /// <summary>
        /// This property has no DataMemberAttribute. The attributed backing field carries the value
        /// through serialization, and this property is plain in-memory access to it.
        /// </summary>
        public System.DateTime EventStartTime {
            get {
                return this.eventStartTimeField;
            }
            set {
                if ((this.eventStartTimeField.Equals(value) != true)) {
                    this.eventStartTimeField = value;
                }
            }
        }
        
        /// <summary>
        /// Computed on each read and never serialized. DateTime.ToLocalTime returns a Local-kind
        /// value unchanged and treats Utc and Unspecified values as UTC. For example, an
        /// Unspecified 10:00 read on a machine at UTC+02:00 gives 12:00 Local. The stored start
        /// time must therefore be UTC, or carry Local kind, for this result to show local clock
        /// time.
        /// </summary>
        public System.DateTime EventStartTimeLocal {
            get {
                return this.eventStartTimeField.ToLocalTime();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMovingTarget {
            get {
                return this.isMovingTargetField;
            }
            set {
                if ((this.isMovingTargetField.Equals(value) != true)) {
                    this.isMovingTargetField = value;
                }
            }
        }
        
        /// <summary>
        /// Null means no vehicle ID is set. A value is stored whatever IsMovingTarget holds.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TargetVehicleID {
            get {
                return this.targetVehicleIDField;
            }
            set {
                if ((this.targetVehicleIDField.Equals(value) != true)) {
                    this.targetVehicleIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegNo {
            get {
                return this.regNoField;
            }
            set {
                // Strings are compared by reference, so an equal string held in a different
                // instance is still assigned. Either way, the field ends up holding value,
                // including null.
                if ((object.ReferenceEquals(this.regNoField, value) != true)) {
                    this.regNoField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.latitudeField, value) != true)) {
                    this.latitudeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.longitudeField, value) != true)) {
                    this.longitudeField = value;
                }
            }
        }
        
        /// <summary>
        /// RadialArea is a plain int with no range check, so zero and negative values are stored as
        /// given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RadialArea {
            get {
                return this.radialAreaField;
            }
            set {
                if ((this.radialAreaField.Equals(value) != true)) {
                    this.radialAreaField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                if ((object.ReferenceEquals(this.locationField, value) != true)) {
                    this.locationField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Road {
            get {
                return this.roadField;
            }
            set {
                if ((object.ReferenceEquals(this.roadField, value) != true)) {
                    this.roadField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Area {
            get {
                return this.areaField;
            }
            set {
                if ((object.ReferenceEquals(this.areaField, value) != true)) {
                    this.areaField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.cityField;
            }
            set {
                if ((object.ReferenceEquals(this.cityField, value) != true)) {
                    this.cityField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.stateField;
            }
            set {
                if ((object.ReferenceEquals(this.stateField, value) != true)) {
                    this.stateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                if ((object.ReferenceEquals(this.countryField, value) != true)) {
                    this.countryField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                if ((object.ReferenceEquals(this.titleField, value) != true)) {
                    this.titleField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpeningNote {
            get {
                return this.openingNoteField;
            }
            set {
                if ((object.ReferenceEquals(this.openingNoteField, value) != true)) {
                    this.openingNoteField = value;
                }
            }
        }
        
        /// <summary>
        /// EventTypeID, EventSourceID and Status are free-form strings, and no set of allowed
        /// values is enforced here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventTypeID {
            get {
                return this.eventTypeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.eventTypeIDField, value) != true)) {
                    this.eventTypeIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventSourceID {
            get {
                return this.eventSourceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.eventSourceIDField, value) != true)) {
                    this.eventSourceIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                if ((object.ReferenceEquals(this.statusField, value) != true)) {
                    this.statusField = value;
                }
            }
        }
        
        /// <summary>
        /// Null leaves the stop time unset. Nothing here requires it to fall after EventStartTime,
        /// and unlike the start time it has no local-time companion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EventStopTime {
            get {
                return this.eventStopTimeField;
            }
            set {
                if ((this.eventStopTimeField.Equals(value) != true)) {
                    this.eventStopTimeField = value;
                }
            }
        }
        
        /// <summary>
        /// CreatedBy, ModifiedBy, ModifiedTime and TStamp are stored as given. No setter updates
        /// ModifiedBy or ModifiedTime when another property changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                if ((object.ReferenceEquals(this.createdByField, value) != true)) {
                    this.createdByField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifiedBy {
            get {
                return this.modifiedByField;
            }
            set {
                if ((object.ReferenceEquals(this.modifiedByField, value) != true)) {
                    this.modifiedByField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ModifiedTime {
            get {
                return this.modifiedTimeField;
            }
            set {
                if ((this.modifiedTimeField.Equals(value) != true)) {
                    this.modifiedTimeField = value;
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
        /// Leaves every field at its default: strings and nullable fields null, IsMovingTarget
        /// false, RadialArea zero, and UID and EventStartTime at their default Guid and DateTime
        /// values.
        /// </summary>
        public Event() {
        }
        
        /// <summary>
        /// Assigns all 25 fields directly, bypassing the setters. Many parameters are strings in
        /// fixed positions, so passing eventtype and eventsource in swapped places still compiles
        /// and stores each value in the other's property.
        /// </summary>
        public Event(System.Guid uid, System.Nullable<System.Guid> refuid, System.DateTime eventstarttime, bool ismovingTarget, System.Nullable<long> targetVehicleId, string regno, string latitude, string longitude, int radialArea, string location, string road, string area, string city, string state, string country, string title, string openingnote, string eventtype, string eventsource, string status, System.Nullable<System.DateTime> eventstoptime, string createdBy, string modifiedBy, System.Nullable<System.DateTime> modifiedTime, string tstamp) {
            this.uidField = uid;
            this.refEventUIDField = refuid;
            // eventstarttime is stored as passed, keeping its DateTimeKind, which decides how
            // EventStartTimeLocal converts it.
            this.eventStartTimeField = eventstarttime;
            this.isMovingTargetField = ismovingTarget;
            this.targetVehicleIDField = targetVehicleId;
            this.regNoField = regno;
            this.latitudeField = latitude;
            this.longitudeField = longitude;
            this.radialAreaField = radialArea;
            this.locationField = location;
            this.roadField = road;
            this.areaField = area;
            this.cityField = city;
            this.stateField = state;
            this.countryField = country;
            this.titleField = title;
            this.openingNoteField = openingnote;
            this.eventTypeIDField = eventtype;
            this.eventSourceIDField = eventsource;
            this.statusField = status;
            this.eventStopTimeField = eventstoptime;
            this.createdByField = createdBy;
            this.modifiedByField = modifiedBy;
            this.modifiedTimeField = modifiedTime;
            this.tStampField = tstamp;
        }
    }
}
