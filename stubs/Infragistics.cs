// Stand-in for the Infragistics WPF data grid (XamDataGrid and XamTextEditor), which no package
// registry serves. It holds only the members that MainWindow uses: a row for each item of
// DataSource, a text editor cell for each public property, the active cell, and edit mode.
using System;
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows
{
    public static class Utilities
    {
        public static DependencyObject GetDescendantFromType(DependencyObject parent, Type type, bool allowSubclasses)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child.GetType() == type || (allowSubclasses && type.IsInstanceOfType(child)))
                    return child;
                DependencyObject descendant = GetDescendantFromType(child, type, allowSubclasses);
                if (descendant != null)
                    return descendant;
            }
            return null;
        }
    }
}

namespace Infragistics.Windows.Editors
{
    /// <summary>
    /// A text box that takes input only in edit mode.
    /// </summary>
    public class XamTextEditor : TextBox
    {
        public XamTextEditor()
        {
            IsReadOnly = true;
        }

        public void StartEditMode()
        {
            IsReadOnly = false;
            Focus();
        }
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class EditModeEndingEventArgs : EventArgs
    {
        public XamTextEditor Editor { get; internal set; }
    }
}

namespace Infragistics.Windows.DataPresenter
{
    public class Record
    {
        public XamDataGrid DataPresenter { get; internal set; }

        internal object DataItem;
    }

    public class Cell
    {
        internal CellValuePresenter Presenter;
    }

    public class CellValuePresenter : Decorator
    {
        public static CellValuePresenter FromCell(Cell cell)
        {
            // This stub has no virtualization, so it always returns the presenter created with the
            // cell; XamDataGrid can return null for a cell whose presenter is not in view.
            return cell.Presenter;
        }
    }

    /// <summary>
    /// Shows a row for each item of DataSource. A cell becomes active, and its editor enters edit
    /// mode, when the editor gets keyboard focus; the edit ends when the editor loses it.
    /// </summary>
    public class XamDataGrid : ContentControl
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            "DataSource", typeof(IEnumerable), typeof(XamDataGrid), new PropertyMetadata(OnDataSourceChanged));

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public Record ActiveRecord { get; private set; }

        public Cell ActiveCell { get; private set; }

        public object ActiveDataItem
        {
            get { return ActiveRecord == null ? null : ActiveRecord.DataItem; }
        }

        public event EventHandler<EditModeEndingEventArgs> EditModeEnding;

        private static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            XamDataGrid grid = (XamDataGrid)d;
            StackPanel rows = new StackPanel();
            if (e.NewValue != null)
            {
                // Rows are built once, from the items present when DataSource is set, because the
                // stub does not watch INotifyCollectionChanged; XamDataGrid, unlike this stub,
                // adds and removes records as the bound collection changes.
                foreach (object item in (IEnumerable)e.NewValue)
                {
                    Record record = new Record { DataPresenter = grid, DataItem = item };
                    UniformGrid row = new UniformGrid { Rows = 1 };
                    foreach (PropertyInfo property in item.GetType().GetProperties())
                        row.Children.Add(grid.CreateCell(record, property.Name));
                    rows.Children.Add(row);
                }
            }
            grid.Content = rows;
        }

        private CellValuePresenter CreateCell(Record record, string propertyName)
        {
            XamTextEditor editor = new XamTextEditor();
            editor.SetBinding(TextBox.TextProperty, new Binding(propertyName)
            {
                Source = record.DataItem,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            Cell cell = new Cell { Presenter = new CellValuePresenter { Child = editor } };
            editor.GotKeyboardFocus += delegate
            {
                ActiveRecord = record;
                ActiveCell = cell;
                editor.IsReadOnly = false;
            };
            editor.LostKeyboardFocus += delegate
            {
                if (editor.IsReadOnly)
                    return;
                if (EditModeEnding != null)
                    EditModeEnding(this, new EditModeEndingEventArgs { Editor = editor });
                editor.IsReadOnly = true;
            };
            return cell.Presenter;
        }
    }
}
