/*
 * Saves and deletes KB models inside a knowledge-base transaction, wrapping each operation in a
 * named state hold and before/during/after events. Save skips models in View mode. For existing
 * models it acquires a "Saving" state, lets BeforeSaveKBModel handlers cancel, then writes the
 * model, its parts, cross references and checksum. It raises SavingKBModel before commit,
 * registers the model with the KB and finally marks it View. Delete follows the same shape under a
 * "Deleting" state, and Validate combines the result of every part's validation.
 */
using System;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Managers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Layers.BL.Managers
{
    public class KBModelManager : IKBModelManager
    {
        [KBEventPublication("event://KnowledgeBase/BeforeSaveKBModel")]
        public event EventHandler<KBModelCancelEventArgs> BeforeSaveKBModel;

        [KBEventPublication("event://KnowledgeBase/SavingKBModel")]
        public event EventHandler<KBModelEventArgs> SavingKBModel;

        [KBEventPublication("event://KnowledgeBase/AfterSaveKBModel")]
        public event EventHandler<KBModelEventArgs> AfterSaveKBModel;

        [KBEventPublication("event://KnowledgeBase/BeforeDeleteKBModel")]
        public event EventHandler<KBModelCancelEventArgs> BeforeDeleteKBModel;

        [KBEventPublication("event://KnowledgeBase/DeletingKBModel")]
        public event EventHandler<KBModelEventArgs> DeletingKBModel;

        [KBEventPublication("event://KnowledgeBase/AfterDeleteKBModel")]
        public event EventHandler<KBModelCancelEventArgs> AfterDeleteKBModel;

        public void Save(KBModel model, SavePreferences preferences)
        {
            // A model in View mode counts as unchanged, so nothing is saved and no event is
            // raised.
            if (model.Mode != Mode.View)
            {
                // The same Guid is passed to AcquireState and ReleaseState so the finally block
                // releases exactly this hold.
                Guid guid = Guid.NewGuid();
                bool isCreating = model.Mode == Mode.Create;
                try
                {
                    if (!isCreating)
                    {
                        KBStateManager.AcquireState("Saving", model, guid);
                    }

                    KBModelCancelEventArgs e = new KBModelCancelEventArgs(model);
                    // Copying the delegate to a local before the null check keeps a handler that
                    // unsubscribes between check and call from causing a NullReferenceException.
                    var beforeSaveKbModel = BeforeSaveKBModel;
                    if (beforeSaveKbModel != null)
                    {
                        beforeSaveKbModel(this, e);
                    }

                    // If any handler sets Cancel, the save stops before a transaction is opened,
                    // and the finally block still releases the state.
                    if (e.Cancel)
                    {
                        throw new GxException(e.CancelMessage);
                    }

                    using (KnowledgeBase.Transaction transaction = model.KB.BeginTransaction())
                    {
                        // Each part is saved with the model as its parent, after the model itself.
                        KBModelPartCollection parts = model.Parts;

                        EntityManager.Save(model, preferences);

                        foreach (KBModelPart part in parts)
                        {
                            EntityManager.SaveWithParent(part, model);
                        }

                        ModelManager.SaveCrossReference(model.GetDesignModel(), model);

                        Checksum.Save(model);

                        // SavingKBModel handlers run inside the open transaction, so an exception
                        // from one skips both Commit and AddModel.
                        var savingKbModel = SavingKBModel;
                        if (savingKbModel != null)
                        {
                            savingKbModel(this, new KBModelEventArgs(model));
                        }

                        transaction.Commit();

                        // The model is registered with the KB only once the commit has succeeded.
                        model.KB.AddModel(model);
                    }

                    var afterSaveKbModel = AfterSaveKBModel;
                    if (afterSaveKbModel != null)
                    {
                        afterSaveKbModel(this, new KBModelEventArgs(model));
                    }
                    // View is set last, after the after-save handlers return, so calling Save
                    // again with the same model does nothing.
                    model.Mode = Mode.View;
                }
                finally
                {
                    if (!isCreating)
                    {
                        KBStateManager.ReleaseState("Saving", model, guid);
                    }
                }
            }
        }

        public void Delete(KBModel model)
        {
            // Unlike Save, Delete always takes the state hold, whatever the model's mode.
            Guid stateId = Guid.NewGuid();
            try
            {
                KBStateManager.AcquireState("Deleting", model, stateId);
                
                KBModelCancelEventArgs e = new KBModelCancelEventArgs(model);
                var beforeDeleteKbModel = BeforeDeleteKBModel;
                if (beforeDeleteKbModel != null)
                {
                    beforeDeleteKbModel(this, e);
                }

                if (e.Cancel)
                {
                    throw new GxException(e.CancelMessage);
                }

                using (KnowledgeBase.Transaction transaction = model.KB.BeginTransaction())
                {
                    // Mode becomes Delete inside the transaction, before ModelManager.Delete runs.
                    model.Mode = Mode.Delete;
                    ModelManager.Delete(model.GetDesignModel(), model);

                    var deletingKbModel = DeletingKBModel;
                    if (deletingKbModel != null)
                    {
                        deletingKbModel(this, new KBModelEventArgs(model));
                    }
                    transaction.Commit();
                    model.KB.RemoveModel(model);
                }
                var afterDeleteKbModel = AfterDeleteKBModel;
                if (afterDeleteKbModel != null)
                {
                    afterDeleteKbModel(this, new KBModelCancelEventArgs(model));
                }
            }
            finally
            {
                KBStateManager.ReleaseState("Deleting", model, stateId);
            }
        }

        public bool Validate(KBModel model, OutputMessages output)
        {
            // A null model returns false before output is checked, so a null output only throws
            // when a model is given.
            if (model == null)
            {
                return false;
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            bool isValid = true;
            foreach (KBModelPart part in model.Parts)
            {
                // part.Validate comes first so every part runs and writes its messages even after
                // an earlier failure; for parts returning true, false, true the result is false.
                isValid = part.Validate(output) && isValid;
            }
            return isValid;
        }
    }
}
