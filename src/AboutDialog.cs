using System;
using System.Windows.Forms;
using System.Reflection;

internal sealed class AboutDialog : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer    components;
    private System.Windows.Forms.Button         buttonClose;
    private System.Windows.Forms.Panel          panelBase;
    private System.Windows.Forms.Label          labelCompany01;
    private System.Windows.Forms.Label          labelVersion02;
    private System.Windows.Forms.Label          labelVersion01;
    private System.Windows.Forms.Label          labelDescription01;
    private System.Windows.Forms.LinkLabel      linkLabel01;
    private System.Windows.Forms.LinkLabel      linkLabel02;

    public AboutDialog()
    {
        this.InitializeComponent();

        // A title of "Foo" gives the caption "Fooのバージョン情報", which replaces the caption set in
        // InitializeComponent.
        this.Text                   = string.Format("{0}のバージョン情報", this.GetAssemblyTitle());

        this.labelDescription01.Text = this.GetProduct();
        this.labelVersion01.Text    = string.Format("バージョン {0}", this.GetVersion());
        this.labelVersion02.Text    = this.GetCopyright();

        this.labelCompany01.Text    = this.GetCompany();

        // These three controls are already hidden by InitializeComponent; their widths are zeroed
        // after their text is set.
        this.labelCompany01.Width   = 0;
        this.labelDescription01.Width = 0;
        this.buttonClose.Width      = 0;
    }

    protected override void Dispose(bool disposing)
    {
        // disposing is true only on an explicit Dispose call, the only time the components
        // container is disposed.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
        this.buttonClose = new System.Windows.Forms.Button();
        this.panelBase = new System.Windows.Forms.Panel();
        this.linkLabel02 = new System.Windows.Forms.LinkLabel();
        this.labelVersion02 = new System.Windows.Forms.Label();
        this.labelDescription01 = new System.Windows.Forms.Label();
        this.linkLabel01 = new System.Windows.Forms.LinkLabel();
        this.labelCompany01 = new System.Windows.Forms.Label();
        this.labelVersion01 = new System.Windows.Forms.Label();
        this.panelBase.SuspendLayout();
        this.SuspendLayout();
        this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonClose.Location = new System.Drawing.Point(12, 112);
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Size = new System.Drawing.Size(32, 24);
        this.buttonClose.TabIndex = 1;
        this.buttonClose.Text = "閉じる(&C)";
        this.buttonClose.Visible = false;
        this.panelBase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBase.BackgroundImage")));
        this.panelBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.panelBase.Controls.Add(this.buttonClose);
        this.panelBase.Controls.Add(this.linkLabel02);
        this.panelBase.Controls.Add(this.labelVersion02);
        this.panelBase.Controls.Add(this.labelDescription01);
        this.panelBase.Controls.Add(this.linkLabel01);
        this.panelBase.Controls.Add(this.labelCompany01);
        this.panelBase.Controls.Add(this.labelVersion01);
        this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelBase.Location = new System.Drawing.Point(0, 0);
        this.panelBase.Name = "panelBase";
        this.panelBase.Size = new System.Drawing.Size(320, 240);
        this.panelBase.TabIndex = 0;
        this.linkLabel02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.linkLabel02.BackColor = System.Drawing.Color.Transparent;
        this.linkLabel02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.linkLabel02.Location = new System.Drawing.Point(172, 213);
        this.linkLabel02.Name = "linkLabel02";
        this.linkLabel02.Size = new System.Drawing.Size(138, 16);
        this.linkLabel02.TabIndex = 1;
        this.linkLabel02.TabStop = true;
        this.linkLabel02.Text = "Webページを開く";
        this.linkLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.linkLabel02.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel02_LinkClicked);
        this.labelVersion02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.labelVersion02.BackColor = System.Drawing.Color.Transparent;
        this.labelVersion02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.labelVersion02.Location = new System.Drawing.Point(12, 213);
        this.labelVersion02.Name = "labelVersion02";
        this.labelVersion02.Size = new System.Drawing.Size(156, 16);
        this.labelVersion02.TabIndex = 0;
        this.labelVersion02.Text = "プログラムのバージョン";
        this.labelVersion02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelDescription01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.labelDescription01.BackColor = System.Drawing.Color.Transparent;
        this.labelDescription01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.labelDescription01.Location = new System.Drawing.Point(16, 92);
        this.labelDescription01.Name = "labelDescription01";
        this.labelDescription01.Size = new System.Drawing.Size(32, 16);
        this.labelDescription01.TabIndex = 4;
        this.labelDescription01.Text = "/";
        this.labelDescription01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelDescription01.Visible = false;
        this.linkLabel01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.linkLabel01.BackColor = System.Drawing.Color.Transparent;
        this.linkLabel01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.linkLabel01.Location = new System.Drawing.Point(172, 196);
        this.linkLabel01.Name = "linkLabel01";
        this.linkLabel01.Size = new System.Drawing.Size(138, 16);
        this.linkLabel01.TabIndex = 0;
        this.linkLabel01.TabStop = true;
        this.linkLabel01.Text = "Webページを開く";
        this.linkLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.linkLabel01.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel01_LinkClicked);
        this.labelCompany01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.labelCompany01.BackColor = System.Drawing.Color.Transparent;
        this.labelCompany01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.labelCompany01.Location = new System.Drawing.Point(16, 72);
        this.labelCompany01.Name = "labelCompany01";
        this.labelCompany01.Size = new System.Drawing.Size(32, 16);
        this.labelCompany01.TabIndex = 3;
        this.labelCompany01.Text = "/";
        this.labelCompany01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.labelCompany01.Visible = false;
        this.labelVersion01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.labelVersion01.BackColor = System.Drawing.Color.Transparent;
        this.labelVersion01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.labelVersion01.Location = new System.Drawing.Point(222, 76);
        this.labelVersion01.Name = "labelVersion01";
        this.labelVersion01.Size = new System.Drawing.Size(84, 16);
        this.labelVersion01.TabIndex = 2;
        this.labelVersion01.Text = "Version";
        this.labelVersion01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.AcceptButton = this.buttonClose;

        this.AutoScaleDimensions    =  new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode         = System.Windows.Forms.AutoScaleMode.Font;

        this.ClientSize             =  new System.Drawing.Size(320, 240);

        this.Controls.Add(this.panelBase);
        this.FormBorderStyle        = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutBoxForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "バージョン情報";
        this.panelBase.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    public string GetAssemblyTitle()
    {
        // Passing false means inherited attributes are not searched; only the first match is used.
        object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
        if (attributes.Length > 0)
        {
            System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
            // An empty title counts as missing and falls through to the file-name fallback.
            if (titleAttribute.Title != string.Empty)
            {
                return titleAttribute.Title;
            }
        }
        return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
    }
    public string GetVersion()
    {
        string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        if (version.EndsWith(".0"))
        {
            version = version.Substring(0, version.Length - 4);
        }
        return version;
    }
    public string GetAssemblyDescription()
    {
        object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
        if (attributes.Length == 0)
        {
            return string.Empty;
        }
        return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
    }
    public string GetProduct()
    {
        object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
        if (attributes.Length == 0)
        {
            return string.Empty;
        }
        return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
    }
    public string GetCopyright()
    {
        object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
        if (attributes.Length == 0)
        {
            return string.Empty;
        }
        return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
    }
    public string GetCompany()
    {
        object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
        if (attributes.Length == 0)
        {
            return string.Empty;
        }
        return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
    }
    private void LinkLabel01_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // The label's current text is handed to Process.Start when clicked, so what starts depends
        // entirely on that text.
        System.Diagnostics.Process.Start(this.linkLabel01.Text);
    }
    private void LinkLabel02_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.Process.Start("http://" + this.linkLabel02.Text);
    }
}
