/*
 * Declares the synchronous geo location contract. A location is addressed by its X and Y
 * coordinate strings, which key the single lookup and the delete. The list operations filter by
 * name, city or country, or return country and city pick lists.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.GeoLocations
{
    [ServiceContract]
    public interface IGeoLocations
    {
        #region Geo Location Management

        [OperationContract]
        bool AddGeoLocation(string X, string Y, string Name, string Address, string Area, string City, string District, string State, string Country, string ZipCode, string RegisteredBy);

        /// <summary>
        /// Carries both an X/Y pair and an OX/OY pair plus TStamp; every argument is a string, so a
        /// misordered call still compiles.
        /// </summary>
        [OperationContract]
        bool UpdateGeoLocation(string X, string Y, string Name, string Address, string Area, string City, string District, string State, string Country, string ZipCode, string ModifiedBy, string OX, string OY, string TStamp);

        [OperationContract]
        bool DeleteGeoLocation(string X, string Y, string TStamp, string DeletedBy);

        [OperationContract]
        GeoLocation[] GetGeoLocations(string Name, string City, string Country);

        [OperationContract]
        GeoLocation GetGeoLocation(string x, string y);

        [OperationContract]
        GeoLocation[] FindNearestLocations(Int64 vehicleID, int locations);

        [OperationContract]
        ClsListObject[] GetCitiesByCountry(string Country, bool includeSelectItem);

        [OperationContract]
        ClsListObject[] GetCountries(bool includeSelectItem);

        #endregion
    }
}
