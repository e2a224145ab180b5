using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Shows a table read-only in a grid whose column captions are given apart from the table.
/// </summary>
internal sealed class DataGridForm : Form
{
    private DataGridView grid;
    private string[] headers;

    public DataGridForm()
    {
        this.grid = new DataGridView();
        this.grid.Dock = DockStyle.Fill;
        this.grid.ReadOnly = true;
        this.grid.AllowUserToAddRows = false;
        this.grid.AllowUserToDeleteRows = false;
        this.Controls.Add(this.grid);
        this.ClientSize = new System.Drawing.Size(600, 400);
        this.StartPosition = FormStartPosition.CenterParent;
        this.ShowInTaskbar = false;
        this.Load += new EventHandler(this.FormLoaded);
    }

    internal void SetDataTable6(DataTable table)
    {
        this.grid.DataSource = table;
    }

    internal void SetColumnHeaders(string[] headers)
    {
        this.headers = headers;
    }

    /// <summary>
    /// The grid makes its columns from the table once it is shown, so the captions go on here.
    /// </summary>
    private void FormLoaded(object sender, EventArgs e)
    {
        for (int i = 0; i < this.headers.Length; i++)
        {
            this.grid.Columns[i].HeaderText = this.headers[i];
        }
    }
}
