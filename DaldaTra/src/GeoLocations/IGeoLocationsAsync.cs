/*
 * Declares the asynchronous client view of the IGeoLocations contract. Each operation is a Begin
 * method, which starts the request and returns an IAsyncResult, and an End method, which takes
 * that result and returns the synchronous operation's value. The interface also inherits
 * ICommunicationObject, so callers can open and close the channel through the same reference.
 */
using System;

namespace DaldaTra.GeoLocations
{
    /// <summary>
    /// The Name IGeoLocations makes this interface and the synchronous one map to the same wire
    /// contract.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IGeoLocations")]
    public interface IGeoLocationsAsync : System.ServiceModel.ICommunicationObject
    {//Note: The AsyncPattern must be true for a call to BeginProcess and EndProcess to be created  

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginAddGeoLocation(string X, string Y, string Name, string Address, string Area, string City, string District, string State, string Country, string ZipCode, string RegisteredBy, AsyncCallback cb, object state);
        bool EndAddGeoLocation(IAsyncResult iResult);

        /// <summary>
        /// The fourteen string parameters must keep the same names and order as UpdateGeoLocation,
        /// since the message elements follow them.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateGeoLocation(string X, string Y, string Name, string Address, string Area, string City, string District, string State, string Country, string ZipCode, string ModifiedBy, string OX, string OY, string TStamp, AsyncCallback cb, object state);
        bool EndUpdateGeoLocation(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteGeoLocation(string X, string Y, string TStamp, string DeletedBy, AsyncCallback cb, object state);
        bool EndDeleteGeoLocation(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoLocations(string Name, string City, string Country, AsyncCallback cb, object state);
        GeoLocation[] EndGetGeoLocations(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGeoLocation(string x, string y, AsyncCallback cb, object state);
        GeoLocation EndGetGeoLocation(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFindNearestLocations(Int64 vehicleID, int locations, AsyncCallback cb, object state);
        GeoLocation[] EndFindNearestLocations(IAsyncResult iResult);

        /// <summary>
        /// GetCitiesByCountry and GetCountries both take includeSelectItem and both return
        /// ClsListObject arrays, so the same End-side handling applies to both.
        /// </summary>
        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCitiesByCountry(string Country, bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetCitiesByCountry(IAsyncResult iResult);

        [System.ServiceModel.OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCountries(bool includeSelectItem, AsyncCallback cb, object state);
        ClsListObject[] EndGetCountries(IAsyncResult iResult);
    }
}
