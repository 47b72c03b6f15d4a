/*
 * Defines the sent-SMS operations twice. ISmsSentLog is the synchronous WCF contract, and
 * ISmsSentLogAsync is a Begin/End contract published under the same name, so a channel built on
 * the async shape reaches a service that implements the sync one. WCF pairs the two by contract
 * name and operation name. Each Begin method must therefore keep the sync parameters' names and
 * order, followed by AsyncCallback and state, and each End method must return the sync return
 * type. ISmsSentLogAsync also extends ICommunicationObject, so the same reference can open, close
 * or abort the channel.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DaldaTra;

namespace DaldaTra.SmsLogs
{  
    #region Service Contract
   
    /// <summary>
    /// Synchonous Contract Definition 
    /// </summary>
    [ServiceContract]
    public interface ISmsSentLog
    {
        /// <summary>
        /// Sends to a vehicle given by vehicleID and regNo; unlike QueueSMS, no cell number is
        /// passed, and logUID may be null.
        /// </summary>
        [OperationContract]
        bool SendSMS(long vehicleID, string regNo, string sms, string priority, string sentBy, Guid? logUID);

        /// <summary>
        /// Takes the cell number directly, so vehicleID is nullable here; the call reports its
        /// outcome as a bool.
        /// </summary>
        [OperationContract]
        bool QueueSMS(string cellNo, string sms, long? vehicleID, string regNo, string priority, string sentBy, Guid? logUID);

        /// <summary>
        /// Identifies the queued entry by the uid and TStamp strings and passes deletedBy alongside
        /// them.
        /// </summary>
        [OperationContract]
        bool DQueueSMS(string deletedBy, string uid, string TStamp);

        /// <summary>
        /// Filters by three strings (priority, status and gateway), with no time range or paging.
        /// </summary>
        [OperationContract]
        SMS[] GetSMS(string priority, string status, string gateway);

        /// <summary>
        /// Fetch all sent sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [OperationContract]
        SMS[] GetSentSMS(DateTime startTime, DateTime endTime);

        /// <summary>
        /// Fetch paged sent sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        [OperationContract]
        SMS[] GetSentSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize);

        /// <summary>
        /// Takes the same time range as GetSentSMS and GetSentSMSByPage, so a client can size its
        /// pages from it: a count of 45 with pagesize 20 needs three pages of 20, 20 and 5.
        /// </summary>
        [OperationContract]
        int GetSentSMSCount(DateTime startTime, DateTime endTime);

        /// <summary>
        /// Narrows the time-range queries to one vehicleID; the next two calls add paging and a
        /// count over the same vehicle and range.
        /// </summary>
        [OperationContract]
        SMS[] GetSentSMSToCustomer(long vehicleID, DateTime startTime, DateTime endTime);

        [OperationContract]
        SMS[] GetSentSMSToCustomerByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize);

        [OperationContract]
        int GetSentSMSToCustomerCount(long vehicleID, DateTime startTime, DateTime endTime);

        /// <summary>
        /// Same vehicle filter with no time range, followed by its paged and count forms.
        /// </summary>
        [OperationContract]
        SMS[] GetAllSentSMSToCustomer(long vehicleID);

        [OperationContract]
        SMS[] GetAllSentSMSToCustomerByPage(long vehicleID, int pagenum, int pagesize);

        [OperationContract]
        int GetAllSentSMSToCustomerCount(long vehicleID);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name="ISmsSentLog")]
    public interface ISmsSentLogAsync : ICommunicationObject
    {
        /// <summary>
        /// Async form of SendSMS: its parameters come before cb and state in the same order, and
        /// EndSendSMS must receive the IAsyncResult this returns.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSendSMS(long vehicleID, string regNo, string sms, string priority, string sentBy, Guid? logUID, AsyncCallback cb, object state);
        bool EndSendSMS(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginQueueSMS(string cellNo, string sms, long? vehicleID, string regNo, string priority, string sentBy, Guid? logUID, AsyncCallback cb, object state);
        bool EndQueueSMS(IAsyncResult iResult);

        /// <summary>
        /// The End method has no OperationContract attribute because WCF pairs it with its Begin
        /// method by name, so renaming either side breaks the operation.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDQueueSMS(string deletedBy, string uid, string TStamp, AsyncCallback cb, object state);
        bool EndDQueueSMS(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSMS(string priority, string status, string gateway, AsyncCallback cb, object state);
        SMS[] EndGetSMS(IAsyncResult iResult);
        /// <summary>
        /// Asynchonous call method to fetch all sent sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cb"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSentSMS(DateTime startTime, DateTime endTime, AsyncCallback cb, object state);
        SMS[] EndGetSentSMS(IAsyncResult iResult);

        /// <summary>
        /// Asynchonous call method to fetch paged sent sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <param name="cb"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSentSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize, AsyncCallback cb, object state);
        SMS[] EndGetSentSMSByPage(IAsyncResult iResult);

        /// <summary>
        /// EndGetSentSMSCount yields the same int that the sync GetSentSMSCount returns.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSentSMSCount(DateTime startTime, DateTime endTime, AsyncCallback cb, object state);
        int EndGetSentSMSCount(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSentSMSToCustomer(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb, object state);
        SMS[] EndGetSentSMSToCustomer(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSentSMSToCustomerByPage(long vehicleID, DateTime startTime, DateTime endTime, int pagenum, int pagesize, AsyncCallback cb, object state);
        SMS[] EndGetSentSMSToCustomerByPage(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSentSMSToCustomerCount(long vehicleID, DateTime startTime, DateTime endTime, AsyncCallback cb, object state);
        int EndGetSentSMSToCustomerCount(IAsyncResult iResult);

        /// <summary>
        /// Vehicle-only queries with no time range, mirrored from the sync contract in the same
        /// list, page and count order.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAllSentSMSToCustomer(long vehicleID, AsyncCallback cb, object state);
        SMS[] EndGetAllSentSMSToCustomer(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAllSentSMSToCustomerByPage(long vehicleID, int pagenum, int pagesize, AsyncCallback cb, object state);
        SMS[] EndGetAllSentSMSToCustomerByPage(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAllSentSMSToCustomerCount(long vehicleID, AsyncCallback cb, object state);
        int EndGetAllSentSMSToCustomerCount(IAsyncResult iResult);
    }
    #endregion
}
