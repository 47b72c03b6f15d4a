using System;
using System.Linq;
using System.Runtime.Serialization;

namespace DaldaTra.VehiclesManagement.VehicleIO
{
    /// <summary>
    /// Wire member names come from the private fields, so AINP1 travels as ain1 and AINP1EXP as
    /// ain1exp. parseExpression reads no fields and uses only its arguments.
    /// </summary>
    [DataContract]
    public class VehicleIO
    {
        #region Private Fields
        [DataMember] private long vehicleID;
        [DataMember] private string din1;
        [DataMember] private string din2;
        [DataMember] private string din3;
        [DataMember] private string din4;
        [DataMember] private string dout1;
        [DataMember] private string dout2;
        [DataMember] private string dout3;
        [DataMember] private string dout4;
        [DataMember] private string ain1;
        [DataMember] private string ain1exp;
        [DataMember] private string ain1unit;
        [DataMember] private string ain2;
        [DataMember] private string ain2exp;
        [DataMember] private string ain2unit;
        [DataMember] private string ain3;
        [DataMember] private string ain3exp;
        [DataMember] private string ain3unit;
        [DataMember] private string ain4;
        [DataMember] private string ain4exp;
        [DataMember] private string ain4unit;
        [DataMember] private Guid uid;
        [DataMember] private string tStamp;
        #endregion

        #region Public Field Properties
        /// <summary>
        /// Gets or sets the VehicleID of this VehicleIOconfig object
        /// </summary>
        public long VehicleID { get { return vehicleID; } set { vehicleID = value; } }
        /// <summary>
        /// Gets or sets the DIN1 of this VehicleIOconfig object
        /// </summary>
        public string DIN1 { get { return din1; } set { din1 = value; } }
        /// <summary>
        /// Gets or sets the DIN2 of this VehicleIOconfig object
        /// </summary>
        public string DIN2 { get { return din2; } set { din2 = value; } }
        /// <summary>
        /// Gets or sets the DIN3 of this VehicleIOconfig object
        /// </summary>
        public string DIN3 { get { return din3; } set { din3 = value; } }
        /// <summary>
        /// Gets or sets the DIN4 of this VehicleIOconfig object
        /// </summary>
        public string DIN4 { get { return din4; } set { din4 = value; } }
        /// <summary>
        /// Gets or sets the DOUT1 of this VehicleIOconfig object
        /// </summary>
        public string DOUT1 { get { return dout1; } set { dout1 = value; } }
        /// <summary>
        /// Gets or sets the DOUT2 of this VehicleIOconfig object
        /// </summary>
        public string DOUT2 { get { return dout2; } set { dout2 = value; } }
        /// <summary>
        /// Gets or sets the DOUT3 of this VehicleIOconfig object
        /// </summary>
        public string DOUT3 { get { return dout3; } set { dout3 = value; } }
        /// <summary>
        /// Gets or sets the DOUT4 of this VehicleIOconfig object
        /// </summary>
        public string DOUT4 { get { return dout4; } set { dout4 = value; } }
        /// <summary>
        /// Gets or sets the AIN1 of this VehicleIOconfig object
        /// </summary>
        public string AINP1 { get { return ain1; } set { ain1 = value; } }
        /// <summary>
        /// Gets or sets the AIN1EXP of this VehicleIOconfig object
        /// </summary>
        public string AINP1EXP { get { return ain1exp; } set { ain1exp = value; } }
        /// <summary>
        /// Gets or sets the AIN1UNIT of this VehicleIOconfig object
        /// </summary>
        public string AINP1UNIT { get { return ain1unit; } set { ain1unit = value; } }
        /// <summary>
        /// Gets or sets the AIN2 of this VehicleIOconfig object
        /// </summary>
        public string AINP2 { get { return ain2; } set { ain2 = value; } }
        /// <summary>
        /// Gets or sets the AIN2EXP of this VehicleIOconfig object
        /// </summary>
        public string AINP2EXP { get { return ain2exp; } set { ain2exp = value; } }
        /// <summary>
        /// Gets or sets the AIN2UNIT of this VehicleIOconfig object
        /// </summary>
        public string AINP2UNIT { get { return ain2unit; } set { ain2unit = value; } }
        /// <summary>
        /// Gets or sets the AIN3 of this VehicleIOconfig object
        /// </summary>
        public string AINP3 { get { return ain3; } set { ain3 = value; } }
        /// <summary>
        /// Gets or sets the AIN3EXP of this VehicleIOconfig object
        /// </summary>
        public string AINP3EXP { get { return ain3exp; } set { ain3exp = value; } }
        /// <summary>
        /// Gets or sets the AIN3UNIT of this VehicleIOconfig object
        /// </summary>
        public string AINP3UNIT { get { return ain3unit; } set { ain3unit = value; } }
        /// <summary>
        /// Gets or sets the AIN4 of this VehicleIOconfig object
        /// </summary>
        public string AINP4 { get { return ain4; } set { ain4 = value; } }
        /// <summary>
        /// Gets or sets the AIN4EXP of this VehicleIOconfig object
        /// </summary>
        public string AINP4EXP { get { return ain4exp; } set { ain4exp = value; } }
        /// <summary>
        /// Gets or sets the AIN4UNIT of this VehicleIOconfig object
        /// </summary>
        public string AINP4UNIT { get { return ain4unit; } set { ain4unit = value; } }
        /// <summary>
        /// Gets or sets the UID of this VehicleIOconfig object
        /// </summary>
        public Guid UID { get { return uid; } set { uid = value; } }
        /// <summary>
        /// Gets or sets the TStamp of this VehicleIOconfig object
        /// </summary>
        public string TStamp { get { return tStamp; } set { tStamp = value; } }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the value of the sensor calculated from a provided Linear expression
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="analogvalue"></param>
        /// <returns></returns>
        public double parseExpression(string exp, double analogvalue)
        {
            // Any exception, including one from a null exp, returns 0, so a 0 result cannot be
            // told apart from an expression that truly evaluates to 0. Double arithmetic does not
            // throw on overflow, so a large analogvalue gives Infinity rather than 0.
            try
            {
                // 'AINP' is removed before upper-casing, so only that exact upper-case text is
                // stripped. The rest is then upper-cased and trimmed of outer spaces.
                string temp = exp.Replace("AINP", "").ToUpper().Trim();
                // After upper-casing, terms are separated by X in either original case. For
                // example, "2x+3" gives the terms "2" and "+3".
                string[] termsString = temp.Split(new[] {'n', 'x', 'X'});
                double[] termsDouble = new double[termsString.Length];

                for (int i = 0; i < termsString.Length; i++)
                {
                    // A term that does not parse leaves 0 in its slot rather than failing. This
                    // includes an empty one such as the tail of "2X". Parsing uses the current
                    // culture's number format.
                    double.TryParse(termsString[i], out termsDouble[i]);
                }

                double result = 0;
                // Each later term multiplies the running result by analogvalue raised to (term
                // count - i) and then adds the term. With "2X3" and analogvalue 10 this gives 2 *
                // 10^1 + 3 = 23. A single term such as "5" is returned as is, and an empty exp
                // yields 0.
                for (int i = 0; i < termsString.Length; i++)
                {
                    if (i == 0)
                        result = Convert.ToDouble(termsDouble[i]);
                    else
                        result = result * (Math.Pow(analogvalue, (termsDouble.Length - i))) +
                                 Convert.ToDouble(termsDouble[i]);
                }

                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Vehicle IOconfig Object constructor
        /// </summary>
        /// <param name="vehicleID"></param>
        /// <param name="din1"></param>
        /// <param name="din2"></param>
        /// <param name="din3"></param>
        /// <param name="din4"></param>
        /// <param name="dout1"></param>
        /// <param name="dout2"></param>
        /// <param name="dout3"></param>
        /// <param name="dout4"></param>
        /// <param name="ain1"></param>
        /// <param name="ain1val"></param>
        /// <param name="ain1unit"></param>
        /// <param name="ain2"></param>
        /// <param name="ain2val"></param>
        /// <param name="ain2unit"></param>
        /// <param name="ain3"></param>
        /// <param name="ain3val"></param>
        /// <param name="ain3unit"></param>
        /// <param name="ain4"></param>
        /// <param name="ain4val"></param>
        /// <param name="ain4unit"></param>
        /// <param name="uid"></param>
        /// <param name="tstamp"></param>
        public VehicleIO(long vehicleID, string din1, string din2, string din3, string din4,
            string dout1,string dout2, string dout3, string dout4,
            string ain1, string ain1val, string ain1unit, string ain2,
            string ain2val, string ain2unit, string ain3, string ain3val, string ain3unit, string ain4,
            string ain4val, string ain4unit, 
            Guid uid, string tstamp)
        {
            // Each ainNval argument is stored as the matching AINPnEXP expression, not as a
            // reading.
            this.VehicleID = vehicleID;
            this.DIN1 = din1;
            this.DIN2 = din2;
            this.DIN3 = din3;
            this.DIN4 = din4;
            this.DOUT1 = dout1;
            this.DOUT2 = dout2;
            this.DOUT3 = dout3;
            this.DOUT4 = dout4;
            this.AINP1 = ain1;
            this.AINP1EXP = ain1val;
            this.AINP1UNIT = ain1unit;
            this.AINP2 = ain2;
            this.AINP2EXP = ain2val;
            this.AINP2UNIT = ain2unit;
            this.AINP3 = ain3;
            this.AINP3EXP = ain3val;
            this.AINP3UNIT = ain3unit;
            this.AINP4 = ain4;
            this.AINP4EXP = ain4val;
            this.AINP4UNIT = ain4unit;
            this.UID = uid;
            this.TStamp = tstamp;
        }
        #endregion
    }
}
