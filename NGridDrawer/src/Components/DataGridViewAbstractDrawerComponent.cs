/*
 * Wraps a drawer for a DataGridView as a designer-visible component. A derived class supplies the
 * drawer through InitializeController, and this base builds a new one whenever the DataGridView
 * property is set. Each settable option raises PropertyChanged, and the class listens to its own
 * event. Assigning a grid therefore creates a drawer and hands it the option values set so far,
 * while later option changes are copied onto the existing drawer one property at a time. Options
 * set while no grid is assigned stay only on this component until a drawer exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using NGridDrawer.Draw;
using NGridDrawer.Partitions;

namespace NGridDrawer.Components
{
    [ToolboxBitmap(typeof(PrintDocument), "PrintDocument.bmp")]
    public abstract class DataGridViewAbstractDrawerComponent : Component, IPropertiesDrawer, IDrawerComponent
    {
        #region Ctor

        /// <summary>
        /// The subscription to its own PropertyChanged is what drives drawer creation; without it,
        /// setting DataGridView would never produce a Drawer.
        /// </summary>
        protected DataGridViewAbstractDrawerComponent()
            : base()
        {
            InitializeComponent();
            PropertyChanged += dataGridViewAbstractDrawerComponent_PropertyChanged;
        }

        protected DataGridViewAbstractDrawerComponent(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            // container.Add runs first, so the component is already sited when DesignMode is read;
            // when the site reports design mode, no subscription is made, so the designer never
            // builds or updates a drawer.
            if (!DesignMode)
                PropertyChanged += dataGridViewAbstractDrawerComponent_PropertyChanged;
        } 

        #endregion

        #region Method to initialize the drawer

        /// <summary>
        /// In override of this method, the controller must be instanciated, in charge of the drawing of the DataGridView.
        /// </summary>
        /// <param name="gridView">DataGridView to print.</param>
        /// <returns>Instance of the suitable controller.</returns>
        protected abstract DataGridViewAbstractDrawer InitializeController(DataGridView gridView);

        #endregion
        #region Events definition and utils methods

        #region Drawer

        /// <summary>
        /// Null until a non-null DataGridView is assigned, and replaced by a new instance on each
        /// assignment rather than reused.
        /// </summary>
        private DataGridViewAbstractDrawer _drawer;

        [Browsable(false)]
        public DataGridViewAbstractDrawer Drawer 
        {
            get { return _drawer; }
            private set { _drawer = value; }
        }

        #endregion

        #region DataGridView

        private DataGridView _dataGridView;
        public DataGridView DataGridView 
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = value;
                // Raised even when the same grid is assigned again, which builds a fresh drawer
                // each time.
                OnPropertyChanged("DataGridView");
            }
        }

        #endregion

        #region Component 

        [Browsable(false)]
        public IDrawerComponent Component 
        {
            // Always null, and writes are ignored, so this component never forwards to another
            // IDrawerComponent.
            get { return null; }
            set { }
        }
        [Browsable(false)]
        IPartitionDrawer IDrawerComponent.Drawer 
        {
            // Exposes the same drawer through the IPartitionDrawer-typed member that
            // IDrawerComponent requires.
            get { return Drawer; }
        }

        #endregion

        #region dataGridViewAbstractDrawerComponent_PropertyChanged

        void dataGridViewAbstractDrawerComponent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a DataGridView change rebuilds the drawer. The drawer is created before
            // PropHelper.MovePropertiesTo runs, so values set earlier, such as
            // MustCenterHorizontally set to true before any grid was assigned, are handed over
            // together with this component.
            if (e.PropertyName.Equals("DataGridView"))
            {
                if (DataGridView != null)
                {
                    Drawer = InitializeController(DataGridView);
                    PropHelper.MovePropertiesTo<IPropertiesDrawer>(this, Drawer);
                }
                else
                    Drawer = null;
                // Raised for both a new and a cleared drawer, and it re-enters this handler with
                // the name Drawer.
                OnPropertyChanged("Drawer");
            }

            // Also runs after a rebuild, and for a single option change copies just that property,
            // by name, to the current drawer; with no drawer, the value stays only here.
            if (Drawer != null && PropHelper.ContainsProp<IPropertiesDrawer>(this, e.PropertyName))
            {
                PropHelper.CopyProperty<IPropertiesDrawer>(this, Drawer, e.PropertyName);
            }
        }

        #endregion

        #region PropertyChanged method

        /// <summary>
        /// Raises nothing when no handler is attached, which is the case after the container
        /// constructor runs in design mode.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region PropertyChanged event declaration

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion 

        #endregion
        #region IPropertiesDrawer implementation

        #region MustCenterHorizontally

        private bool _mustCenterHorizontally;

        public bool MustCenterHorizontally 
        {
            get { return _mustCenterHorizontally; }
            // Setters in this region raise PropertyChanged on every assignment, even when the
            // value is unchanged, so each assignment is copied to the drawer again.
            set
            {
                _mustCenterHorizontally = value;
                OnPropertyChanged("MustCenterHorizontally");
            }
        }

        #endregion
        #region MustCenterVertically

        private bool _mustCenterVertically;

        public bool MustCenterVertically
        {
            get { return _mustCenterVertically; }
            set
            {
                _mustCenterVertically = value;
                OnPropertyChanged("MustCenterVertically");
            }
        }

        #endregion
        #region MustFitColumnsToBounds

        private bool _mustFitColumnsToBounds;

        public bool MustFitColumnsToBounds
        {
            get { return _mustFitColumnsToBounds; }
            set
            {
                _mustFitColumnsToBounds = value;
                OnPropertyChanged("MustFitColumnsToBounds");
            }
        }

        #endregion
        #region MustPrintSelectedColumns

        private bool _mustPrintSelectedColumns;

        public bool MustPrintSelectedColumns
        {
            get { return _mustPrintSelectedColumns; }
            set
            {
                _mustPrintSelectedColumns = value;
                OnPropertyChanged("MustPrintSelectedColumns");
            }
        }

        #endregion
        #region MustPrintSelectedRows

        private bool _mustPrintSelectedRows;

        public bool MustPrintSelectedRows
        {
            get { return _mustPrintSelectedRows; }
            set
            {
                _mustPrintSelectedRows = value;
                OnPropertyChanged("MustPrintSelectedRows");
            }
        }

        #endregion
        #region PrintOrder
        private PartitionOrder _printOrder;

        public PartitionOrder PrintOrder
        {
            get { return _printOrder; }
            set
            {
                _printOrder = value;
                OnPropertyChanged("PrintOrder");
            }
        }
        #endregion

        #endregion

        #region Inherited IComponent resources

        /// <summary>
        /// Created by InitializeComponent in both constructors and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer _components;

        #region Components accessor

        protected IContainer Components
        {
            get
            {
                return _components;
            }
            set
            {
                _components = value;
            }
        }

        #endregion
        #region Dispose method

        /// <summary> 
        /// Disposes resources used by this component.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The owned container is disposed only on explicit disposal; the finalizer path, where
            // disposing is false, leaves it alone.
            if (disposing && this.Components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this._components = new System.ComponentModel.Container();
        }
        
        #endregion

        #endregion
    }
}
