/*
 * Declares callback signatures for server notifications: four take a sender plus a typed
 * event-args object, and one takes no arguments.
 */
namespace WelreRel.Client.GUI
{
	public delegate void ServerStatusHandler(object sender, ServerStatusEventArgs ea);
	public delegate void ServerIDHandler(object sender, ServerIDEventArgs ea);
	public delegate void ServerExceptionHandler(object sender, ServerExceptionEventArgs ea);
	public delegate void ServerGeneralHandler();
	public delegate void ServerLogEntryHandler(object sender, ServerLogEntryEventArgs ea);
}
