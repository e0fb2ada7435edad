/*
 * Sends Commerce Foundation operations through one shared OperationServiceAgent, pairing each with
 * a request context that uses a fixed channel, a fixed user id and en-US locales. Execute checks
 * the builder for null, converts it to a request and returns the agent's response unchanged, so
 * every page here reaches the service the same way.
 */
using System;
using System.Linq;
using Microsoft.Commerce.Common;
using Microsoft.Commerce.Common.MessageBuilders;
using Microsoft.Commerce.Contracts;
using Microsoft.Commerce.Contracts.Messages;

namespace ASPNet3346
{
    public static class CommerceFoundationServiceAgent
    {
        public const string UserId = "7139F631-D037-493f-A658-0CC75377FB08";
        public const string Channel = "SampleChannel";
        public const string Catalog = "Adventure Works Catalog";

        
        /// <summary>
        /// One instance is created when the type initializes and is shared by every Execute call
        /// from every page.
        /// </summary>
        static OperationServiceAgent operationServiceAgent = new OperationServiceAgent();

        public static CommerceResponse Execute(CommerceBaseBuilder operation)
        {
            ParameterChecker.CheckForNull(operation, "operation");

            // Convert the operation to a CommerceRequest and pass it to the OperationServiceAgent.
            return operationServiceAgent.ProcessRequest(
                GetCurrentRequestContext(),
                operation.ToRequest());
        }

        // Called by Execute - essentially from every catalog sample.
        private static CommerceRequestContext GetCurrentRequestContext()
        {
            // A new Guid on each call gives every request its own RequestId, while channel, user
            // and locales stay the same for all calls.
            return new CommerceRequestContext
            {
                Channel = CommerceFoundationServiceAgent.Channel,
                UserId = CommerceFoundationServiceAgent.UserId,
                UserLocale = "en-US",
                UserUILocale = "en-US",
                RequestId = Guid.NewGuid().ToString()
            };
        }
    }
}
