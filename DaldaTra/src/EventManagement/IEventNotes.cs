/*
 * Declares WCF service contracts for notes on events, keyed by Guid, in a synchronous form and a
 * Begin/End asynchronous form. The async contract is named "IEventNotes", so both describe the
 * same contract, and each Begin call's IAsyncResult must be passed to its matching End call to get
 * the bool or EventNote array result.
 */
using System;
using System.ServiceModel;

namespace DaldaTra.EventManagement
{
    #region Sync
    [ServiceContract]
    public interface IEventNotes
    {
        [OperationContract]
        bool RegisterNote(Guid EventUID, String Note, String RegisteredBy);

        [OperationContract]
        bool DeleteNote(Guid NoteUID, String TStamp, String Deletedby);

        [OperationContract]
        EventNote[] GetEventNotes(Guid EventUID);
    }
    #endregion

    #region Async
    [ServiceContract(Name = "IEventNotes")]
    public interface IEventNotesAsync
    {
        /// <summary>
        /// With AsyncPattern set, WCF treats this Begin/End pair as the single operation
        /// RegisterNote, so its parameters and result type must stay in line with the synchronous
        /// method.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRegisterNote(Guid EventUID, String Note, String RegisteredBy, AsyncCallback cb, Object state);
        bool EndRegisterNote(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteNote(Guid NoteUID, String TStamp, String Deletedby, AsyncCallback cb, Object state);
        bool EndDeleteNote(IAsyncResult iResult);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetEventNotes(Guid EventUID, AsyncCallback cb, Object state);
        EventNote[] EndGetEventNotes(IAsyncResult iResult);
    }
    #endregion
}
