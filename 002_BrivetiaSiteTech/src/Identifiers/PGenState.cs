namespace Brivetia.SiteTech.Identifiers
{
	public enum PGenState
	{
		PGenStateInit = 0, // Smallest this enumeration can be
		PGenStateNegotiateWaitingForTraffic,
		PGenStateNegotiateTransmittingUniqueId,
		PGenStateAuthenticateWaitingForQuery, // If a query is received, the device will join the scheduler
		PGenStateAuthenticateWaitingToRespond, // If this node has unique ID that is lower than what has been received in the query, we respond and wait for the response to be sent
		PGenStateAuthenticatePairing, // If we send a query response, and the home address is for us, then we are done.  Otherwise we are sent to fix our home address
		PGenStateAuthenticateAddressing, // If we didn't send the query, set our home address in response to a query where our unique id is lower that what was sent
		PGenStateScheduler, // Need to send habitation maintenance after a query but then active node error
		PGenStateSchedulerInactiveNodeQuery,
		PGenStateSchedulerPairing, // If we send a query for a particular node address then the node with the matching unique ID will then assign itself a home address
		PGenStateSchedulerAddressing, // If we don't receive the proper response to a pairing query then pairing messages are Tx which attempt to assign it to the original home address.
		PGenStateNode, // This is the steady state for the scheduler and nodes.
	};
}
