/*
 * Lets the user change one DataRow in a modal dialog. Edit copies the row into a one-row table,
 * lays out a label and a bound field for each column of that copy, and shows the form with the
 * AppContext as its owner. Only after OK are the copy's values moved into the real row and
 * accepted.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits the values of one result row in a dialog with one field per column; OK writes the
/// edited values back into the row, Cancel leaves it as it was.
/// </summary>
internal sealed class RowEditor
{
    private AppContext context;

    private DataRow row;

    public RowEditor(AppContext appContext, DataRow dataRow)
    {
        this.context = appContext;
        this.row = dataRow;
    }

    public void Edit()
    {
        // The fields are bound to a one-row copy, so a cancelled edit never touches the row.
        DataTable copy = this.row.Table.Clone();
        // Clone copies only the columns and constraints, no rows; ImportRow adds this row's
        // values, so copy.Rows[0] exists when the values are copied back.
        copy.ImportRow(this.row);
        // With a null data member the source lists the copy's default view, whose current item is
        // its single row.
        BindingSource bindingSource = new BindingSource(copy, null);
        using (Form form = new Form())
        {
            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.AutoScroll = true;
            layout.ColumnCount = 2;
            // Labels and fields are added in pairs, so the two-column layout puts each label to
            // the left of its field.
            foreach (DataColumn column in copy.Columns)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Text = column.ColumnName;
                Control field;
                // Only bool columns get a check box; numbers, dates and all other types are edited
                // as text and parsed back by the binding's formatting.
                if (column.DataType == typeof(bool))
                {
                    field = new CheckBox();
                    field.DataBindings.Add("Checked", bindingSource, column.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                }
                else
                {
                    field = new TextBox();
                    field.Width = 280;
                    field.DataBindings.Add("Text", bindingSource, column.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                }
                layout.Controls.Add(label);
                layout.Controls.Add(field);
            }
            // RightToLeft flow puts the first button added, Cancel, at the right edge, with OK to
            // its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            Button cancelButton = new Button();
            cancelButton.AutoSize = true;
            cancelButton.Text = ResourceStrings.ye(1574696093);
            cancelButton.DialogResult = DialogResult.Cancel;
            Button okButton = new Button();
            okButton.AutoSize = true;
            okButton.Text = ResourceStrings.ye(1574696084);
            okButton.DialogResult = DialogResult.OK;
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // Adding the Fill panel before the Bottom strip lets the strip claim the bottom edge
            // first, so the panel fills only what is left.
            form.Controls.Add(layout);
            form.Controls.Add(buttons);
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            form.ClientSize = new Size(460, 500);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // The row indexer throws if the row's table has no column of this name.
            form.Text = this.row[ResourceStrings.ye(1574697692)].ToString();
            if (form.ShowDialog(this.context) == DialogResult.OK)
            {
                // Pushes any edit still pending on the binding's current item into the copy before
                // its values are read.
                bindingSource.EndEdit();
                // As in SelectionForm, the values are committed straight into the row.
                this.row.BeginEdit();
                this.row.ItemArray = copy.Rows[0].ItemArray;
                // AcceptChanges ends the edit begun above and marks the row Unchanged, so
                // GetChanges or an adapter update will not see these values as pending.
                this.row.AcceptChanges();
            }
        }
    }
}
