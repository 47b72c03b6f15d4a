/*
 * Declares the email-sending WCF contract in a synchronous form and in a Begin/End form that
 * shares its contract name.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace DaldaTra.EmailCommunicator
{
	[ServiceContract]
	public interface IEmailCommunicator
	{
		[OperationContract]
		void SendEmail(string to, string subject, string body, string logmessage, long vehicleid);
	}
	[ServiceContract(Name = "IEmailCommunicator")]
	public interface IEmailCommunicatorAsync : ICommunicationObject
	{
		/// <summary>
		/// EndSendEmail returns nothing, but it must still be called to finish the operation.
		/// </summary>
		[OperationContract(AsyncPattern = true)]
		IAsyncResult BeginSendEmail(string to, string subject, string body, string logmessage, long vehicleid, AsyncCallback cb, object state);

		void EndSendEmail(IAsyncResult asyncResult);
	}
}
