/*
 * Declares a callback signature that takes a sender and a DataEventArgs payload.
 */
namespace Jalnora.Aldanix.Utils {
    public delegate void OutputHandler(object sender, DataEventArgs data);
  }
