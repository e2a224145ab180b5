using System;
using System.Data;
using System.Windows.Forms;

public sealed class DetailsForm : OkCancelDialog
{
    private System.ComponentModel.IContainer components;
    private DateRangePicker2 rangeHorario;
    private LabeledTextBox txtTitulo;
    private Label label4;
    private PathPickerControl caminhoArquivo;
    private NotesEditor notasEditor;
    private GroupBox grupBox1;
    private GroupBox grupBox2;
    private CheckBox checkBox1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton5;
    private RadioButton radioButton6;
    private Label label5;
    private CheckBox checkBox4;
    private DataSourceSelector gerenMinMax;
    private GroupBox groupBox3;
    private Button btnData;
    private Label label2;
    private CustomDatePicker dt_DataFinPrg;
    private DelayedToolTip pvDica;
    private ImageList imageList2;
    private CheckBox checkBoxInativo;
    private DateTime dataAgora;
    private DataTable dataTableUsuario;
    private DataRow accountUsuario;
    private DataTable dataTable1Estado;
    private DataTable dataTable2Cidade;
    private System.Windows.Forms.ImageList imageList1;
    private DataTable taPrgLis;
    private System.Windows.Forms.ImageList imageList3;
    private bool okUpdatePrg;

    public DetailsForm()
    {
        this.InitializeComponent();
        this.txtTitulo.Text = string.Empty;
        this.notasEditor.Text = string.Empty;
        this.checkBox1.Checked = false;
        this.checkBox4.Checked = false;
        this.radioButton2.Checked = true;
        this.radioButton6.Checked = true;
        this.btnData.Click += new System.EventHandler(this.onClick);
        this.Load += new System.EventHandler(this.onLoad);
        this.imageList1 = new System.Windows.Forms.ImageList();
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
        this.checkBoxInativo.CheckedChanged += new System.EventHandler(this.onCheckedChanged);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsForm));
        this.rangeHorario = new DateRangePicker2();
        this.txtTitulo = new LabeledTextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.caminhoArquivo = new PathPickerControl();
        this.notasEditor = new NotesEditor();
        this.grupBox1 = new System.Windows.Forms.GroupBox();
        this.radioButton1 = new System.Windows.Forms.RadioButton();
        this.radioButton2 = new System.Windows.Forms.RadioButton();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.grupBox2 = new System.Windows.Forms.GroupBox();
        this.checkBox4 = new System.Windows.Forms.CheckBox();
        this.radioButton5 = new System.Windows.Forms.RadioButton();
        this.radioButton6 = new System.Windows.Forms.RadioButton();
        this.label5 = new System.Windows.Forms.Label();
        this.gerenMinMax = new DataSourceSelector();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.btnData = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.dt_DataFinPrg = new CustomDatePicker();
        this.pvDica = new DelayedToolTip();
        this.imageList2 = new System.Windows.Forms.ImageList(this.components);
        this.checkBoxInativo = new System.Windows.Forms.CheckBox();
        this.grupBox1.SuspendLayout();
        this.grupBox2.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(376, 344);
        this.cancelButton.TabIndex = 10;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 344);
        this.okButton.TabIndex = 10;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 336);
        this.divider.Size = new System.Drawing.Size(456, 2);
        this.divider.TabIndex = 9;
        // 
        // rangeHorario
        // 
        this.rangeHorario.Cursor = System.Windows.Forms.Cursors.Default;
        this.rangeHorario.Location = new System.Drawing.Point(216, 52);
        this.rangeHorario.Name = EmbeddedStrings.LookupString(-896266301);
        this.rangeHorario.Size = new System.Drawing.Size(168, 44);
        this.rangeHorario.TabIndex = 3;
        this.rangeHorario.SetCaption(EmbeddedStrings.LookupString(-896266309));
        // 
        // txtTitulo
        // 
        this.txtTitulo.SetLabelText(EmbeddedStrings.LookupString(-896266322));
        this.txtTitulo.Location = new System.Drawing.Point(8, 4);
        this.txtTitulo.Name = EmbeddedStrings.LookupString(-896228101);
        this.txtTitulo.Size = new System.Drawing.Size(448, 43);
        this.txtTitulo.TabIndex = 0;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(196, 16);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(96, 24);
        this.label4.TabIndex = 1;
        this.label4.Text = EmbeddedStrings.LookupString(-896267152);
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // caminhoArquivo
        // 
        this.caminhoArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.caminhoArquivo.SetCaption(EmbeddedStrings.LookupString(-896237036));
        this.caminhoArquivo.SetPath(string.Empty);
        this.caminhoArquivo.Location = new System.Drawing.Point(12, 16);
        this.caminhoArquivo.Name = EmbeddedStrings.LookupString(-896236813);
        this.caminhoArquivo.Size = new System.Drawing.Size(428, 40);
        this.caminhoArquivo.TabIndex = 0;
        // 
        // notasEditor
        // 
        this.notasEditor.SetTitle(EmbeddedStrings.LookupString(-896267155));
        this.notasEditor.Location = new System.Drawing.Point(8, 100);
        this.notasEditor.Name = EmbeddedStrings.LookupString(-896236027);
        this.notasEditor.Size = new System.Drawing.Size(448, 76);
        this.notasEditor.TabIndex = 5;
        // 
        // grupBox1
        // 
        this.grupBox1.Controls.Add(this.radioButton1);
        this.grupBox1.Controls.Add(this.radioButton2);
        this.grupBox1.Controls.Add(this.checkBox1);
        this.grupBox1.Controls.Add(this.label4);
        this.grupBox1.Location = new System.Drawing.Point(136, 348);
        this.grupBox1.Name = "groupBox1";
        this.grupBox1.Size = new System.Drawing.Size(84, 20);
        this.grupBox1.TabIndex = 8;
        this.grupBox1.TabStop = false;
        this.grupBox1.Text = EmbeddedStrings.LookupString(-896267209);
        this.grupBox1.Visible = false;
        // 
        // radioButton1
        // 
        this.radioButton1.Location = new System.Drawing.Point(372, 16);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.Size = new System.Drawing.Size(72, 24);
        this.radioButton1.TabIndex = 3;
        this.radioButton1.TabStop = true;
        this.radioButton1.Text = EmbeddedStrings.LookupString(-896267240);
        this.radioButton1.UseVisualStyleBackColor = true;
        // 
        // radioButton2
        // 
        this.radioButton2.Location = new System.Drawing.Point(296, 16);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.Size = new System.Drawing.Size(72, 24);
        this.radioButton2.TabIndex = 2;
        this.radioButton2.TabStop = true;
        this.radioButton2.Text = EmbeddedStrings.LookupString(-896267029);
        this.radioButton2.UseVisualStyleBackColor = true;
        // 
        // checkBox1
        // 
        this.checkBox1.Location = new System.Drawing.Point(16, 16);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.Size = new System.Drawing.Size(136, 24);
        this.checkBox1.TabIndex = 0;
        this.checkBox1.Text = EmbeddedStrings.LookupString(-896267057);
        this.checkBox1.UseVisualStyleBackColor = true;
        // 
        // grupBox2
        // 
        this.grupBox2.Controls.Add(this.checkBox4);
        this.grupBox2.Controls.Add(this.radioButton5);
        this.grupBox2.Controls.Add(this.radioButton6);
        this.grupBox2.Controls.Add(this.label5);
        this.grupBox2.Controls.Add(this.caminhoArquivo);
        this.grupBox2.Location = new System.Drawing.Point(8, 264);
        this.grupBox2.Name = "groupBox2";
        this.grupBox2.Size = new System.Drawing.Size(448, 64);
        this.grupBox2.TabIndex = 7;
        this.grupBox2.TabStop = false;
        this.grupBox2.Text = EmbeddedStrings.LookupString(-896217744);
        // 
        // checkBox4
        // 
        this.checkBox4.Location = new System.Drawing.Point(108, 76);
        this.checkBox4.Name = "checkBox4";
        this.checkBox4.Size = new System.Drawing.Size(36, 24);
        this.checkBox4.TabIndex = 1;
        this.checkBox4.Text = EmbeddedStrings.LookupString(-896254964);
        this.checkBox4.UseVisualStyleBackColor = true;
        this.checkBox4.Visible = false;
        // 
        // radioButton5
        // 
        this.radioButton5.Location = new System.Drawing.Point(372, 76);
        this.radioButton5.Name = "radioButton5";
        this.radioButton5.Size = new System.Drawing.Size(72, 24);
        this.radioButton5.TabIndex = 0;
        this.radioButton5.TabStop = true;
        this.radioButton5.Text = EmbeddedStrings.LookupString(-896266903);
        this.radioButton5.UseVisualStyleBackColor = true;
        this.radioButton5.Visible = false;
        // 
        // radioButton6
        // 
        this.radioButton6.Location = new System.Drawing.Point(296, 76);
        this.radioButton6.Name = "radioButton6";
        this.radioButton6.Size = new System.Drawing.Size(72, 24);
        this.radioButton6.TabIndex = 3;
        this.radioButton6.TabStop = true;
        this.radioButton6.Text = EmbeddedStrings.LookupString(-896266951);
        this.radioButton6.UseVisualStyleBackColor = true;
        this.radioButton6.Visible = false;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(196, 76);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(96, 24);
        this.label5.TabIndex = 2;
        this.label5.Text = EmbeddedStrings.LookupString(-896267006);
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label5.Visible = false;
        // 
        // gerenMinMax
        // 
        this.gerenMinMax.AutoSize = true;
        this.gerenMinMax.Location = new System.Drawing.Point(12, 16);
        this.gerenMinMax.Name = "gerenMinMax";
        this.gerenMinMax.Size = new System.Drawing.Size(400, 48);
        this.gerenMinMax.TabIndex = 0;
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.btnData);
        this.groupBox3.Controls.Add(this.gerenMinMax);
        this.groupBox3.Location = new System.Drawing.Point(8, 184);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(448, 72);
        this.groupBox3.TabIndex = 6;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = EmbeddedStrings.LookupString(-896209995);
        // 
        // btnData
        // 
        this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnData.Location = new System.Drawing.Point(412, 36);
        this.btnData.Name = "btnData";
        this.btnData.Size = new System.Drawing.Size(28, 28);
        this.btnData.TabIndex = 1;
        this.btnData.TabStop = false;
        this.pvDica.SetToolTip(this.btnData, EmbeddedStrings.LookupString(-896266826));
        this.btnData.UseVisualStyleBackColor = true;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(8, 52);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(200, 24);
        this.label2.TabIndex = 1;
        this.label2.Text = EmbeddedStrings.LookupString(-896223817);
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // dt_DataFinPrg
        // 
        this.dt_DataFinPrg.CustomFormat = EmbeddedStrings.LookupString(-896206066);
        this.dt_DataFinPrg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dt_DataFinPrg.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.dt_DataFinPrg.Location = new System.Drawing.Point(8, 76);
        this.dt_DataFinPrg.Name = "dt_DataFinPrg";
        this.dt_DataFinPrg.Size = new System.Drawing.Size(200, 19);
        this.dt_DataFinPrg.TabIndex = 2;
        // 
        // pvDica
        // 
        this.pvDica.AutoPopDelay = 5000;
        this.pvDica.InitialDelay = 500;
        this.pvDica.ReshowDelay = 100;
        // 
        // imageList2
        // 
        this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
        this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList2.Images.SetKeyName(0, "ico_procurar.gif");
        // 
        // checkBoxInativo
        // 
        this.checkBoxInativo.Location = new System.Drawing.Point(388, 76);
        this.checkBoxInativo.Name = "checkBoxInativo";
        this.checkBoxInativo.Size = new System.Drawing.Size(72, 20);
        this.checkBoxInativo.TabIndex = 4;
        this.checkBoxInativo.Text = EmbeddedStrings.LookupString(-896143746);
        this.checkBoxInativo.UseVisualStyleBackColor = true;
        // 
        // WgPrg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(464, 380);
        this.Controls.Add(this.checkBoxInativo);
        this.Controls.Add(this.dt_DataFinPrg);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.grupBox2);
        this.Controls.Add(this.grupBox1);
        this.Controls.Add(this.notasEditor);
        this.Controls.Add(this.rangeHorario);
        this.Controls.Add(this.txtTitulo);
        this.Name = "WgPrg";
        this.Text = "WgPrg";
        this.Controls.SetChildIndex(this.txtTitulo, 0);
        this.Controls.SetChildIndex(this.rangeHorario, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.notasEditor, 0);
        this.Controls.SetChildIndex(this.grupBox1, 0);
        this.Controls.SetChildIndex(this.grupBox2, 0);
        this.Controls.SetChildIndex(this.groupBox3, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.dt_DataFinPrg, 0);
        this.Controls.SetChildIndex(this.checkBoxInativo, 0);
        this.grupBox1.ResumeLayout(false);
        this.grupBox2.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    private void onCheckedChanged(object sender, EventArgs e)
    {
        bool inativo = this.checkBoxInativo.Checked;
        this.rangeHorario.Enabled = !inativo;
    }

    internal DateTime GetSelectedDate()
    {
        return this.dataAgora;
    }

    internal void SetSelectedDate(DateTime value)
    {
        this.dataAgora = value;
        this.dt_DataFinPrg.Value = this.dataAgora;
        DateTime inicio = new DateTime(this.dataAgora.Year, this.dataAgora.Month, this.dataAgora.Day, 0, 0, 0);
        DateTime fim = new DateTime(this.dataAgora.Year, this.dataAgora.Month, this.dataAgora.Day, 0, 0, 0);
        this.rangeHorario.SetStartDate(new DateTime?(inicio));
        this.rangeHorario.SetEndDate(new DateTime?(fim));
    }

    internal DataTable GetMainTable()
    {
        return this.dataTableUsuario;
    }

    internal void SetMainTable(DataTable value)
    {
        this.dataTableUsuario = value;
    }

    internal DataRow GetCurrentRowData()
    {
        this.SaveRow();
        return this.accountUsuario;
    }

    internal void SetCurrentRow(DataRow value)
    {
        this.accountUsuario = value;
        this.ShowRow();
    }

    internal DataTable GetSourceTable()
    {
        return this.dataTable1Estado;
    }

    internal void SetSourceTable(DataTable value)
    {
        this.dataTable1Estado = value;
    }

    internal DataTable GetOtherTable()
    {
        return this.dataTable2Cidade;
    }

    internal void SetOtherTable(DataTable value)
    {
        this.dataTable2Cidade = value;
    }

    public ImageList GetPrimaryIcons()
    {
        return this.imageList1;
    }

    public void SetPrimaryIcons(ImageList value)
    {
        this.imageList1 = value;
    }

    internal DataTable GetLookupTable()
    {
        return this.taPrgLis;
    }

    internal void SetLookupTable(DataTable value)
    {
        this.taPrgLis = value;
    }

    public ImageList GetSecondaryIcons()
    {
        return this.imageList3;
    }

    public void SetSecondaryIcons(ImageList value)
    {
        this.imageList3 = value;
    }

    internal bool GetChanged()
    {
        return this.okUpdatePrg;
    }

    private void onLoad(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        try
        {
            this.btnData.Image = this.imageList2.Images["ico_procurar.gif"];
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void onClick(object sender, EventArgs e)
    {
        try
        {
            using (TabbedImportDialog dialog = new TabbedImportDialog())
            {
                dialog.SetSettingsTable(this.dataTable1Estado);
                dialog.SetSecondaryTable(this.dataTable2Cidade);
                dialog.SetPrimaryImages(this.imageList1);
                dialog.SetTertiaryTable(this.taPrgLis);
                dialog.SetSecondaryImages(this.imageList3);
                dialog.ShowDialog(this);
                if (!dialog.HasChanges())
                {
                    return;
                }
                this.RefreshSelector();
                this.okUpdatePrg = dialog.HasChanges();
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void ShowRow()
    {
        if (this.accountUsuario == null)
        {
            return;
        }
        this.RefreshSelector();
        DataRow row = this.accountUsuario;
        string dataText = row[PageBrowser.ColorColumn].ToString();
        string inicioText = row[PageBrowser.FromDateColumn].ToString();
        string fimText = row[PageBrowser.ToDateColumn].ToString();
        string inativoText = row[PageBrowser.DisabledColumn].ToString();
        string titulo = row[PageBrowser.LabelColumn].ToString();
        string notas = row[PageBrowser.TextColumn].ToString();
        string opcao1Text = row[PageBrowser.RemarksColumn].ToString();
        string escolha1 = row[PageBrowser.OwnerColumn].ToString();
        string caminho = row[PageBrowser.PathColumn].ToString();
        string opcao2Text = row[PageBrowser.NotesColumn].ToString();
        string escolha2 = row[PageBrowser.SortColumn].ToString();
        string tipoText = row[PageBrowser.IconIndexColumn].ToString();
        string chave = row[PageBrowser.ImageKeyColumn].ToString();

        DateTime data = this.dataAgora;
        if (0 < dataText.Length)
        {
            if (!DateTime.TryParse(dataText, out data))
            {
                data = this.dataAgora;
            }
        }
        DateTime inicio = DateTime.Now;
        DateTime fim = DateTime.Now;
        string inicioCompleto = this.dataAgora.ToString(ThemeCatalog.ConfigFile) + EmbeddedStrings.LookupString(-896211177) + inicioText;
        string fimCompleto = this.dataAgora.ToString(ThemeCatalog.ConfigFile) + EmbeddedStrings.LookupString(-896211177) + fimText;
        if (inicioText.Length == 0 || !DateTime.TryParse(inicioCompleto, out inicio))
        {
            inicio = new DateTime(this.dataAgora.Year, this.dataAgora.Month, this.dataAgora.Day, 0, 0, 0);
        }
        if (fimText.Length == 0 || !DateTime.TryParse(fimCompleto, out fim))
        {
            fim = new DateTime(this.dataAgora.Year, this.dataAgora.Month, this.dataAgora.Day, 0, 0, 0);
        }
        bool inativo = false;
        bool.TryParse(inativoText, out inativo);
        bool opcao1 = false;
        bool.TryParse(opcao1Text, out opcao1);
        bool opcao2 = false;
        bool.TryParse(opcao2Text, out opcao2);

        this.dt_DataFinPrg.Value = data;
        this.rangeHorario.SetStartDate(new DateTime?(inicio));
        this.rangeHorario.SetEndDate(new DateTime?(fim));
        this.txtTitulo.Text = titulo;
        this.notasEditor.Text = notas;
        this.checkBoxInativo.Checked = inativo;
        this.checkBox1.Checked = opcao1;
        if (PageBrowser.IdColumn == escolha1)
        {
            this.radioButton1.Checked = true;
        }
        else
        {
            this.radioButton2.Checked = true;
        }
        this.caminhoArquivo.SetPath(caminho);
        this.checkBox4.Checked = opcao2;
        if (PageBrowser.IdColumn == escolha2)
        {
            this.radioButton5.Checked = true;
        }
        else
        {
            this.radioButton6.Checked = true;
        }

        CategoryKind tipo = default(CategoryKind);
        FilterItem item = new FilterItem();
        try
        {
            tipo = (CategoryKind)Convert.ToInt32(tipoText);
            item.filter = tipo;
            item.text = chave;
        }
        catch
        {
            item.filter = default(CategoryKind);
            item.text = StringResources.ResourceGroup.DetailStrings.TitleText;
        }
        this.gerenMinMax.ApplySelection(item);
    }

    private void SaveRow()
    {
        if (this.accountUsuario == null)
        {
            this.accountUsuario = this.dataTableUsuario.NewRow();
            string chave = AppUtilities.GetNextValue(this.dataTableUsuario, PageBrowser.KeyColumn);
            this.accountUsuario[PageBrowser.KeyColumn] = chave;
            this.dataTableUsuario.Rows.Add(this.accountUsuario);
        }

        DateTime data = this.dt_DataFinPrg.Value;
        string legenda = data.ToString(ThemeCatalog.TaskQueue);
        string dataText = this.dt_DataFinPrg.Value.ToString(ThemeCatalog.ConfigFile);
        DateTime inicio = this.rangeHorario.GetStartDate().Value;
        DateTime fim = this.rangeHorario.GetEndDate().Value;
        string inicioHora = inicio.ToString(ThemeCatalog.TaskTag);
        string fimHora = fim.ToString(ThemeCatalog.TaskTag);
        string inicioText = inicio.ToString(ThemeCatalog.ConfigValue);
        string fimText = fim.ToString(ThemeCatalog.ConfigValue);
        string titulo = this.txtTitulo.Text;
        string notas = this.notasEditor.Text;
        bool inativo = this.checkBoxInativo.Checked;
        bool opcao1 = this.checkBox1.Checked;
        string escolha1 = PageBrowser.ModifiedColumn;
        if (this.radioButton1.Checked)
        {
            escolha1 = PageBrowser.IdColumn;
        }
        string caminho = this.caminhoArquivo.GetPath();
        bool opcao2 = this.checkBox4.Checked;
        string escolha2 = PageBrowser.ModifiedColumn;
        if (this.radioButton5.Checked)
        {
            escolha2 = PageBrowser.IdColumn;
        }

        this.accountUsuario[PageBrowser.CaptionColumn] = legenda;
        this.accountUsuario[PageBrowser.StartTimeColumn] = inicioHora;
        this.accountUsuario[PageBrowser.EndTimeColumn] = fimHora;
        this.accountUsuario[PageBrowser.DisabledColumn] = inativo;
        this.accountUsuario[PageBrowser.LabelColumn] = titulo;
        this.accountUsuario[PageBrowser.TextColumn] = notas;
        this.accountUsuario[PageBrowser.RemarksColumn] = opcao1;
        this.accountUsuario[PageBrowser.OwnerColumn] = escolha1;
        this.accountUsuario[PageBrowser.PathColumn] = caminho;
        this.accountUsuario[PageBrowser.NotesColumn] = opcao2;
        this.accountUsuario[PageBrowser.SortColumn] = escolha2;
        this.accountUsuario[PageBrowser.ColorColumn] = dataText;
        this.accountUsuario[PageBrowser.FromDateColumn] = inicioText;
        this.accountUsuario[PageBrowser.ToDateColumn] = fimText;

        FilterItem item = this.gerenMinMax.GetSelection();
        if (item != null)
        {
            CategoryKind tipo = item.filter;
            string chaveImagem = item.text;
            this.accountUsuario[PageBrowser.ImageKeyColumn] = chaveImagem;
            this.accountUsuario[PageBrowser.IconIndexColumn] = ((int)tipo).ToString();
        }
    }

    private void RefreshSelector()
    {
        FilterItem atual = this.gerenMinMax.GetSelection();
        this.gerenMinMax.LoadData(this.dataTable2Cidade, this.imageList1, this.taPrgLis, this.imageList3);
        if (atual != null)
        {
            this.gerenMinMax.ApplySelection(atual);
            return;
        }
        FilterItem padrao = new FilterItem(default(CategoryKind), StringResources.ResourceGroup.DetailStrings.ErrorText);
        this.gerenMinMax.ApplySelection(padrao);
    }

    protected override bool Validate()
    {
        string titulo = this.txtTitulo.Text;
        if (titulo.Length == 0)
        {
            AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896143789));
            this.txtTitulo.Focus();
            return false;
        }
        return true;
    }
}
