using System.Data;

/// <summary> Diese Klasse ist die Ansichtsvorlage. </summary>
public sealed class DataEditorControl : System.Windows.Forms.UserControl
{
    #region Windows Form Designer Steuerelement-Variablen
    /// <summary> Wird zur Verwaltung des Formular-Designers und der von ihm verwalteten Steuerelemente verwendet. </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> Rahmen um die Ansicht. </summary>
    private BorderPanel tableContainer;

    /// <summary> Passt den Hintergrund um die Ansicht ein. </summary>
    private System.Windows.Forms.Panel panel1;

    /// <summary> Editor. </summary>
    private DocumentTreeEditor tableInput;

    /// <summary> Tooltips. </summary>
    private DelayedToolTip toolTip;

    /// <summary> Datentabelle. </summary>
    private DataTable dt;

    /// <summary> Titel. </summary>
    private string filterText;

    /// <summary> Prüfung. </summary>
    private bool withDesign;

    /// <summary> Untertitel. </summary>
    private string sortierung;

    /// <summary> Seitengröße. </summary>
    private int maxRows;

    /// <summary> Zeilenumbruch. </summary>
    private bool wrapper;
    #endregion

    /// <summary> Konstruktor. </summary>
    public DataEditorControl()
    {
       // The setup below needs the controls made here, so this call comes first.
       InitializeComponent();

        tableContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        // panel1 is brought to the front before it fills, so it lies above anything else the
        // border panel holds.
        panel1.BringToFront();
        panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableInput.Dock = System.Windows.Forms.DockStyle.Fill;
        // An empty title goes through SetTitle so that SelectedPath on the editor is cleared too,
        // not only the field.
        SetTitle(string.Empty);
        // The subtitle starts with this fixed text in the editor's NodeText.
        SetSubtitle("HEADER = .T.");
        string s = string.Empty;
         s += "Blendet Sonderansicht ein oder aus." + System.Environment.NewLine;
         s += "Derzeit aktuell mit: SORTE, VERPACKUNG, MENGE, ORDERVON und STATUSVON" + System.Environment.NewLine;
         s += "festgelegter, variabler Umfang." + System.Environment.NewLine;
        toolTip.SetToolTip(tableInput.TreeControl, s);
    }

    /// <summary> Destruktor. </summary>
    /// <param name="disposing"> Verwaltete Ressourcen freigeben. </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> Wird von der Konstruktorhilfsprozedur übernommen. </summary>
    private void InitializeComponent()
    {
        this.tableContainer = new BorderPanel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tableInput = new DocumentTreeEditor();
        this.toolTip = new DelayedToolTip();
        this.tableContainer.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();

        this.tableContainer.SetBorderColor(System.Drawing.Color.LightSlateGray);
        this.tableContainer.Controls.Add(this.panel1);
        this.tableContainer.Location = new System.Drawing.Point(4, 12);
        this.tableContainer.Name = "tableContainer";
        this.tableContainer.Size = new System.Drawing.Size(576, 444);
        this.tableContainer.TabIndex = 2;
        //
        // panel1
        //
        this.panel1.Controls.Add(this.tableInput);
        this.panel1.Location = new System.Drawing.Point(8, 8);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(364, 276);
        this.panel1.TabIndex = 2;
        //
        // tableInput
        //
        this.tableInput.Location = new System.Drawing.Point(4, 16);
        this.tableInput.Name = "tableInput";
        this.tableInput.Size = new System.Drawing.Size(345, 132);
        this.tableInput.TabIndex = 0;
        //
        // toolTip
        //
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        //
        // Viewer
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableContainer);
        this.Name = "Viewer";
        this.Size = new System.Drawing.Size(585, 529);
        this.tableContainer.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary> Übergabe des Datensatzes. </summary>
    /// <returns> Die Datentabelle. </returns>
    protected internal DataTable GetTable()
    {
        // The field is read again from the editor, so changes made inside the editor are returned
        // rather than the last value set.
        dt = tableInput.BoundTable;
        return dt;
    }

    /// <summary> Übergabe des Datensatzes. </summary>
    /// <param name="value"> Die Datentabelle. </param>
    protected internal void SetTable(DataTable value)
    {
        dt = value;
        tableInput.BoundTable = dt;
    }

    /// <summary> Übergabe des Titels. </summary>
    /// <returns> Titel. </returns>
    internal string GetTitle()
    {
        // Like all getters here, it reads the editor first and then updates the field, so the
        // field is only a copy of what was last read or written.
        filterText = tableInput.SelectedPath;
        return filterText;
    }

    /// <summary> Übergabe des Titels. </summary>
    /// <param name="value"> Titel. </param>
    internal void SetTitle(string value)
    {
        filterText = value;
        tableInput.SelectedPath = filterText;
    }

    /// <summary> Übergabe der Kopfzeilenanzeige. </summary>
    /// <returns> Kopfzeile anzeigen. </returns>
    internal bool GetShowHeader()
    {
        withDesign = tableInput.IsExpanded;
        return withDesign;
    }

    /// <summary> Übergabe der Kopfzeilenanzeige. </summary>
    /// <param name="value"> Kopfzeile anzeigen. </param>
    internal void SetShowHeader(bool value)
    {
        withDesign = value;
        tableInput.IsExpanded = withDesign;
    }

    /// <summary> Übergabe des Untertitels. </summary>
    /// <returns> Untertitel. </returns>
    internal string GetSubtitle()
    {
        sortierung = tableInput.NodeText;
        return sortierung;
    }

    /// <summary> Übergabe des Untertitels. </summary>
    /// <param name="value"> Untertitel. </param>
    internal void SetSubtitle(string value)
    {
        sortierung = value;
        tableInput.NodeText = sortierung;
    }

    /// <summary> Übergabe der Seitengröße. </summary>
    /// <returns> Seitengröße. </returns>
    internal int GetPageSize()
    {
        // The page size is stored in the editor's TreeWidth, so both always hold the same number.
        maxRows = tableInput.TreeWidth;
        return maxRows;
    }

    /// <summary> Übergabe der Seitengröße. </summary>
    /// <param name="value"> Seitengröße. </param>
    internal void SetPageSize(int value)
    {
        maxRows = value;
        tableInput.TreeWidth = maxRows;
    }

    /// <summary> Übergabe des Zeilenumbruchs. </summary>
    /// <returns> Zeilenumbruch. </returns>
    internal bool GetWordWrap()
    {
        // The setting is read from the editor's Content; Content has to exist when this is called.
        wrapper = tableInput.Content.WordWrap;
        return wrapper;
    }

    /// <summary> Übergabe des Zeilenumbruchs. </summary>
    /// <param name="value"> Zeilenumbruch. </param>
    internal void SetWordWrap(bool value)
    {
        wrapper = value;
        tableInput.Content.WordWrap = wrapper;
    }

    /// <summary> Prozedur für das Forcieren der Anzeige. </summary>
    internal void ResetEditor()
    {
        tableInput.SelectCurrentNode();
    }
}
