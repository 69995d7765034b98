/*
 * Links one activity's application parameter to an application data definition of a process
 * definition. It keeps only the keys and builds each related object the first time it is read. The
 * process definition id feeds both Activity and ApplicationDataDefinition, while the guid feeds
 * both Application and Parameter. Each object is built once from the keys current at that moment
 * and then cached, and neither the constructor nor Load clears those caches.
 */
using System;
using GeneXus.Application;

namespace PelnoDor.API
{
    public class ApplicationParameterMapping : LazyLoading
    {
        private Int32 _processDefinitionId;
        private Int16 _activityId;
        private string _guid;
        private Int16 _index;
        private Activity _activity;
        private Application _application;
        private ApplicationParameter _parameter;
        private ApplicationDataDefinition _appData;
        private string _appDataName;

        public ApplicationParameterMapping(IGxContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Sets the keys only; no related object is built until its property is read.
        /// </summary>
        internal ApplicationParameterMapping(IGxContext context, Int32 processDefinitionId, Int16 activityId, string guid, Int16 index, string appDataName)
            : base(context)
        {
            _processDefinitionId = processDefinitionId;
            _activityId = activityId;
            _guid = guid;
            _index = index;
            _appDataName = appDataName;
        }

        /// <summary>
        /// Keyed by the guid alone; Parameter uses the same guid together with the index.
        /// </summary>
        public Application Application
        {
            get
            {
                if (_application == null)
                {
                    _application = new Application(GXContext, _guid);
                }
                return _application;
            }
        }

        public ApplicationDataDefinition ApplicationDataDefinition
        {
            get
            {
                if (_appData == null)
                {
                    _appData = new ApplicationDataDefinition(GXContext, _processDefinitionId, _appDataName);
                }
                return _appData;
            }
        }

        public Activity Activity
        {
            get
            {
                if (_activity == null)
                {
                    _activity = new Activity(GXContext, _processDefinitionId, _activityId);
                }
                return _activity;
            }
        }

        /// <summary>
        /// Exposes the key without building an Activity, unlike the Activity property.
        /// </summary>
        internal Int32 ProcessDefinitionId
        {
            get
            {
                return _processDefinitionId;
            }
        }

        internal Int16 ActivityId
        {
            get
            {
                return _activityId;
            }
        }

        public ApplicationParameter Parameter
        {
            get
            {
                if (_parameter == null)
                {
                    _parameter = new ApplicationParameter(GXContext, _guid, _index);
                }
                return _parameter;
            }
        }

        /// <summary>
        /// Overwrites the keys and then calls base.Load. Application, Activity, Parameter and
        /// ApplicationDataDefinition objects built before this call stay cached and keep their old
        /// keys.
        /// </summary>
        internal void Load(Int32 processDefinitionId, Int16 activityId, string guid, Int16 index, string appDataName)
        {
            _processDefinitionId = processDefinitionId;
            _activityId = activityId;
            _guid = guid;
            _index = index;
            _appDataName = appDataName;

            base.Load();
        }
    }
}
