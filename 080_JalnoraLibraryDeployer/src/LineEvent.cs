/*
 * Delegate type for handlers that take one LineEventArgs and return nothing.
 */
namespace Jalnora.LibraryDeployer {
  public delegate void LineEvent(LineEventArgs args);
}
