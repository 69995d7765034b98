/*
 * Base class for conversions that visit every object of each default-type model. For each model,
 * Execute calls the ExecuteOnModel hook once, then walks the model's objects and applies
 * ExecuteOnObject to those that ShouldExecuteOnObject accepts. Subclasses supply Id, Message and
 * the action for each object. By default the model hook does nothing and the filter accepts every
 * object.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using System.Linq;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal abstract class BaseConversionForAllObjects : IConversion
    {
        public abstract string Id { get; }

        public abstract string Message { get; }

        protected abstract void ExecuteOnObject(KBObject kbObject);

        public bool Execute(KnowledgeBase kb)
        {
            bool error = false;
            // Only models of the default type are visited.
            foreach (KBModel model in kb.Models.Where(m => m.Type == Jalnora.Udm.Framework.ModelType.Default))
            {
                model.AllowSaveInReadOnly = true;
                try
                {
                    ExecuteOnModel(model);
                    // Objects are enumerated inside a scoped model object cache, which is disposed
                    // after the model's pass.
                    using (var cache = new Architecture.Common.Cache.ScopedModelObjectCache())
                    {
                        { //Scope of Cache
                            foreach (var kbObject in model.Objects)
                            {
                                if (ShouldExecuteOnObject(kbObject))
                                {
                                    CommonServices.Output.AddLine(Messages.FormatProcessingEntity(kbObject.GetFullName()));
                                    ExecuteOnObject(kbObject);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionManager.LogException(ex);
                    CommonServices.Output.AddErrorLine(ex);
                    // An exception stops the rest of this model, but later models are still
                    // visited, and the conversion then returns false.
                    error = true;
                }
                finally
                {
                    model.AllowSaveInReadOnly = false;
                }
            }

            return !error;
        }

        public bool IsNeededFrom90
        {
            get
            {
                // Conversions built on this base are skipped by After90Conversion.
                return false;
            }
        }

        protected virtual void ExecuteOnModel(KBModel model)
        {

        }

        protected virtual bool ShouldExecuteOnObject(KBObject kbObject)
        {
            return true;
        }
    }
}
