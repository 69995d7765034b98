/*
 * Delegate type for handlers taking one ErrorContinueEventArgs and returning nothing.
 */
namespace Jalnora.LibraryDeployer {
  public delegate void ErrorContinueEvent(ErrorContinueEventArgs args);
}
