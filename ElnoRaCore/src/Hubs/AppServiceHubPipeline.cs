/*
 * Hooks the classic SignalR hub pipeline. Connection authorization and outgoing calls defer to the
 * base module, while an incoming SendCommand call first sends a notice to the caller.
 */
using System;
using System.Web;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;

namespace ElnoRa.Core.Hubs
{
    public class AppServiceHubPipeline : HubPipelineModule
    {
        public override Func<HubDescriptor, IRequest, bool> BuildAuthorizeConnect(Func<HubDescriptor, IRequest, bool> authorizeConnect)
        {
            return base.BuildAuthorizeConnect(authorizeConnect);
        }
        protected override bool OnBeforeIncoming(IHubIncomingInvokerContext context)
        {
            // The caller receives a fixed notice, yet returning true still lets SendCommand run;
            // returning false would cancel the invocation.
            if (context.MethodDescriptor.Name == "SendCommand")
            {
                context.Hub.Clients.Caller.SendCommand("Commander supended \n Device target is already engaged!!. \n Do you want to hold on?");
            }
            return true;
        }

        protected override bool OnBeforeOutgoing(IHubOutgoingInvokerContext context)
        {
            return base.OnBeforeOutgoing(context);
        }
    }
}
