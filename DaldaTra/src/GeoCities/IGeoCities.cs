/*
 * Declares the synchronous geo city contract; a city is addressed by its Country, State and
 * CityName together, as the delete and single-lookup operations show.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;

namespace DaldaTra.GeoCities
{
    [ServiceContract]
    public interface IGeoCities
    {
        #region Geo City Management

        [OperationContract]
        bool AddGeoCity(string X, string Y, string CityName, string State, string Country, string RegisteredBy);

        [OperationContract]
        bool DeleteGeoCity(string Country, string State, string CityName, string DeletedBy);

        /// <summary>
        /// Carries two Country, State and CityName triples, one plain and one O-prefixed; keep
        /// their order, since all arguments are strings and a swap would not be caught by the
        /// compiler.
        /// </summary>
        [OperationContract]
        bool UpdateGeoCity(string X, string Y, string CityName, string State, string Country, string OCountry, string OState, string OCityName, string ModifiedBy);

        [OperationContract]
        GeoCity[] GetGeoCities(string Country, string State, string CityName);

        [OperationContract]
        GeoCity GetGeoCity(string Country, string State, string CityName);

        [OperationContract]
        ClsListObject[] GetCountries(bool includeSelectItem);

        #endregion
    }
}
