// Stand-in for DevExpress.XtraVerticalGrid: DevExpress is served by no registry here. The property grid
// is Windows Forms' PropertyGrid; the description control shows the description of its selected row.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// Stand-in: how the tree buttons of the grid look.
    /// </summary>
    public enum TreeButtonStyle
    {
        Default,
        TreeView
    }

    /// <summary>
    /// Stand-in: a grid that edits the properties of its SelectedObject, one row a property.
    /// </summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        /// <summary>
        /// Verhalten beim Bearbeiten.
        /// </summary>
        public class Verhalten
        {
            public bool ShowEditorOnMouseUp { get; set; }
        }

        /// <summary>
        /// Einstellungen des Kontextmenüs.
        /// </summary>
        public class Menue
        {
            public bool EnableContextMenu { get; set; }
        }

        private readonly Verhalten _OptionsBehavior = new Verhalten();
        private readonly Menue _OptionsMenu = new Menue();

        public PropertyGridControl()
        {
            // die Beschreibung zeigt die PropertyDescriptionControl
            HelpVisible = false;
        }

        public bool AutoGenerateRows { get; set; }

        public TreeButtonStyle TreeButtonStyle { get; set; }

        public Verhalten OptionsBehavior
        {
            get { return _OptionsBehavior; }
        }

        public Menue OptionsMenu
        {
            get { return _OptionsMenu; }
        }

        /// <summary>
        /// Legt die Zeilen aus den Eigenschaften des SelectedObject neu an.
        /// </summary>
        public void RetrieveFields()
        {
            SelectedObject = SelectedObject;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Stand-in: shows the description of the row selected in its PropertyGrid.
    /// </summary>
    public class PropertyDescriptionControl : Label
    {
        private PropertyGridControl _PropertyGrid;

        public PropertyGridControl PropertyGrid
        {
            get { return _PropertyGrid; }
            set
            {
                if (_PropertyGrid != null)
                    _PropertyGrid.SelectedGridItemChanged -= ZeileGewechselt;
                _PropertyGrid = value;
                if (_PropertyGrid != null)
                    _PropertyGrid.SelectedGridItemChanged += ZeileGewechselt;
            }
        }

        private void ZeileGewechselt(object sender, SelectedGridItemChangedEventArgs e)
        {
            PropertyDescriptor descriptor = e.NewSelection == null ? null : e.NewSelection.PropertyDescriptor;
            Text = descriptor == null ? string.Empty : descriptor.DisplayName + ": " + descriptor.Description;
        }
    }
}
