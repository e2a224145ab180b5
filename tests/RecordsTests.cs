using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

/// <summary>
/// The jobs of the charts, records and documents part, each run through the part's own controls.
/// </summary>
public class RecordsTests
{
    /// <summary>
    /// Closes every modal window (dialog or message box) as soon as it opens, after handing it to
    /// the action; stop the returned timer when done.
    /// </summary>
    private static Timer CloseModals(Action<Form> seen)
    {
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                {
                    seen(form);
                    form.Close();
                    return;
                }
            }
        };
        timer.Start();
        return timer;
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    [Fact]
    public void ChartMenuShowsAPictureOfTheChart()
    {
        using (Form host = new Form())
        {
            ContextMenuChart chart = new ContextMenuChart();
            chart.ChartAreas.Add(new ChartArea());
            chart.Series.Add(new Series());
            chart.Titles.Add(new Title());
            chart.Titles[0].Text = "Weight";
            chart.Size = new Size(300, 200);
            host.Controls.Add(chart);
            host.Show();
            string title = null;
            Size pictureSize = Size.Empty;
            Timer closer = CloseModals(preview =>
            {
                title = preview.Text;
                foreach (Control control in preview.Controls)
                {
                    PictureBox picture = control as PictureBox;
                    if (picture != null)
                    {
                        pictureSize = picture.Image.Size;
                    }
                }
            });
            chart.ContextMenuStrip.Items[0].PerformClick();
            closer.Stop();
            Assert.Equal("Weight", title);
            Assert.Equal(chart.Size, pictureSize);
        }
    }

    [Fact]
    public void CsvReaderWidensTheTableAsLongerLinesComeAndTrims()
    {
        string separator = EmbeddedStrings.LookupString(-896207119);
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, " a " + separator + "*b*\n\nc" + separator + "d" + separator + "e\n", Encoding.ASCII);
            DataTable table = CsvTableReader.ReadCsv(path, true, new char[] { '*' }, Encoding.ASCII);
            Assert.Equal(3, table.Columns.Count);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("a", table.Rows[0][0]);
            Assert.Equal("b", table.Rows[0][1]);
            Assert.Equal(DBNull.Value, table.Rows[0][2]);
            Assert.Equal("e", table.Rows[1][2]);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void SelectorPanelReportsOnlyTheUsersChoices()
    {
        DataTable table = new DataTable();
        table.Columns.Add(LookupSchema.DescriptionColumn, typeof(string));
        table.Columns.Add(LookupSchema.ValueColumn, typeof(string));
        table.Columns.Add(LookupSchema.ExtraColumn, typeof(string));
        table.Rows.Add("d1", "Sunny", "k1");
        table.Rows.Add("d2", "Rain", "k2");
        using (SelectorPanel panel = new SelectorPanel())
        {
            panel.MainTable(table);
            panel.SecondaryTable(table);
            int changes = 0;
            panel.AddSelectionChanged((s, e) => changes++);
            panel.LeftValue("d2");
            panel.RightValue("unknown");
            Assert.Equal("d2", panel.LeftValue());
            Assert.Equal(string.Empty, panel.RightValue());
            Assert.Equal(0, changes);
            panel.MiddleCombo().SelectedIndex = 1;
            Assert.Equal(1, changes);
            Assert.Equal("d1", panel.MiddleValue());
        }
    }

    /// <summary>
    /// A file found by the hidden-message search is listed with the folder that holds it.
    /// </summary>
    [Fact]
    public void MessageSearchListsAHitWithItsFolder()
    {
        DataTable messages = new DataTable();
        foreach (string name in new[] { "_strDkde", "_strOya", "_strFile", "_strRtf", "_strDpth" })
        {
            messages.Columns.Add(name, typeof(string));
        }
        messages.Columns.Add("_isnpn", typeof(bool));
        messages.Rows.Add("1", string.Empty, "Docs", string.Empty, "1", false);
        messages.Rows.Add("2", "1", "note.txt", string.Empty, "2", false);
        int boxes = 0;
        Timer closer = CloseModals(box => boxes++);
        try
        {
            using (SearchResultsForm form = new SearchResultsForm())
            {
                form.SetResultsTable(messages);
                form.Show();
                Field<LabeledTextBox>(form, "_txtUnggah").Text = "note";
                Field<Button>(form, "_btnHapus").PerformClick();
                ListViewItem hit = Field<ListView>(form, "_lstHasil").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "note.txt", "Docs" }, new[] { hit.SubItems[0].Text, hit.SubItems[1].Text });
                Assert.Equal(0, boxes);
            }
        }
        finally
        {
            closer.Stop();
        }
    }

    [Fact]
    public void SearchWindowLoadsTheLookupFileAndSetsItsDisplayColumns()
    {
        string path = AppUtilities.GetStartupLogFolder() + ThemeCatalog.ProfileKey;
        string separator = EmbeddedStrings.LookupString(-896207119);
        int messages = 0;
        Timer closer = CloseModals(message => messages++);
        try
        {
            using (RecordSearchForm form = new RecordSearchForm(true))
            {
                Assert.Null(form.LoadLookupData());
                Assert.Equal(1, messages);
                File.WriteAllLines(path, new string[] {
                    string.Join(separator, new[] { "1", "1", "1000001", "North", "Harbor", "First", "A", "A1", "Office" }),
                    string.Join(separator, new[] { "2", "2", "20", "South", "Hill", "Park", "B", "B1", "Home" }) });
                DataTable table = form.LoadLookupData();
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("100" + EmbeddedStrings.LookupString(-896253664) + "0001", table.Rows[0][RecordSearchForm.FormattedCodeFieldName]);
                Assert.Equal("20", table.Rows[1][RecordSearchForm.FormattedCodeFieldName]);
                Assert.Equal("NorthHarborFirst", table.Rows[0][RecordSearchForm.SearchTextFieldName]);
                DataTable categories = new DataTable();
                categories.Columns.Add(LookupSchema.ValueColumn, typeof(string));
                categories.Columns.Add(LookupSchema.DescriptionColumn, typeof(string));
                categories.Rows.Add("A", "Area A");
                form.SetLookupTable(categories);
                form.SetDataTable8(table);
                form.Show();
                Application.DoEvents();
                ListView items = Field<ListView>(form, "listViewDisplayItem");
                Field<ToolStripMenuItem>(form, "toolStripMenuItemUncheckAll").PerformClick();
                Assert.Empty(items.CheckedItems);
                int before = messages;
                Field<Button>(form, "buttonRetrieve").PerformClick();
                Assert.Equal(before + 1, messages);
                Field<ToolStripMenuItem>(form, "toolStripMenuItemCheckAll").PerformClick();
                Assert.Equal(items.Items.Count, items.CheckedItems.Count);
                Field<Button>(form, "buttonDefault").PerformClick();
                Assert.Equal(5, items.CheckedItems.Count);
                Assert.True(items.Items[1].Checked && !items.Items[0].Checked);
            }
        }
        finally
        {
            closer.Stop();
            File.Delete(path);
        }
    }
}
