/*
 * Serves as a base for drawer components that can be chained: a component may point at another
 * IDrawerComponent, and each PropertyChanged raised by that inner component is raised again from
 * this one with the inner sender kept. Derived classes set Drawer through the protected setter,
 * which raises PropertyChanged only when the reference changes. The component owns a Container
 * that is disposed with it.
 */
using System;
using System.ComponentModel;
using NGridDrawer.Partitions;
using NGridDrawer.Draw;

namespace NGridDrawer.Components
{
    public abstract class DrawerComponent : Component, IDrawerComponent
    {
        private System.ComponentModel.IContainer _components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._components = new System.ComponentModel.Container();
        }

        #region Ctor

        protected DrawerComponent() : base()
        {
            InitializeComponent();
        }

        protected DrawerComponent(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        #endregion 

        #region Drawer

        private IPartitionDrawer _drawer;

        public virtual IPartitionDrawer Drawer
        {
            get { return _drawer; }
            protected set
            {
                // Interface references compare by identity, so reassigning the same drawer
                // instance raises nothing.
                if (_drawer == value) return;
                _drawer = value;
                OnPropertyChanged("Drawer");
            }
        }

        #endregion 

        #region Component 

        private IDrawerComponent _component;

        public virtual IDrawerComponent Component
        {
            get { return _component; }
            set
            {
                if (_component == value) return;

                // Rejects linking the component to itself, which would forward its own events back
                // into itself without end.
                if (Equals(value))
                    throw new InvalidOperationException("Choose an other component please.");

                // The previous inner component is unhooked first, so once replaced it no longer
                // forwards through this one.
                if (_component != null)
                    _component.PropertyChanged -= onPropertyChanged;

                _component = value;
                if (_component != null)
                {
                    _component.PropertyChanged += onPropertyChanged;
                }

                OnPropertyChanged("Component");
            }
        }

        #endregion 

        #region PropertyChanged

        /// <summary>
        /// The original sender is passed through, so a listener can tell a forwarded change, whose
        /// sender is the inner component, from a local one, whose sender is this.
        /// </summary>
        private void onPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(sender, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            onPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion 
    }
}
