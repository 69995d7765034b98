// Stand-in for the XtraReports designer host: the System.ComponentModel.Design services a report designer offers
// (designer host and container, sites, selection, component changes, names, transactions, menu commands, services),
// written for the report editor's design panel. Each report control added to the report is sited here and gets its
// designer (the type its XRDesigner attribute names, else the one of its kind).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    internal class DesignerHost : IDesignerHost, IContainer, IComponentChangeService, ISelectionService, INameCreationService
    {
        private readonly ServiceContainer services = new ServiceContainer();
        private readonly IServiceProvider parent;
        private readonly List<IComponent> components = new List<IComponent>();
        private readonly Dictionary<IComponent, IDesigner> designers = new Dictionary<IComponent, IDesigner>();
        private readonly List<object> selection = new List<object>();
        private int transactions;

        public DesignerHost(IServiceProvider parent)
        {
            this.parent = parent;
            services.AddService(typeof(IDesignerHost), this);
            services.AddService(typeof(IContainer), this);
            services.AddService(typeof(IComponentChangeService), this);
            services.AddService(typeof(ISelectionService), this);
            services.AddService(typeof(INameCreationService), this);
        }

        public ServiceContainer Services { get { return services; } }

        #region IContainer
        public ComponentCollection Components { get { return new ComponentCollection(components.ToArray()); } }

        public void Add(IComponent component) { Add(component, null); }

        public void Add(IComponent component, string name)
        {
            if (component == null || components.Contains(component)) return;
            XRControl control = component as XRControl;
            if (string.IsNullOrEmpty(name) && control != null) name = control.Name;
            // An empty or already used name (case ignored) is quietly replaced here by one from
            // CreateName, while System.ComponentModel.Container.Add throws ArgumentException for a
            // duplicate name.
            if (string.IsNullOrEmpty(name) || IsNameUsed(name)) name = CreateName(this, component.GetType());
            if (ComponentAdding != null) ComponentAdding(this, new ComponentEventArgs(component));
            components.Add(component);
            component.Site = new Site(this, component, name);
            if (RootComponent == null) RootComponent = component;
            IDesigner designer = CreateDesigner(component);
            designers[component] = designer;
            designer.Initialize(component);
            if (ComponentAdded != null) ComponentAdded(this, new ComponentEventArgs(component));
            if (control != null)
                foreach (XRControl child in control.Controls)
                    Add(child);
        }

        public void Remove(IComponent component)
        {
            if (!components.Contains(component)) return;
            XRControl control = component as XRControl;
            if (control != null)
                foreach (XRControl child in control.Controls)
                    Remove(child);
            if (ComponentRemoving != null) ComponentRemoving(this, new ComponentEventArgs(component));
            if (ComponentRemoved != null) ComponentRemoved(this, new ComponentEventArgs(component));
            components.Remove(component);
            designers.Remove(component);
            selection.Remove(component);
            component.Site = null;
        }

        public void Dispose() { }
        #endregion

        private bool IsNameUsed(string name)
        {
            foreach (IComponent c in components)
                if (c.Site != null && string.Equals(c.Site.Name, name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        private static IDesigner CreateDesigner(IComponent component)
        {
            object[] attributes = component.GetType().GetCustomAttributes(typeof(XRDesignerAttribute), true);
            if (attributes.Length > 0)
            {
                Type type = Type.GetType(((XRDesignerAttribute)attributes[0]).DesignerTypeName, false);
                if (type != null) return (IDesigner)Activator.CreateInstance(type);
            }
            if (component is XtraReportBase) return new ReportDesigner();
            if (component is Band) return new BandDesigner();
            if (component is XRLine) return new XRLineDesigner();
            if (component is XRLabel) return new XRLabelDesigner();
            return new XRControlDesigner();
        }

        #region IDesignerHost
        public bool Loading { get; internal set; }
        public bool InTransaction { get { return transactions > 0; } }
        public IContainer Container { get { return this; } }
        public IComponent RootComponent { get; private set; }
        public string RootComponentClassName { get { return RootComponent == null ? null : RootComponent.GetType().FullName; } }
        public string TransactionDescription { get; private set; }

        /// <summary>
        /// Activated, Deactivated and the TransactionOpening, TransactionOpened and
        /// TransactionClosing events drop their handlers and never fire in this stub, while the
        /// .NET designer host raises TransactionOpening and TransactionOpened from
        /// CreateTransaction and TransactionClosing before TransactionClosed.
        /// </summary>
        public event EventHandler Activated { add { } remove { } }
        public event EventHandler Deactivated { add { } remove { } }
        public event EventHandler LoadComplete;
        public event DesignerTransactionCloseEventHandler TransactionClosed;
        public event DesignerTransactionCloseEventHandler TransactionClosing { add { } remove { } }
        public event EventHandler TransactionOpened { add { } remove { } }
        public event EventHandler TransactionOpening { add { } remove { } }

        internal void RaiseLoadComplete()
        {
            if (LoadComplete != null) LoadComplete(this, EventArgs.Empty);
        }

        public void Activate() { }

        public IComponent CreateComponent(Type componentClass) { return CreateComponent(componentClass, null); }

        public IComponent CreateComponent(Type componentClass, string name)
        {
            IComponent component = (IComponent)Activator.CreateInstance(componentClass);
            Add(component, name);
            return component;
        }

        public DesignerTransaction CreateTransaction() { return CreateTransaction(string.Empty); }

        public DesignerTransaction CreateTransaction(string description)
        {
            transactions++;
            TransactionDescription = description;
            return new Transaction(this, description);
        }

        public void DestroyComponent(IComponent component)
        {
            XRControl control = component as XRControl;
            Remove(component);
            if (control != null && control.Parent != null) control.Parent.Controls.Remove(control);
            component.Dispose();
        }

        public IDesigner GetDesigner(IComponent component)
        {
            IDesigner designer;
            return component != null && designers.TryGetValue(component, out designer) ? designer : null;
        }

        /// <summary>
        /// Type.GetType finds only assembly-qualified names or types in the calling assembly and
        /// mscorlib; the .NET designer host asks ITypeResolutionService first.
        /// </summary>
        public Type GetType(string typeName) { return Type.GetType(typeName); }

        public void AddService(Type serviceType, object serviceInstance) { services.AddService(serviceType, serviceInstance); }
        public void AddService(Type serviceType, object serviceInstance, bool promote) { services.AddService(serviceType, serviceInstance, promote); }
        public void AddService(Type serviceType, ServiceCreatorCallback callback) { services.AddService(serviceType, callback); }
        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote) { services.AddService(serviceType, callback, promote); }
        public void RemoveService(Type serviceType) { services.RemoveService(serviceType); }
        public void RemoveService(Type serviceType, bool promote) { services.RemoveService(serviceType, promote); }
        /// <summary>The host's own services, then those of the panel it was made for.</summary>
        public object GetService(Type serviceType) { return services.GetService(serviceType) ?? parent.GetService(serviceType); }
        #endregion

        private class Transaction : DesignerTransaction
        {
            private readonly DesignerHost host;
            public Transaction(DesignerHost host, string description) : base(description) { this.host = host; }
            protected override void OnCommit() { Close(true); }
            protected override void OnCancel() { Close(false); }
            private void Close(bool commit)
            {
                host.transactions--;
                if (host.TransactionClosed != null) host.TransactionClosed(host, new DesignerTransactionCloseEventArgs(commit, host.transactions == 0));
            }
        }

        private class Site : ISite, IDictionaryService
        {
            private readonly DesignerHost host;
            private readonly Hashtable dictionary = new Hashtable();
            private string name;

            public Site(DesignerHost host, IComponent component, string name)
            {
                this.host = host; Component = component; this.name = name;
            }
            public IComponent Component { get; private set; }
            public IContainer Container { get { return host; } }
            public bool DesignMode { get { return true; } }
            public string Name
            {
                get { return name; }
                set
                {
                    if (name == value) return;
                    if (string.IsNullOrEmpty(value) || (host.IsNameUsed(value) && !string.Equals(name, value, StringComparison.OrdinalIgnoreCase)))
                        throw new ArgumentException("The name '" + value + "' is empty or used by another component.");
                    string old = name;
                    name = value;
                    host.OnComponentRename(Component, old, value);
                }
            }
            public object GetService(Type serviceType)
            {
                if (serviceType == typeof(IDictionaryService)) return this;
                return host.GetService(serviceType);
            }
            public object GetKey(object value) { foreach (DictionaryEntry e in dictionary) if (Equals(e.Value, value)) return e.Key; return null; }
            public object GetValue(object key) { return dictionary[key]; }
            public void SetValue(object key, object value) { dictionary[key] = value; }
        }

        #region IComponentChangeService
        public event ComponentEventHandler ComponentAdded;
        public event ComponentEventHandler ComponentAdding;
        public event ComponentChangedEventHandler ComponentChanged;
        public event ComponentChangingEventHandler ComponentChanging;
        public event ComponentEventHandler ComponentRemoved;
        public event ComponentEventHandler ComponentRemoving;
        public event ComponentRenameEventHandler ComponentRename;

        public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
        {
            if (ComponentChanged != null) ComponentChanged(this, new ComponentChangedEventArgs(component, member, oldValue, newValue));
        }

        public void OnComponentChanging(object component, MemberDescriptor member)
        {
            if (ComponentChanging != null) ComponentChanging(this, new ComponentChangingEventArgs(component, member));
        }

        private void OnComponentRename(IComponent component, string oldName, string newName)
        {
            if (ComponentRename != null) ComponentRename(this, new ComponentRenameEventArgs(component, oldName, newName));
        }
        #endregion

        #region ISelectionService
        public object PrimarySelection { get { return selection.Count > 0 ? selection[0] : null; } }
        public int SelectionCount { get { return selection.Count; } }
        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChanging;

        public bool GetComponentSelected(object component) { return selection.Contains(component); }
        public ICollection GetSelectedComponents() { return selection.ToArray(); }
        public void SetSelectedComponents(ICollection components) { SetSelectedComponents(components, SelectionTypes.Replace); }

        public void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
        {
            if (SelectionChanging != null) SelectionChanging(this, EventArgs.Empty);
            // SelectionTypes.Add is handled like Toggle here, so adding a component that is
            // already selected deselects it; the .NET selection service keeps it selected on Add.
            bool toggle = (selectionType & SelectionTypes.Toggle) != 0 || (selectionType & SelectionTypes.Add) != 0;
            if (!toggle) selection.Clear();
            if (components != null)
                foreach (object c in components)
                {
                    if (c == null) continue;
                    if (toggle && selection.Contains(c)) selection.Remove(c);
                    else if (!selection.Contains(c)) selection.Add(c);
                }
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }
        #endregion

        #region INameCreationService
        public string CreateName(IContainer container, Type dataType)
        {
            string baseName = dataType.Name;
            if (baseName.StartsWith("Gx")) baseName = baseName.Substring(2);
            // Only the first letter is lowered, so XRLabel gives xRLabel1, then xRLabel2, while
            // the XtraReports designer names such a control xrLabel1.
            baseName = char.ToLowerInvariant(baseName[0]) + baseName.Substring(1);
            for (int i = 1; ; i++)
                if (!IsNameUsed(baseName + i)) return baseName + i;
        }

        public bool IsValidName(string name) { return !string.IsNullOrEmpty(name) && !IsNameUsed(name); }

        public void ValidateName(string name)
        {
            if (!IsValidName(name)) throw new ArgumentException("Invalid name: " + name);
        }
        #endregion
    }
}
