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
    public interface ISmsRecievedLog
    {
        /// <summary>
        /// Fetch all recieved sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [OperationContract]
        SMS[] GetRecievedSMS(DateTime startTime, DateTime endTime);

        /// <summary>
        /// Fetch paged recieved sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        [OperationContract]
        SMS[] GetRecievedSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize);

        /// <summary>
        /// Fetch count of all recieved sms sent between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        [OperationContract]
        int GetRecievedSMSCount(DateTime startTime, DateTime endTime);
    }

    /// <summary>
    /// Contract interface definition
    /// </summary>
    [ServiceContract(Name = "ISmsRecievedLog")]
    public interface ISmsRecievedLogAsync
    {
        /// <summary>
        /// Asynchonous call method to fetch all recieved sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="cb"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecievedSMS(DateTime startTime, DateTime endTime, AsyncCallback cb, object state);
        /// <summary>
        /// Ends BeginGetRecievedSMS. WCF pairs Begin and End by the name after the prefix, so
        /// renaming one side alone breaks the operation.
        /// </summary>
        SMS[] EndGetRecievedSMS(IAsyncResult iResult);

        /// <summary>
        /// Asynchonous call method to fetch paged recieved sms between two given date time
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pagenum"></param>
        /// <param name="pagesize"></param>
        /// <param name="cb"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecievedSMSByPage(DateTime startTime, DateTime endTime, int pagenum, int pagesize, AsyncCallback cb, object state);
        /// <summary>
        /// Ends BeginGetRecievedSMSByPage and returns only the rows of the requested page.
        /// </summary>
        SMS[] EndGetRecievedSMSByPage(IAsyncResult iResult);

        /// <summary>
        /// Pairs with GetRecievedSMSByPage for a pager. Page count is the count divided by
        /// pagesize, rounded up, so 45 messages at pagesize 20 make 3 pages.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecievedSMSCount(DateTime startTime, DateTime endTime, AsyncCallback cb, object state);
        /// <summary>
        /// Completes the count call and returns the number of received messages between the two
        /// times.
        /// </summary>
        int EndGetRecievedSMSCount(IAsyncResult iResult);
    }
    #endregion
}
