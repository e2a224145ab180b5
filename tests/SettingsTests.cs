using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The jobs of the settings, filter, entry and password dialogs, driven through their controls as
/// a user would; message boxes and the dialogs the code opens itself are answered by a timer.
/// </summary>
public class SettingsTests
{
    private static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private static object Call(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    /// <summary>
    /// Runs the action while every 50 ms each open message box is answered OK (its text is
    /// recorded) and each other new form is handed to answer, posted so that the boxes it raises
    /// are answered too. Returns the texts of the boxes.
    /// </summary>
    private static List<string> Answering(Action action, Action<Form> answer = null)
    {
        List<string> messages = new List<string>();
        Exception failure = null;
        List<Form> before = new List<Form>();
        foreach (Form f in Application.OpenForms)
        {
            before.Add(f);
        }
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                open.Add(f);
            }
            foreach (Form f in open)
            {
                if (before.Contains(f) || !f.Visible)
                {
                    continue;
                }
                if (f.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (answer != null)
                {
                    before.Add(f);
                    Form dialog = f;
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            answer(dialog);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    });
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        if (failure != null)
        {
            throw new Exception("A dialog was answered wrongly.", failure);
        }
        return messages;
    }

    private static string Hidden(int id)
    {
        return EmbeddedStrings.LookupString(id);
    }

    private static void Type(object dialog, string field, string text)
    {
        Get<LabeledTextBox>(dialog, field).Text = text;
    }

    /// <summary>
    /// Fills in the file name of the framework's save dialog and presses its Save button.
    /// </summary>
    private static void SaveAs(Form dialog, string path)
    {
        List<Control> boxes = new List<Control>();
        foreach (Control c in dialog.Controls)
        {
            if (c.GetType() == typeof(ComboBox))
            {
                boxes.Add(c);
            }
        }
        boxes[1].Text = path;
        foreach (Control c in dialog.Controls)
        {
            if (c is Button && c.Text == "Save")
            {
                ((Button)c).PerformClick();
            }
        }
    }

    private static DataTable DefaultOptions()
    {
        return SettingsSchema.CreateDefaultDataSet().Tables[ThemeCatalog.TokenKey];
    }

    [Fact]
    public void OptionsPagesAreSavedToTheSettingsTable()
    {
        DataTable options = DefaultOptions();
        using (SettingsForm form = new SettingsForm())
        {
            form.SetDataTable(options);
            form.Show();
            TreeView pages = Get<TreeView>(form, "pageTreeView");
            pages.SelectedNode = pages.Nodes[10];
            Assert.True(Get<Panel>(form, "tempPanel").Visible);
            Assert.False(Get<Panel>(form, "generalPanel").Visible);
            // The dialog shrinks itself on opening; its buttons stay in sight.
            Assert.True(form.ClientRectangle.Contains(Get<Button>(form, "cancelButton").Bounds));
            Type(form, "titleBox", "Tab one");
            Type(form, "iconKeyBox", "/tmp/icon.png");
            Get<CheckBox>(form, "customFolderCheckBox").Checked = true;
            Type(form, "folderBox", "/tmp/export");
            Get<ColorPicker>(form, "borderColorPicker").SetColor(Color.OrangeRed);
            Get<AmountUpDown>(form, "widthUpDown").Text = "48";
            form.ClickOkButton();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            DataRow row = form.GetSettingsTable().Rows[0];
            Assert.Equal("Tab one", row[SettingsSchema.SettingsColumn02]);
            Assert.Equal("/tmp/icon.png", row[SettingsSchema.SettingsColumn16]);
            Assert.Equal(true, row[SettingsSchema.SettingsColumn36]);
            Assert.Equal("/tmp/export", row[SettingsSchema.SettingsColumn37]);
            Assert.Equal(ColorTranslator.ToOle(Color.OrangeRed), row[SettingsSchema.SettingsColumn27]);
            Assert.Equal(48, row[SettingsSchema.SettingsColumn23]);
        }
        // The dialog edits a copy: the table handed in keeps its values until the caller takes
        // the copy.
        Assert.Equal(string.Empty, options.Rows[0][SettingsSchema.SettingsColumn37]);
    }

    [Fact]
    public void OptionsPagesShowTheSavedSettings()
    {
        DataTable options = DefaultOptions();
        DataRow row = options.Rows[0];
        row[SettingsSchema.SettingsColumn16] = "/tmp/icon.png";
        row[SettingsSchema.SettingsColumn27] = ColorTranslator.ToOle(Color.OrangeRed);
        row[SettingsSchema.SettingsColumn24] = 300;
        row[SettingsSchema.SettingsColumn34] = (int)DisplayColor.Green;
        row[SettingsSchema.SettingsColumn36] = true;
        row[SettingsSchema.SettingsColumn37] = "/tmp/export";
        using (SettingsForm form = new SettingsForm())
        {
            form.SetDataTable(options);
            form.Show();
            Assert.Equal("/tmp/icon.png", Get<LabeledTextBox>(form, "iconKeyBox").Text);
            Assert.Equal(Color.OrangeRed.ToArgb(), Get<ColorPicker>(form, "borderColorPicker").GetColor().ToArgb());
            Assert.Equal(3, Get<ImageComboBox>(form, "colorComboBox").SelectedIndex);
            Assert.True(Get<CheckBox>(form, "customFolderCheckBox").Checked);
            Assert.Equal("/tmp/export", Get<LabeledTextBox>(form, "folderBox").Text);
            // A size beyond the up-down's range is held at its maximum; leaving it empty gives the
            // minimum back when it loses focus.
            AmountUpDown height = Get<AmountUpDown>(form, "heightUpDown");
            Assert.Equal(256m, height.Value);
            height.Text = string.Empty;
            Call(form, "UpDownValidated", height, EventArgs.Empty);
            Assert.Equal(8m, height.Value);
        }
    }

    [Fact]
    public void PasswordIsSetChangedAndAskedFor()
    {
        using (SettingsForm form = new SettingsForm())
        {
            form.SetDataTable(DefaultOptions());
            form.Show();
            TreeView pages = Get<TreeView>(form, "pageTreeView");
            pages.SelectedNode = pages.Nodes[8];
            // Turning protection on asks to confirm, then for a new password, which must not be
            // empty.
            List<string> messages = Answering(delegate { Get<CheckBox>(form, "usePasswordCheckBox").Checked = true; }, delegate(Form dialog)
            {
                OkCancelDialog newPassword = (OkCancelDialog)dialog;
                newPassword.ClickOkButton();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Type(dialog, "txtPassword1", "old");
                Type(dialog, "txtPassword2", "old");
                newPassword.ClickOkButton();
            });
            Assert.Equal(new[] { Hidden(-896269447), "The password is empty !" }, messages.ToArray());
            Assert.Equal("old", Get<string>(form, "password"));
            Assert.Equal(Hidden(-896266670), Get<TextBox>(form, "passwordBox").Text);
            // Changing it needs the current one: a wrong one is refused, the right one passes.
            messages = Answering(delegate { Get<Button>(form, "changePasswordButton").PerformClick(); }, delegate(Form dialog)
            {
                Type(dialog, "txtPasswordOld", "wrong");
                Type(dialog, "txtPassword1", "new");
                Type(dialog, "txtPassword2", "new");
                ((OkCancelDialog)dialog).ClickOkButton();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Type(dialog, "txtPasswordOld", "old");
                ((OkCancelDialog)dialog).ClickOkButton();
            });
            Assert.Equal(new[] { "The current password does not match !" }, messages.ToArray());
            Assert.Equal("new", Get<string>(form, "password"));
            // Turning protection off asks for the password; a wrong one keeps it on.
            messages = Answering(delegate { Get<CheckBox>(form, "usePasswordCheckBox").Checked = false; }, delegate(Form dialog)
            {
                Type(dialog, "PasswordTextBox", "old");
                ((OkCancelDialog)dialog).ClickOkButton();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                dialog.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(new[] { Hidden(-896218731) }, messages.ToArray());
            Assert.True(Get<CheckBox>(form, "usePasswordCheckBox").Checked);
        }
    }

    [Fact]
    public void PasswordGeneratorMakesAStringOfTheTickedCharacters()
    {
        using (PasswordGeneratorForm form = new PasswordGeneratorForm())
        {
            form.Show();
            List<string> messages = Answering(delegate { Get<Button>(form, "buttonGenerate").PerformClick(); });
            Assert.Single(messages);
            Get<CheckBox>(form, "checkBoxNumeric").Checked = true;
            Get<NumericUpDown>(form, "numericLength").Value = 12;
            Get<Button>(form, "buttonGenerate").PerformClick();
            form.ClickOkButton();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Matches("^[0-9]{12}$", form.GetPassword());
        }
    }

    /// <summary>
    /// OK on the dialog with its box left empty shows the message and keeps it open; with text
    /// typed it closes with OK.
    /// </summary>
    private static void RefusesEmptyThenAccepts(OkCancelDialog dialog, string box, string message)
    {
        dialog.Show();
        Assert.Equal(new[] { message }, Answering(delegate { dialog.ClickOkButton(); }).ToArray());
        Assert.Equal(DialogResult.None, dialog.DialogResult);
        Type(dialog, box, "typed");
        dialog.ClickOkButton();
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
    }

    [Fact]
    public void TextDialogNeedsATitle()
    {
        using (TextEntryDialog dialog = new TextEntryDialog())
        {
            dialog.SetBodyText("body");
            RefusesEmptyThenAccepts(dialog, "titleBox", Hidden(-896211846));
            Assert.Equal("typed", dialog.GetTitleText());
            Assert.Equal("body", dialog.GetBodyText());
        }
    }

    [Fact]
    public void ValueDialogsNeedAValue()
    {
        using (ValueInputDialog dialog = new ValueInputDialog())
        {
            dialog.SetNumber(12);
            RefusesEmptyThenAccepts(dialog, "valueTextBox", Hidden(-896140380));
            Assert.Equal("typed", dialog.GetText());
            Assert.Equal(12m, dialog.GetNumber());
        }
        using (ValueEditorForm dialog = new ValueEditorForm())
        {
            RefusesEmptyThenAccepts(dialog, "valueBox", Hidden(-896248495));
            Assert.Equal("typed", dialog.GetValue());
        }
    }

    [Fact]
    public void SelectionDialogTakesATextAndAnIcon()
    {
        using (SelectionForm dialog = new SelectionForm())
        {
            dialog.SetSelectedIndex(99);
            Assert.Equal(0, dialog.GetSelectedIndex());
            dialog.SetSelectedIndex(2);
            RefusesEmptyThenAccepts(dialog, "textBox", "Nessun testo Inserito.");
            Assert.Equal("typed", dialog.GetText());
            Assert.Equal(2, dialog.GetSelectedIndex());
        }
    }

    [Fact]
    public void EntryEditorWorksOutTheSecondAmount()
    {
        using (EntryEditorDialog dialog = new EntryEditorDialog())
        {
            dialog.SetTitle("title");
            dialog.SetAmountText("not a number");
            dialog.Show();
            Assert.Equal(string.Empty, dialog.GetAmountText());
            AmountUpDown first = Get<AmountUpDown>(dialog, "_edit_mileage_after");
            first.Text = "170";
            Call(dialog, "mycalc", first, EventArgs.Empty);
            Assert.Equal("63.6", dialog.GetRateText());
            // A second amount already there is only replaced once the user agrees.
            first.Text = "100";
            List<string> messages = Answering(delegate { Call(dialog, "mycalc", first, EventArgs.Empty); });
            Assert.Single(messages);
            Assert.Equal("22", dialog.GetRateText());
            dialog.ClickOkButton();
            Assert.Equal("100", dialog.GetAmountText());
            Assert.Equal("title", dialog.GetTitle());
        }
    }

    private static IEnumerable<int> Indices(ListView.CheckedIndexCollection indices)
    {
        foreach (int i in indices)
        {
            yield return i;
        }
    }

    [Fact]
    public void SelectionDialogHandsBackTheTickedColumnsRowsFontAndColour()
    {
        ListView source = new ListView();
        source.Columns.Add("key");
        source.Columns.Add("first");
        source.Columns.Add("second");
        source.Items.Add("row one");
        source.Items.Add("row two");
        using (SelectionDialog dialog = new SelectionDialog())
        {
            dialog.PageList(source);
            dialog.SetTint(Color.Silver);
            dialog.Show();
            SortableListView columns = Get<SortableListView>(dialog, "ByLocNo");
            Assert.Equal(2, columns.Items.Count);
            Assert.Equal(2, columns.CheckedItems.Count);
            Assert.Equal(Color.Silver.ToArgb(), dialog.GetTint().ToArgb());
            columns.Items[0].Checked = false;
            columns.Items[1].Checked = false;
            List<string> messages = Answering(delegate { dialog.ClickOkButton(); });
            Assert.Equal(new[] { EmbeddedStrings.LookupString(-896227033) }, messages.ToArray());
            columns.Items[1].Checked = true;
            dialog.ClickOkButton();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new[] { 1 }, new List<int>(Indices(dialog.CheckedPages())).ToArray());
            Assert.Equal(2, dialog.CheckedTargets().Count);
        }
    }

    [Fact]
    public void FilterSettingsAreLoadedFromTheRowAndSavedBack()
    {
        DataTable table = new DataTable();
        string[] keys = { CalendarControl.ResourceKeyG, CalendarControl.ResourceKeyH, CalendarControl.ResourceKeyJ, CalendarControl.ResourceKeyK, CalendarControl.ResourceKeyL, CalendarControl.ResourceKeyM, CalendarControl.ResourceKeyN, CalendarControl.ResourceKeyO, CalendarControl.ResourceKeyP, CalendarControl.ResourceKeyQ, CalendarControl.ResourceKeyR, CalendarControl.ResourceKeyS, CalendarControl.ResourceKeyT, CalendarControl.ResourceKeyU, CalendarControl.ResourceKeyV, CalendarControl.ResourceKeyW };
        foreach (string key in keys)
        {
            table.Columns.Add(key, typeof(string));
        }
        DataRow row = table.NewRow();
        row[CalendarControl.ResourceKeyG] = "36.5";
        row[CalendarControl.ResourceKeyJ] = "not a number";
        row[CalendarControl.ResourceKeyS] = "5000";
        row[CalendarControl.ResourceKeyV] = new DateTime(2024, 5, 6, 7, 30, 0).ToString();
        table.Rows.Add(row);
        using (FilterSettingsForm form = new FilterSettingsForm())
        {
            form.SetCurrentDate(new DateTime(2024, 5, 6));
            form.SetSelectedPage(EntryGroup.Fourth);
            form.LoadFromDataRow(row);
            form.Show();
            Assert.True(Get<GroupBox>(form, "fourthGroupBox").Visible);
            Assert.True(form.ClientRectangle.Contains(Get<Button>(form, "cancelButton").Bounds));
            Assert.False(Get<GroupBox>(form, "firstGroupBox").Visible);
            Assert.Equal(36.5m, Get<AmountUpDown>(form, "firstAmountUpDown1").Value);
            Assert.Null(Get<AmountUpDown>(form, "secondAmountUpDown1").Value);
            // A value past the box's maximum is held at the maximum.
            Assert.Equal(999m, Get<AmountUpDown>(form, "fourthAmountUpDown1").Value);
            Get<AmountUpDown>(form, "secondAmountUpDown1").Text = "12.5";
            form.ClickOkButton();
            form.SaveToDataRow(row);
        }
        Assert.Equal("36.5", row[CalendarControl.ResourceKeyG]);
        Assert.Equal("12.5", row[CalendarControl.ResourceKeyJ]);
        Assert.Equal("999", row[CalendarControl.ResourceKeyS]);
        Assert.Equal(new DateTime(2024, 5, 6, 7, 30, 0), DateTime.Parse((string)row[CalendarControl.ResourceKeyV]));
        Assert.Equal(string.Empty, row[CalendarControl.ResourceKeyW]);
    }

    [Fact]
    public void ExportDialogWritesTheTickedRecordsAndColumnsToAFile()
    {
        DataTable records = new DataTable();
        foreach (string column in new string[] { RecordBrowser.DisplayNameColumn, RecordBrowser.GivenNameColumn, RecordBrowser.FamilyNameColumn, RecordBrowser.ReferenceColumn, RecordBrowser.CityColumn, RecordBrowser.RegionColumn, RecordBrowser.KindColumn, RecordBrowser.NotesColumn, RecordBrowser.PhoneColumn, RecordBrowser.CodeColumn, RecordBrowser.ExtraTextColumn, RecordBrowser.EndDateColumn, RecordBrowser.TagsColumn, RecordBrowser.StatusColumn, RecordBrowser.FaxColumn, RecordBrowser.EmailColumn, RecordBrowser.WebsiteColumn })
        {
            records.Columns.Add(column, typeof(string));
        }
        records.Rows.Add("Alice", "A", "L", "r1", "Oslo", "N", "friend");
        records.Rows.Add("Bob", "B", "O", "r2", "Rome", "I", "client");
        // More records than the dialog has columns.
        for (int i = 0; i < 18; i++)
        {
            records.Rows.Add("Other " + i);
        }
        DataRow[] rows = new DataRow[records.Rows.Count];
        records.Rows.CopyTo(rows, 0);
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".txt");
        using (ExportDialog dialog = new ExportDialog())
        {
            dialog.SetRecords(rows);
            Assert.Empty(Answering(delegate { dialog.Show(); }));
            DataListView recordList = Get<DataListView>(dialog, "recordList");
            Assert.Equal(20, recordList.CheckedItems.Count);
            SortableListView columnList = Get<SortableListView>(dialog, "columnList");
            Assert.Equal(2, columnList.CheckedItems.Count);
            foreach (ListViewItem column in columnList.Items)
            {
                column.Checked = column.Tag.Equals(RecordBrowser.DisplayNameColumn) || column.Tag.Equals(RecordBrowser.KindColumn);
            }
            // The preview shows the ticked records under the captions of the ticked columns.
            Answering(delegate { Get<Button>(dialog, "previewButton").PerformClick(); }, delegate(Form grid)
            {
                Assert.Equal(20, Get<DataGridView>(grid, "grid").Rows.Count);
                grid.Close();
            });
            foreach (ListViewItem record in recordList.Items)
            {
                record.Checked = false;
            }
            Assert.Equal(new[] { Hidden(-896212051) }, Answering(delegate { dialog.ClickOkButton(); }).ToArray());
            recordList.Items[1].Checked = true;
            Answering(delegate { dialog.ClickOkButton(); }, delegate(Form save) { SaveAs(save, path); });
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
        string text = System.IO.File.ReadAllText(path, System.Text.Encoding.GetEncoding(932));
        System.IO.File.Delete(path);
        Assert.Contains("Bob\tclient", text);
        Assert.DoesNotContain("Alice", text);
    }

    [Fact]
    public void DifferenceDialogShowsTheFirstAmountLessTheSecond()
    {
        using (DifferenceForm dialog = new DifferenceForm())
        {
            dialog.SetFirstAmount(1000m);
            dialog.SetSecondAmount(80m);
            dialog.Show();
            TextBox difference = Get<TextBox>(dialog, "differenceTextBox");
            Assert.Equal("920", difference.Text);
            // Text that is not a number is cleared when the box is left, and counts as nought.
            AmountUpDown first = Get<AmountUpDown>(dialog, "firstAmountUpDown");
            first.Text = "abc";
            Call(first, "AmountUpDown_Validating", first, new System.ComponentModel.CancelEventArgs());
            Call(dialog, "OnAmountValidating", first, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(string.Empty, first.Text);
            Assert.Equal("-80", difference.Text);
            first.Text = "12345";
            Call(first, "AmountUpDown_Validating", first, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("12,345", first.Text);
            dialog.ClickOkButton();
            Assert.Equal(12345m, dialog.GetFirstAmount());
            Assert.Equal(80m, dialog.GetSecondAmount());
        }
    }

    [Fact]
    public void RecordEntryEditorNeedsANameAndReturnsTheFields()
    {
        using (EntryEditorForm2 dialog = new EntryEditorForm2())
        {
            dialog.SetFirstField("reading");
            dialog.SetColorChoice(ObjectBrowser.StringKeyX);
            dialog.Show();
            Assert.Equal(new[] { "氏名は必須入力項目です。" }, Answering(delegate { dialog.ClickOkButton(); }).ToArray());
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            dialog.SetFirstValue("Name");
            dialog.SetCode("12-3456");
            dialog.ClickOkButton();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Name", dialog.GetFirstValue());
            Assert.Equal("reading", dialog.GetFirstField());
            Assert.Equal("12-3456", dialog.GetCode());
            Assert.Equal(ObjectBrowser.StringKeyX, dialog.GetColorChoice());
        }
    }

}
