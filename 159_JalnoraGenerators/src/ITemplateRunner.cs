/*
 * Contracts for running templates. A runner renders a template with parameters and context into a
 * writer, hands out output writers by template or by name, copies files and directories, expands
 * one template into several, and renders template groups. Its base, output and platform-relative
 * paths, named variables and current item are set through setters, and a factory creates runners.
 */
using System.IO;
using Jalnora.Generators.Definitions;
using System.Collections.Generic;

namespace Jalnora.Generators
{
    #region Interfaces
    public interface ITemplateRunner
    {
        void Generate(TextWriter stringWriter, GeneratorSpecificationStrategyTemplate template, object parameters, IDictionary<string, object> context);
        string GetOutputDirectory();
        TextWriter GetOutput(GeneratorSpecificationStrategyTemplate template, object data);
        TextWriter GetOutput(string templateName, object data);
        void Setup(object item);
        void SetBasePath(string path);
        void SetOutputPath(string path);
        void SetPlatformRelativePath(string path);
        void SetVariable(string name, object value);
        void CopyFile(GeneratorSpecificationStrategyCopyFile file);
        void CopyDirectory(GeneratorSpecificationStrategyCopyDirectory dir);
        List<GeneratorSpecificationStrategyTemplate> GetTemplates(GeneratorSpecificationStrategyTemplate template, object data);
        void GenerateTemplateGroup(GeneratorSpecificationStrategyGroup group, object param);
    }

    public interface ITemplateRunnerFactory
    {
        ITemplateRunner CreateTemplateRunner();
    }
    #endregion
}
