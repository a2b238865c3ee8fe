using System;
using System.Collections.Generic;
using System.Windows;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Infragistics.Windows.DataPresenter.Events;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace WpfApplication2
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Caret offset saved when an edit in xamDataGrid2 last ended. One value serves every
        /// expression cell, and it starts at 0, so an insertion made before any edit goes at the
        /// front.
        /// </summary>
        private int position = 0;
        public MainWindow()
        {
            InitializeComponent();


            // From Here starts the first DataGrid
            List<Variables> variables = new List<Variables>();
            variables.Add(new Variables { Variable = "Variable1" });
            variables.Add(new Variables { Variable = "Variable2" });
            variables.Add(new Variables { Variable = "Variable3" });

            // Each grid binds DataSource to its own DataContext, so assigning it here fills that
            // grid.
            xamDataGrid1.DataContext = new ObservableCollection<Variables>(variables);
            // End of first DataGrid

            // From Here starts the second DataGrid
            List<Expressions> expressions = new List<Expressions>();
            expressions.Add(new Expressions { Expression = "Expression1" });
            expressions.Add(new Expressions { Expression = "Expression2" });
            expressions.Add(new Expressions { Expression = "Expression3" });

            xamDataGrid2.DataContext = new ObservableCollection<Expressions>(expressions);
            // End of second DataGrid
        }

        private void xamDataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Without an active cell in the expression grid there is nowhere to insert, so the
            // double-click is ignored.
            if (xamDataGrid2.ActiveRecord == null || xamDataGrid2.ActiveRecord.DataPresenter.ActiveCell == null)
                return;

            // This gets the control where I need to add the text (in this case, I know it's a XamTextEditor).
            XamTextEditor Active_Cell = Infragistics.Windows.Utilities.GetDescendantFromType(Infragistics.Windows.DataPresenter.CellValuePresenter.FromCell(xamDataGrid2.ActiveRecord.DataPresenter.ActiveCell), typeof(XamTextEditor), true) as XamTextEditor;

            // This gets the text to add.
            Variables variable = xamDataGrid1.ActiveDataItem as Variables;
            if (Active_Cell == null || variable == null)
                return;

            // I know the cell is in ValueEditMode
            Active_Cell.StartEditMode();

            string text_to_add = variable.Variable;

            // Setting the position where to add; an offset saved in a longer cell goes to the end of this one
            int offset = Math.Min(position, Active_Cell.Text.Length);
            Active_Cell.SelectionStart = offset;

            // Adding the text. As a result the original text (Active_Cell.Text) is modified.
            Active_Cell.Text = Active_Cell.Text.Insert(offset, text_to_add);

            // Just to see that it works
            System.Console.WriteLine(Active_Cell.Text);

            // Setting the position where to stay for the next insertion
            Active_Cell.SelectionStart = offset + text_to_add.Length;
        }

        private void xamDataGrid2_EditModeEnding(object sender, EditModeEndingEventArgs e)
        {
            // This happens just before the editor is hidden. Here I get the position where I have to add the next text for the other XamDataGrid.
            position = (e.Editor as XamTextEditor).SelectionStart;
        }
       
    }
}
