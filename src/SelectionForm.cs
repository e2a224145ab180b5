/*
 * Dialog that asks for a text and an icon choice. The constructor fills the icon combo box once,
 * pairing ThemeCatalog names by position with the SenaryImages of an IconSetComponent, so an
 * item's index is also its image index. Callers preset the values with SetText and
 * SetSelectedIndex. GetText and GetSelectedIndex read them back from the current state of the
 * controls. Validate rejects an empty text with a message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

public sealed class SelectionForm : OkCancelDialog {
    private IContainer components; // Required by the Windows Form Designer
    private Panel dataPanel;
    private LabeledTextBox textBox;
    private Label iconsLabel;
    private ImageComboBox iconsComboBox;
    private ImageList images;
    private DataTable dataTable3;
    private string text;
    private int selectedIndex;
    private ImageList iconImages;

    public SelectionForm() {
        InitializeComponent();

        // Must follow InitializeComponent, which creates the combo box that this fills.
        LoadIcons();

        // Add any constructor code after InitializeComponent call
        Load += new EventHandler(SelectionForm_Load);
    }

    protected override void Dispose(bool disposing) {
        // Dispose of custom resources.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.dataPanel = new System.Windows.Forms.Panel();
        this.iconsComboBox = new ImageComboBox();
        this.iconsLabel = new System.Windows.Forms.Label();
        this.textBox = new LabeledTextBox();
        this.dataPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // btn_Cancel
        // 
        this.cancelButton.Location = new System.Drawing.Point(204, 116);
        this.cancelButton.TabIndex = 3;
        // 
        // btn_OK
        // 
        this.okButton.Location = new System.Drawing.Point(8, 116);
        this.okButton.TabIndex = 2;
        // 
        // sbar
        // 
        this.divider.Location = new System.Drawing.Point(4, 108);
        this.divider.TabIndex = 1;
        // 
        // pnlDati
        // 
        this.dataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dataPanel.Controls.Add(this.iconsComboBox);
        this.dataPanel.Controls.Add(this.iconsLabel);
        this.dataPanel.Controls.Add(this.textBox);
        this.dataPanel.Location = new System.Drawing.Point(8, 8);
        this.dataPanel.Name = "pnlDati";
        this.dataPanel.Size = new System.Drawing.Size(276, 94);
        this.dataPanel.TabIndex = 0;
        // 
        // cbx_Icone
        // 
        this.iconsComboBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.iconsComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.iconsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.iconsComboBox.FormattingEnabled = true;
        this.iconsComboBox.ItemHeight = 18;
        this.iconsComboBox.Location = new System.Drawing.Point(0, 67);
        this.iconsComboBox.Name = "cbx_Icone";
        this.iconsComboBox.Size = new System.Drawing.Size(276, 24);
        this.iconsComboBox.TabIndex = 2;
        // 
        // lbl_Icone
        // 
        this.iconsLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.iconsLabel.Location = new System.Drawing.Point(0, 43);
        this.iconsLabel.Name = "lbl_Icone";
        this.iconsLabel.Size = new System.Drawing.Size(276, 24);
        this.iconsLabel.TabIndex = 1;
        this.iconsLabel.Text = "Icone:";
        this.iconsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txt_Testo
        // 
        this.textBox.SetLabelText("Inserisci Testo...");
        this.textBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.textBox.Location = new System.Drawing.Point(0, 0);
        this.textBox.Name = "txt_Testo";
        this.textBox.Size = new System.Drawing.Size(276, 43);
        this.textBox.TabIndex = 0;
        this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 152);
        this.Controls.Add(this.dataPanel);
        this.Name = "dlgAddServer";
        this.Text = "Aggiungi Server";
        this.Controls.SetChildIndex(this.dataPanel, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.dataPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    internal ImageList GetImages() {
        return this.images;
    }
    internal void SetImages(ImageList value) { //Icons
        images = value;
    }

    internal DataTable GetDataTable3() {
        return this.dataTable3;
    }
    internal void SetDataTable3(DataTable value) { //Test type
        dataTable3 = value;
    }

    /// <summary>
    /// Reads the text box on each call, so edits made in the dialog are returned rather than the
    /// value passed to SetText.
    /// </summary>
    public string GetText() {
        text = textBox.Text;
        return text;
    }
    public void SetText(string value) { //Title
        text = value;
        textBox.Text = text;
    }

    public int GetSelectedIndex() { //Icon
        selectedIndex = iconsComboBox.SelectedIndex;
        return selectedIndex;
    }
    /// <summary>
    /// An index the combo box rejects, e.g. 9 when there are fewer items, or -2, throws and is
    /// replaced by the first item.
    /// </summary>
    public void SetSelectedIndex(int value) {//Icon
        selectedIndex = value;
        try {
            iconsComboBox.SelectedIndex = selectedIndex;
        } catch {
            iconsComboBox.SelectedIndex = 0;
        }
    }

    private void LoadIcons() {
        IconSetComponent iconSet = new IconSetComponent();
        this.iconImages = iconSet.SenaryImages;       
        this.iconsComboBox.SetImageList(iconImages);

        iconsComboBox.Items.Clear();
        string[] names = ThemeCatalog.GetNames();
        // The image list needs at least as many images as there are names; the shared index ties
        // name, image and item together, and a shorter list makes the image indexer throw.
        for (int index = 0; index < names.Length; index++) {
            string name = names[index]; //ex: Logon
            Image image = iconImages.Images[index]; //icona della command bar logon
            ImageItem item = new ImageItem(name, index);
            iconsComboBox.Items.Add(item);
        }
    }
    private void SelectionForm_Load(object sender, EventArgs e) {
        if (this.DesignMode) { return; }
        // If no index was preset, the first icon is selected, so GetSelectedIndex returns 0
        // instead of -1.
        if (iconsComboBox.SelectedIndex < 0) {
            iconsComboBox.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Returns false after showing a message and focusing the text box, and true otherwise.
    /// </summary>
    protected override bool Validate() { //Caricamento dati e verifica correttezza
        string value = textBox.Text;
        // Only the exact empty string is rejected, so a text of spaces passes.
        if (value == string.Empty) {
            AppUtilities.ShowInfo(this, "Nessun testo Inserito.");
            textBox.Focus();
            return false;
        }
        return true;
    }
}
