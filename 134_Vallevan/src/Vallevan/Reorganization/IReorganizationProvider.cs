/*
 * Contract for a runnable reorganization or creation task that reports messages through an event
 * and names its target engine.
 */
namespace Vallevan.Reorganization
{
    using System;
    using Vallevan.Configuration;

    public enum ReorganizationType {
        Reorganization,
        Creation
    };
    /// <summary>
    /// Standard sender-plus-args signature; handlers must subscribe before Execute to receive
    /// messages raised during it.
    /// </summary>
    public delegate void ReorganizationMessageEventHandler(object sender, ReorganizationMessageEventArgs e);
    public interface IReorganizationProvider
    {
        void Execute();

        event ReorganizationMessageEventHandler MessageHandler;
        ReorganizationType Type { get; }
        IConfigurationProvider ConfigurationProvider { get; set; }
        DatabaseEngineType DatabaseEngineType { get; }
        String Description { get; }
    }
}
