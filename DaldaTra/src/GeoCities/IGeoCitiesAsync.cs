/*
 * Declares the asynchronous client view of the IGeoCities contract, with one Begin/End pair per
 * operation. It also inherits ICommunicationObject, so the same reference can open, close or abort
 * the underlying channel.
 */
using System;

namespace DaldaTra.GeoCities
{
    /// <summary>
    /// The Name matches the synchronous contract, so the wire contract is IGeoCities rather than
    /// the interface name.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IGeoCities")]
    public interface IGeoCitiesAsync : System.ServiceModel.ICommunicationObject
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddGeoCity(string X, string Y, string CityName, string State, string Country, string RegisteredBy, AsyncCallback cb, object state);
        bool EndAddGeoCity(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteGeoCity(string Country, string State, string CityName, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteGeoCity(IAsyncResult iResult);

        /// <summary>
        /// Parameter order mirrors UpdateGeoCity exactly; since all nine data arguments are
        /// strings, a misordered call compiles and sends the wrong values.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateGeoCity(string X, string Y, string CityName, string State, string Country, string OCountry, string OState, string OCityName, string ModifiedBy, AsyncCallback cb, object state);
        bool EndUpdateGeoCity(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoCities(string Country, string State, string CityName, AsyncCallback cb, object state);
        GeoCity[] EndGetGeoCities(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoCity(string Country, string State, string CityName, AsyncCallback cb, object state);
        GeoCity EndGetGeoCity(IAsyncResult iResult);

        /// <summary>
        /// includeSelectItem is forwarded to GetCountries, and the End method returns its
        /// ClsListObject array.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCountries(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetCountries(IAsyncResult iResult);
    }
}
