/*
 * Event data carrying the build option and response option a specifier run ended with, both fixed
 * at construction.
 */
using System;
using Jalnora.Common.Helpers.Build;

namespace Jalnora.Architecture.Common.Events
{
  public class SpecifierEndedEventArgs : EventArgs
  {
    public SpecifierEndedEventArgs(BuildOption option, BuildResponseOption responseOption)
    {
      Option = option;
      ResponseOption = responseOption;
    }

    public BuildOption Option { get; private set; }
    public BuildResponseOption ResponseOption { get; private set; }
  }
}
