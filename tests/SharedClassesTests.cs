using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Xunit;

public class SharedClassesTests
{
    [Fact]
    public void NewSettingsPassTheirOwnCheckAndGiveTheDefaultOptions()
    {
        DataSet settings = SettingsSchema.CreateDefaultDataSet();
        Assert.True(SettingsSchema.IsValidSettings(settings));
        Assert.Single(settings.Tables[ThemeCatalog.ScreenKey].Rows);
        Assert.Equal(40, settings.Tables[ThemeCatalog.ScreenKey].Rows[0][EmbeddedStrings.LookupString(-896257879)]);
        EntryOptions options = new EntryOptions(settings.Tables[ThemeCatalog.TokenKey]);
        Assert.Equal(EmbeddedStrings.LookupString(-896217744), options.Title);
        Assert.True(options.ShowGridLines);
        Assert.Equal(Color.SteelBlue.ToArgb(), options.PrimaryColor.ToArgb());
        Assert.Equal(DisplayColor.White, options.Font);
    }

    [Fact]
    public void AnOlderSettingsDocumentIsRepairedAndKeepsItsValues()
    {
        DataSet settings = SettingsSchema.CreateDefaultDataSet();
        DataTable options = settings.Tables[ThemeCatalog.TokenKey];
        options.Rows[0][SettingsSchema.SettingsColumn02] = "mine";
        options.Columns.Remove(SettingsSchema.SettingsColumn09);
        DataTable screen = settings.Tables[ThemeCatalog.ScreenKey];
        string width = EmbeddedStrings.LookupString(-896257897);
        screen.Columns.Remove(width);
        screen.Columns.Add(width, typeof(string));
        screen.Rows.Add(screen.NewRow());
        settings.Tables.Remove(ThemeCatalog.LocaleRegion);
        Assert.False(SettingsSchema.IsValidSettings(settings));

        DataSet repaired = SettingsSchema.FillMissingDefaults(settings);

        Assert.True(SettingsSchema.IsValidSettings(repaired));
        Assert.Equal("mine", repaired.Tables[ThemeCatalog.TokenKey].Rows[0][SettingsSchema.SettingsColumn02]);
        Assert.Equal(true, repaired.Tables[ThemeCatalog.TokenKey].Rows[0][SettingsSchema.SettingsColumn09]);
        Assert.Equal(1000, repaired.Tables[ThemeCatalog.ScreenKey].Rows[0][width]);
    }

    [Fact]
    public void ANewWorkspaceIsSavedAsGzipAndReadBackPassingItsSchemaCheck()
    {
        string folder = Path.Combine(Path.GetTempPath(), "workspace-" + Path.GetRandomFileName());
        string path = Path.Combine(folder, "workspace.dat");
        DataSet workspace = DataSetFactory.CreateDefaultDataSet();
        Assert.True(DataSetFactory.VerifySchema(workspace));
        int rows = workspace.Tables[ThemeCatalog.LogLevel].Rows.Count;
        try
        {
            Assert.True(AppUtilities.WriteDataSetToFile(path, workspace));
            byte[] head = File.ReadAllBytes(path);
            Assert.Equal(new byte[] { 0x1f, 0x8b }, new byte[] { head[0], head[1] });

            DataSet read = AppUtilities.ReadDataSetFromFile(path);

            Assert.True(DataSetFactory.VerifySchema(read));
            Assert.Equal(rows, read.Tables[ThemeCatalog.LogLevel].Rows.Count);
            Assert.Empty(AppUtilities.ReadDataSetFromFile(Path.Combine(folder, "missing.dat")).Tables);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ALongTableIsPreviewedOnSeveralLandscapePages()
    {
        DataTable table = new DataTable();
        table.Columns.Add("a");
        table.Columns.Add("b");
        for (int i = 0; i < 200; i++)
        {
            table.Rows.Add(i.ToString(), "row " + i);
        }
        using (PrintPreviewDialog dialog = new PrintPreviewDialog())
        {
            dialog.SetDataSource(table);
            dialog.SetPaperKind(PaperKind.A4);
            dialog.SetLandscape(true);
            dialog.SetTitle("title");
            dialog.SetMargins(new Margins(100, 100, 100, 100));
            var pages = dialog.RenderPages();
            Assert.True(3 < pages.Count);
            Assert.Equal(new Size(1169, 827), pages[0].Size);
        }
    }
}
