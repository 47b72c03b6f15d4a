using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    [DataContract()]
    public class VisitSummary
    {
        long vehicleId;
        [DataMember()]
        public long VehicleID 
        {
            get{ 

                    return this.vehicleId;
            }
            set{this.vehicleId = value;}
        }
        string regNo;
        [DataMember()]
        public string RegNo 
        {
            get{ 

                    return this.regNo;
            }
            set{this.regNo = value;}
        }
        int recordsFound;
        [DataMember()]
        public int RecordsFound 
        {
            get{ 

                    return this.recordsFound;
            }
            set{this.recordsFound = value;}
        }
        double avgDistance;
        [DataMember()]
        public double AvgDistance 
        {
            get{ 

                    return this.avgDistance;
            }
            set{this.avgDistance = value;}
        }

        public VisitSummary(long vid, string regno, int records, double avgdistance)
        {
            this.vehicleId = vid;
            this.regNo = regno;
            this.recordsFound = records;
            this.avgDistance = avgdistance;
        }
    }
}
