/*
 * Holds one timestamped position-and-status record in a form a data-contract serializer can read
 * and write. The record covers an identifier, two timestamps, position, motion readings, twelve
 * boolean alarm flags, four DINP and four DOUT flags each with a tag string, four AINP groups of
 * tag, float value and unit, and three trailing strings. Every piece of state lives in a protected
 * field marked as a data member, and the public read-write properties pass values in and out of
 * those fields unchanged. A record is filled either through the setters after the empty
 * constructor or all at once through the positional constructor. A few read-only properties derive
 * values on each read, and since they are not data members they never appear in serialized output.
 */
using System.Runtime.CompilerServices;

namespace DaldaTra.HistoryManagement
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Only members marked [DataMember] take part in the contract, and here every one of them is a
    /// field. No member sets Name or Order, so each is written under its field name with the m_
    /// prefix, and the data-contract serializer orders them alphabetically rather than in
    /// declaration order. Renaming a field changes its serialized name, and data that uses the old
    /// name will no longer fill it. The data-contract serializer does not run a constructor when it
    /// deserializes, so a member absent from the input keeps its type default: null, false, zero or
    /// the default DateTime.
    /// </summary>
    [DataContract]
    public class History
    {
        /// <summary>
        /// Nothing in this class generates or checks this value. The empty constructor leaves it at
        /// its default, and the full constructor stores whatever Guid the caller passes, so any
        /// uniqueness has to come from the caller.
        /// </summary>
        [DataMember]
        protected Guid m_UID;

        /// <summary>
        /// Both timestamps keep whatever DateTimeKind they arrive with, because nothing here
        /// converts or checks it. The Local-suffixed properties below still treat any value whose
        /// Kind is not Local as UTC.
        /// </summary>
        [DataMember]
        protected DateTime m_HistoryTime;

        [DataMember]
        protected DateTime m_GPSTime;

        [DataMember]
        protected string m_GroupID;

        /// <summary>
        /// The id is a long, while the group id on the field above is a string. Callers that match
        /// records on both need to compare them as different types.
        /// </summary>
        [DataMember]
        protected long m_VehicleID;

        [DataMember]
        protected string m_RegNo;

        /// <summary>
        /// Position is stored as float. Near 77 degrees the gap between adjacent float values is
        /// about 0.0000076, so digits past roughly the fifth decimal carry no real information,
        /// even though formatted output may show more.
        /// </summary>
        [DataMember]
        protected float m_Latitude;

        /// <summary>
        /// The hemisphere strings are stored separately from the signed numbers. No code in this
        /// class reconciles the two.
        /// </summary>
        [DataMember]
        protected string m_NS;

        [DataMember]
        protected float m_Longitude;

        [DataMember]
        protected string m_EW;

        [DataMember]
        protected string m_Location;

        [DataMember]
        protected string m_Status;

        /// <summary>
        /// Speed, direction, odometer and height are plain floats with no range check. For example,
        /// a direction of 370 or -10 is kept as given and is not wrapped.
        /// </summary>
        [DataMember]
        protected float m_Speed;

        [DataMember]
        protected float m_Direction;

        [DataMember]
        protected float m_Odometer;

        [DataMember]
        protected float m_Height;

        /// <summary>
        /// All twelve alarm booleans default to false. A record built with the empty constructor
        /// therefore reports no alarm until a setter or the full constructor turns one on.
        /// </summary>
        [DataMember]
        protected bool m_Geofence;

        [DataMember]
        protected bool m_ArmDoorOpened;

        [DataMember]
        protected bool m_ArmIgnitioned;

        [DataMember]
        protected bool m_LowBattery;

        [DataMember]
        protected bool m_PowerRemoved;

        [DataMember]
        protected bool m_OverSpeed;

        [DataMember]
        protected bool m_Idle;

        [DataMember]
        protected bool m_SOS;

        [DataMember]
        protected bool m_Jammer;

        [DataMember]
        protected bool m_SimChanged;

        [DataMember]
        protected bool m_UnauthorizedSMS;

        [DataMember]
        protected bool m_Towing;

        /// <summary>
        /// Each DINP and DOUT flag is paired with its own tag string. Nothing ties a tag's text to
        /// the state of its flag, so the two must be set together by the caller.
        /// </summary>
        [DataMember]
        protected bool m_DINP1;

        [DataMember]
        protected string m_DINP1Tag;

        [DataMember]
        protected bool m_DINP2;

        [DataMember]
        protected string m_DINP2Tag;

        [DataMember]
        protected bool m_DINP3;

        [DataMember]
        protected string m_DINP3Tag;

        [DataMember]
        protected bool m_DINP4;

        [DataMember]
        protected string m_DINP4Tag;

        [DataMember]
        protected bool m_DOUT1;

        [DataMember]
        protected string m_DOUT1Tag;

        [DataMember]
        protected bool m_DOUT2;

        [DataMember]
        protected string m_DOUT2Tag;

        [DataMember]
        protected bool m_DOUT3;

        [DataMember]
        protected string m_DOUT3Tag;

        [DataMember]
        protected bool m_DOUT4;

        [DataMember]
        protected string m_DOUT4Tag;

        /// <summary>
        /// Each AINP slot is a tag, a float value and a unit string kept side by side. The value is
        /// never converted or checked against its unit.
        /// </summary>
        [DataMember]
        protected string m_AINP1Tag;

        [DataMember]
        protected float m_AINP1VAL;

        [DataMember]
        protected string m_AINP1Unit;

        [DataMember]
        protected string m_AINP2Tag;

        [DataMember]
        protected float m_AINP2VAL;

        [DataMember]
        protected string m_AINP2Unit;

        [DataMember]
        protected string m_AINP3Tag;

        [DataMember]
        protected float m_AINP3VAL;

        [DataMember]
        protected string m_AINP3Unit;

        [DataMember]
        protected string m_AINP4Tag;

        [DataMember]
        protected float m_AINP4VAL;

        [DataMember]
        protected string m_AINP4Unit;

        /// <summary>
        /// The last three strings are stored exactly as supplied, including null. No property in
        /// this class parses or reads them.
        /// </summary>
        [DataMember]
        protected string m_SettingsTag;

        [DataMember]
        protected string m_SRC;

        [DataMember]
        protected string m_RefNMEA;

        /// <summary>
        /// Like every read-write property in this class, the getter and setter only move the value
        /// between the property and its field. There is no validation and no change notification,
        /// and string properties accept null. NoInlining on each accessor stops the JIT from
        /// inlining it, so every property access stays a real method call.
        /// </summary>
        public Guid UID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UID;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UID = value;
            }
        }

        public DateTime HistoryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HistoryTime;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HistoryTime = value;
            }
        }

        /// <summary>
        /// Recomputed on each read and not serialized. DateTime.ToLocalTime returns a Local value
        /// unchanged and treats both Utc and Unspecified values as UTC. For example, a stored 06:00
        /// with Kind Unspecified reads as 11:30 on a machine at UTC+05:30. The result depends on
        /// the time zone of the machine running the code, not on where the record came from.
        /// </summary>
        public DateTime HistoryTimeLocal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HistoryTime.ToLocalTime();
            }
        }

        public DateTime GPSTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_GPSTime;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_GPSTime = value;
            }
        }

        /// <summary>
        /// Follows the same conversion rule as HistoryTimeLocal, applied to the GPS timestamp. If
        /// one timestamp was stored as Local and the other as UTC, the two local views can disagree
        /// even when both fields hold the same clock reading.
        /// </summary>
        public DateTime GPSTimeLocal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_GPSTime.ToLocalTime();
            }
        }

        public string GroupID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_GroupID;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_GroupID = value;
            }
        }

        public long VehicleID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_VehicleID;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_VehicleID = value;
            }
        }

        /// <summary>
        /// Virtual, so a derived class can replace the text with another form. The base version is
        /// the plain long.ToString() under the current culture: 42 becomes "42" and -7 becomes
        /// "-7". Nothing caches it, so the text always follows the current field value.
        /// </summary>
        public virtual string VehicleIDAsText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_VehicleID.ToString();
            }
        }

        public string RegNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RegNo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RegNo = value;
            }
        }

        /// <summary>
        /// The setter accepts any float, including NaN or values beyond ±90. Such values reach
        /// GetKMLCoordinate and any serialized output unchanged.
        /// </summary>
        public float Latitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Latitude;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Latitude = value;
            }
        }

        /// <summary>
        /// Setting this string does not change the sign of Latitude, and changing Latitude does not
        /// update this string.
        /// </summary>
        public string NS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_NS;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_NS = value;
            }
        }

        public float Longitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Longitude;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Longitude = value;
            }
        }

        public string EW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_EW;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_EW = value;
            }
        }

        /// <summary>
        /// Location and Status are free-form strings with no parsing in this class, and they may be
        /// null.
        /// </summary>
        public string Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Location;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Location = value;
            }
        }

        public string Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Status;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Status = value;
            }
        }

        public float Speed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Speed;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Speed = value;
            }
        }

        public float Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Direction;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Direction = value;
            }
        }

        public float Odometer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Odometer;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Odometer = value;
            }
        }

        public float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Height;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Height = value;
            }
        }

        /// <summary>
        /// The alarm flags that follow are independent booleans. Setting one never clears or
        /// implies another.
        /// </summary>
        public bool Geofence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Geofence;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Geofence = value;
            }
        }

        public bool ArmDoorOpened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ArmDoorOpened;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ArmDoorOpened = value;
            }
        }

        public bool ArmIgnitioned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ArmIgnitioned;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ArmIgnitioned = value;
            }
        }

        public bool LowBattery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LowBattery;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LowBattery = value;
            }
        }

        public bool PowerRemoved
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PowerRemoved;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PowerRemoved = value;
            }
        }

        public bool OverSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OverSpeed;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OverSpeed = value;
            }
        }

        public bool Idle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Idle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Idle = value;
            }
        }

        public bool SOS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SOS;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SOS = value;
            }
        }

        public bool Jammer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Jammer;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Jammer = value;
            }
        }

        public bool SimChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SimChanged;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SimChanged = value;
            }
        }

        public bool UnauthorizedSMS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UnauthorizedSMS;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UnauthorizedSMS = value;
            }
        }

        /// <summary>
        /// In the full constructor, towing is passed fourth among the flags, right after
        /// armIgnitioned. Here its field and property come last in the flag block, so positional
        /// callers must follow the parameter list, not this order.
        /// </summary>
        public bool Towing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Towing;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Towing = value;
            }
        }

        /// <summary>
        /// DINP1 and DINP1Tag, like the other numbered pairs below, are set independently, so a tag
        /// can describe a flag whose state has never been set.
        /// </summary>
        public bool DINP1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP1 = value;
            }
        }

        public string DINP1Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP1Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP1Tag = value;
            }
        }

        public bool DINP2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP2 = value;
            }
        }

        public string DINP2Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP2Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP2Tag = value;
            }
        }

        public bool DINP3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP3 = value;
            }
        }

        public string DINP3Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP3Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP3Tag = value;
            }
        }

        public bool DINP4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP4;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP4 = value;
            }
        }

        public string DINP4Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DINP4Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DINP4Tag = value;
            }
        }

        /// <summary>
        /// The DOUT pairs follow the same flag-plus-tag pattern as the DINP pairs and are stored in
        /// the same unchecked way.
        /// </summary>
        public bool DOUT1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT1 = value;
            }
        }

        public string DOUT1Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT1Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT1Tag = value;
            }
        }

        public bool DOUT2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT2 = value;
            }
        }

        public string DOUT2Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT2Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT2Tag = value;
            }
        }

        public bool DOUT3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT3 = value;
            }
        }

        public string DOUT3Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT3Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT3Tag = value;
            }
        }

        public bool DOUT4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT4;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT4 = value;
            }
        }

        public string DOUT4Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DOUT4Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DOUT4Tag = value;
            }
        }

        public string AINP1Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP1Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP1Tag = value;
            }
        }

        /// <summary>
        /// A raw float. No scaling is applied based on AINP1Unit, so readers must interpret the
        /// value using that unit string themselves.
        /// </summary>
        public float AINP1VAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP1VAL;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP1VAL = value;
            }
        }

        public string AINP1Unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP1Unit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP1Unit = value;
            }
        }

        public string AINP2Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP2Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP2Tag = value;
            }
        }

        public float AINP2VAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP2VAL;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP2VAL = value;
            }
        }

        public string AINP2Unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP2Unit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP2Unit = value;
            }
        }

        public string AINP3Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP3Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP3Tag = value;
            }
        }

        public float AINP3VAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP3VAL;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP3VAL = value;
            }
        }

        public string AINP3Unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP3Unit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP3Unit = value;
            }
        }

        public string AINP4Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP4Tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP4Tag = value;
            }
        }

        public float AINP4VAL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP4VAL;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP4VAL = value;
            }
        }

        public string AINP4Unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AINP4Unit;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AINP4Unit = value;
            }
        }

        /// <summary>
        /// SettingsTag, SRC and RefNMEA are pass-through strings and are the final three arguments
        /// of the full constructor.
        /// </summary>
        public string SettingsTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SettingsTag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SettingsTag = value;
            }
        }

        public string SRC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SRC;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SRC = value;
            }
        }

        /// <summary>
        /// Stored verbatim. The class never parses it, so it can disagree with the numeric position
        /// and time fields.
        /// </summary>
        public string RefNMEA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RefNMEA;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RefNMEA = value;
            }
        }
        /// <summary>
        /// Despite its name this is a read-only property, so it is read without parentheses. It is
        /// not a data member and is rebuilt from the two float fields on every read. A record built
        /// with the empty constructor yields "0.000000,0.000000".
        /// </summary>
        public string GetKMLCoordinate
        {
            // Longitude comes first, then latitude, joined by a single comma with no space, which
            // is the coordinate order KML expects. Swapping the two would put every point in the
            // wrong place on a map. Each value is fixed to six decimals, so 77.5946 and 12.9716
            // become "77.594600,12.971600". The float is formatted with the invariant culture, so
            // the decimal separator is always a point whatever the current culture is.
            // The sign of the stored float is used as it stands, and NS and EW are not consulted,
            // so a southern or western point is only negative here if the stored number already
            // carries the sign.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Concat(this.m_Longitude.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture), ',', this.m_Latitude.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Leaves every field at its type default: strings null, flags false, numbers zero and both
        /// timestamps at the default DateTime. Callers then fill the record through the setters one
        /// by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public History()
        {
        }

        /// <summary>
        /// Takes every field positionally. Long runs of adjacent bool and string parameters mean
        /// two swapped arguments still compile and silently land in the wrong fields. The InUTC
        /// parameter names are not enforced, because the timestamps are stored with whatever Kind
        /// they carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public History(Guid uid, DateTime historyTimeInUTC, DateTime gpsTimeInUTC, string groupID, long vehicleID, string regNo, float latitude, string ns, float longitude, string ew, string location, string status, float speed, float direction, float odometer, float height, bool geofence, bool armDoorOpened, bool armIgnitioned, bool towing, bool lowBattery, bool powerRemoved, bool overSpeed, bool idle, bool sos, bool jammer, bool simChanged, bool unauthorizedSMS, bool dinp1, string dinp1Tag, bool dinp2, string dinp2Tag, bool dinp3, string dinp3Tag, bool dinp4, string dinp4Tag, bool dout1, string dout1Tag, bool dout2, string dout2Tag, bool dout3, string dout3Tag, bool dout4, string dout4Tag, string ainp1Tag, float ainp1VAL, string ainp1Unit, string ainp2Tag, float ainp2VAL, string ainp2Unit, string ainp3Tag, float ainp3VAL, string ainp3Unit, string ainp4Tag, float ainp4VAL, string ainp4Unit, string settingsTag, string src, string refNMEA)
        {
            this.m_UID = uid;
            // Stored without forcing Kind to Utc. A Local-kind value passed here comes back
            // unshifted from HistoryTimeLocal, while an Unspecified one is shifted as though it
            // were UTC.
            this.m_HistoryTime = historyTimeInUTC;
            this.m_GPSTime = gpsTimeInUTC;
            this.m_GroupID = groupID;
            this.m_VehicleID = vehicleID;
            this.m_RegNo = regNo;
            // Latitude and longitude are assigned as passed, so their sign and the NS and EW
            // strings must already agree when they reach this point.
            this.m_Latitude = latitude;
            this.m_NS = ns;
            this.m_Longitude = longitude;
            this.m_EW = ew;
            this.m_Location = location;
            this.m_Status = status;
            this.m_Speed = speed;
            this.m_Direction = direction;
            this.m_Odometer = odometer;
            this.m_Height = height;
            this.m_Geofence = geofence;
            this.m_ArmDoorOpened = armDoorOpened;
            this.m_ArmIgnitioned = armIgnitioned;
            // Assigned in parameter order, so towing lands here between the ignition and battery
            // flags rather than in field-declaration order.
            this.m_Towing = towing;
            this.m_LowBattery = lowBattery;
            this.m_PowerRemoved = powerRemoved;
            this.m_OverSpeed = overSpeed;
            this.m_Idle = idle;
            this.m_SOS = sos;
            this.m_Jammer = jammer;
            this.m_SimChanged = simChanged;
            this.m_UnauthorizedSMS = unauthorizedSMS;
            // The four DINP and four DOUT flag-and-tag pairs are copied one to one, each tag next
            // to its own flag.
            this.m_DINP1 = dinp1;
            this.m_DINP1Tag = dinp1Tag;
            this.m_DINP2 = dinp2;
            this.m_DINP2Tag = dinp2Tag;
            this.m_DINP3 = dinp3;
            this.m_DINP3Tag = dinp3Tag;
            this.m_DINP4 = dinp4;
            this.m_DINP4Tag = dinp4Tag;
            this.m_DOUT1 = dout1;
            this.m_DOUT1Tag = dout1Tag;
            this.m_DOUT2 = dout2;
            this.m_DOUT2Tag = dout2Tag;
            this.m_DOUT3 = dout3;
            this.m_DOUT3Tag = dout3Tag;
            this.m_DOUT4 = dout4;
            this.m_DOUT4Tag = dout4Tag;
            // The AINP groups are copied as tag, value, unit for slots 1 to 4. No value is scaled
            // or checked against its unit.
            this.m_AINP1Tag = ainp1Tag;
            this.m_AINP1VAL = ainp1VAL;
            this.m_AINP1Unit = ainp1Unit;
            this.m_AINP2Tag = ainp2Tag;
            this.m_AINP2VAL = ainp2VAL;
            this.m_AINP2Unit = ainp2Unit;
            this.m_AINP3Tag = ainp3Tag;
            this.m_AINP3VAL = ainp3VAL;
            this.m_AINP3Unit = ainp3Unit;
            this.m_AINP4Tag = ainp4Tag;
            this.m_AINP4VAL = ainp4VAL;
            this.m_AINP4Unit = ainp4Unit;
            this.m_SettingsTag = settingsTag;
            this.m_SRC = src;
            // By this point every one of the class's fields has been assigned exactly once, so
            // none keeps its default unless the caller passed a default value.
            this.m_RefNMEA = refNMEA;
        }
    }
}
