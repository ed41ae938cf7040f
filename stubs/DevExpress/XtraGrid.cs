// Stand-in for DevExpress.XtraGrid: DevExpress is served by no registry here. The grid is a plain
// DataGridView; its views only hold the settings that src/ makes.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Stand-in: a grid control with its main view and the collection of its views.
    /// </summary>
    public class GridControl : System.Windows.Forms.DataGridView
    {
        private Views.Base.BaseView _MainView;
        private readonly List<Views.Base.BaseView> _ViewCollection = new List<Views.Base.BaseView>();

        /// <summary>
        /// Die Ansicht, in der das Grid seine Daten zeigt.
        /// </summary>
        public Views.Base.BaseView MainView
        {
            get { return _MainView; }
            set { _MainView = value; }
        }

        /// <summary>
        /// Alle Ansichten des Grids.
        /// </summary>
        public List<Views.Base.BaseView> ViewCollection
        {
            get { return _ViewCollection; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Stand-in: a view of a GridControl.
    /// </summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _GridControl;
        private string _Name = string.Empty;

        public GridControl GridControl
        {
            get { return _GridControl; }
            set { _GridControl = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Stand-in: the table view of a GridControl.
    /// </summary>
    public class GridView : Base.BaseView
    {
    }
}
