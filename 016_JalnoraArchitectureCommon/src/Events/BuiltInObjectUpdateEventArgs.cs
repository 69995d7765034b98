/*
 * Event data naming a model and an object; handlers set Cancel and CancelMessage to stop the
 * update and say why.
 */
using System;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
  public class BuiltInObjectUpdateEventArgs : EventArgs
  {
    public string CancelMessage { get; set; }

    public bool Cancel { get; set; }

    public KBModel Model { get; private set; }

    public string Name { get; private set; }

    public BuiltInObjectUpdateEventArgs(KBModel model, string name)
    {
      Model = model;
      Name = name;
    }
  }
}
