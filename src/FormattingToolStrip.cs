using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

/// <summary>
/// A ToolStrip of formatting buttons, menus and font combo boxes bound to a RichTextEditor4. It
/// keeps its own copy of the selected font name and size and mirrors them into the two combo boxes.
/// It also shows or hides a group of items according to ControlMode.
/// </summary>
internal sealed class FormattingToolStrip : ToolStrip
{
    /// <summary>
    /// Stays null until SetEditor is called; calling SetEditor with null clears this but leaves
    /// richTextBox pointing at the previous editor's box.
    /// </summary>
    private RichTextEditor4 editor;
    private RichTextBox richTextBox;
    /// <summary>
    /// font, fontName and fontSize are written together only in SetFont, so the name and size
    /// always come from the last font passed there.
    /// </summary>
    private Font font;
    private string fontName;
    private float fontSize;
    /// <summary>
    /// Read by GetState; its only effect on the items is through ApplyState, which SetState runs.
    /// </summary>
    private ControlMode state;
    /// <summary>
    /// Cached here and pushed to every item by SetDisplayStyle; items added later do not pick it
    /// up.
    /// </summary>
    private ToolStripItemDisplayStyle displayStyle;
    private TextImageRelation textImageRelation;

    internal ToolStripSeparator SeparatorFirst;
    internal ToolStripButton ToolButtonFirst;
    internal ToolStripButton ToolButtonSecond;
    internal ToolStripSeparator SeparatorSecond;
    internal ToolStripButton ToolButtonThird;
    internal ToolStripButton ToolButtonFourth;
    internal ToolStripButton ToolButtonFifth;
    internal ToolStripSeparator SeparatorThird;
    internal ToolStripButton ToolButtonSixth;
    internal ToolStripButton ToolButtonSeventh;
    internal ToolStripButton ToolButtonEighth;
    internal ToolStripComboBox FontFamilyBox;
    internal ToolStripComboBox FontSizeBox;
    internal ToolStripDropDownButton MoreMenuButton;
    internal ToolStripMenuItem MoreMenuItemOne;
    internal ToolStripMenuItem MoreMenuItemTwo;
    internal ToolStripMenuItem MoreMenuItemThree;
    internal ToolStripMenuItem MoreMenuItemFour;
    internal ToolStripMenuItem MoreMenuItemFive;
    internal ToolStripMenuItem MoreMenuItemSix;
    internal ToolStripMenuItem MoreMenuItemSeven;
    internal ToolStripMenuItem MoreMenuItemEight;
    internal ToolStripMenuItem MoreMenuItemNine;
    internal ToolStripSeparator SeparatorFourth;
    internal ToolStripDropDownButton ListMenuButton;
    internal ToolStripMenuItem ListMenuItemOne;
    internal ToolStripMenuItem ListMenuItemTwo;
    internal ToolStripMenuItem ListMenuItemThree;
    internal ToolStripButton ToolButtonNinth;
    internal ToolStripSeparator SeparatorFifth;
    internal ToolStripButton ToolButtonTenth;

    private FontFamily[] fontFamilies;
    /// <summary>
    /// Preset sizes offered by LoadFontSizes; assigned in the constructor, so LoadFontSizes can
    /// only run after construction.
    /// </summary>
    private float[] fontSizes;
    /// <summary>
    /// Owns imageList, so disposing it in Dispose also releases the images.
    /// </summary>
    private IContainer components;
    private ImageList imageList;

    /// <summary>
    /// The order matters: the image list must exist before ApplyImages reads keys from it, and
    /// InitializeComponent must create the items before ApplyImages and SetFont touch them. SetFont
    /// runs while both combo boxes are still empty, so each box gets just the control's own font
    /// name and size as its single item until SetEditor reloads them.
    /// </summary>
    public FormattingToolStrip()
    {
        this.InitializeImageList();
        this.InitializeComponent();
        this.ApplyImages();
        this.state = ControlMode.Normal;
        this.SetFont(this.Font);
        // A font size outside this list, such as 8.25, is appended after 36 by LoadFontSizes or
        // SyncFontSelection.
        this.fontSizes = new float[] { 6f, 7f, 8f, 9f, 10f, 11f, 12f, 13f, 14f, 15f, 16f, 17f, 18f, 19f, 20f, 22f, 24f, 26f, 28f, 32f, 36f };
        // With DropDownList the user can only pick listed entries, which is why the loaders append
        // the current name or size when it is not in the list.
        this.FontFamilyBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.FontSizeBox.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    /// <summary>
    /// 得到下拉文本框
    /// </summary>
    public RichTextEditor4 GetEditor()
    {
        return this.editor;
    }

    /// <summary>
    /// 设置下拉文本框
    /// </summary>
    public void SetEditor(RichTextEditor4 value)
    {
        this.editor = value;
        if (this.editor == null)
            return;
        // Takes the font from the editor's box, then rebuilds both lists. SetFont must come first
        // so the loaders know which entry to select; the loaders clear the items that
        // SyncFontSelection appended during SetFont.
        this.richTextBox = this.editor.GetEditor();
        this.SetFont(this.richTextBox.Font);
        this.LoadFontFamilies();
        this.LoadFontSizes();
    }

    /// <summary>
    /// 得到选定的字体
    /// </summary>
    public Font GetFont()
    {
        return this.font;
    }

    /// <summary>
    /// 设置选定的字体
    /// </summary>
    public void SetFont(Font value)
    {
        // Precondition: value must not be null, because reading Name would throw after the field
        // had already been replaced.
        this.font = value;
        this.fontName = this.font.Name;
        this.fontSize = this.font.Size;
        // Moves the combo selections to the new name and size, appending either one if it is
        // missing.
        this.SyncFontSelection();
    }

    public string GetFontName()
    {
        return this.fontName;
    }

    /// <summary>
    /// 得到选定的文字的大小
    /// </summary>
    public float GetFontSize()
    {
        return this.fontSize;
    }

    public ControlMode GetState()
    {
        return this.state;
    }

    public void SetState(ControlMode value)
    {
        this.state = value;
        this.ApplyState(this.state);
    }

    internal ToolStripItemDisplayStyle GetDisplayStyle()
    {
        return this.displayStyle;
    }

    internal void SetDisplayStyle(ToolStripItemDisplayStyle value)
    {
        this.displayStyle = value;
        // Any item whose setter throws is skipped silently, so the remaining items still receive
        // the style.
        foreach (ToolStripItem item in this.Items)
        {
            try
            {
                item.DisplayStyle = this.displayStyle;
            }
            catch
            {
            }
        }
    }

    internal TextImageRelation GetTextImageRelation()
    {
        return this.textImageRelation;
    }

    internal void SetTextImageRelation(TextImageRelation value)
    {
        this.textImageRelation = value;
        // Same pattern as SetDisplayStyle: a failing item is skipped and the loop continues.
        foreach (ToolStripItem item in this.Items)
        {
            try
            {
                item.TextImageRelation = this.textImageRelation;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Creates every item and sets its size and names. The order in Items.AddRange is the
    /// left-to-right order on the strip. Names and texts come from EmbeddedStrings lookups. Buttons
    /// are image-only at 23x22. FontSizeBox has AutoSize turned off so that its fixed 48-pixel
    /// width is kept.
    /// </summary>
    private void InitializeComponent()
    {
        this.SeparatorFirst = new ToolStripSeparator();
        this.ToolButtonFirst = new ToolStripButton();
        this.ToolButtonSecond = new ToolStripButton();
        this.SeparatorSecond = new ToolStripSeparator();
        this.ToolButtonThird = new ToolStripButton();
        this.ToolButtonFourth = new ToolStripButton();
        this.ToolButtonFifth = new ToolStripButton();
        this.SeparatorThird = new ToolStripSeparator();
        this.ToolButtonSixth = new ToolStripButton();
        this.ToolButtonSeventh = new ToolStripButton();
        this.ToolButtonEighth = new ToolStripButton();
        this.FontFamilyBox = new ToolStripComboBox();
        this.FontSizeBox = new ToolStripComboBox();
        this.MoreMenuButton = new ToolStripDropDownButton();
        this.MoreMenuItemOne = new ToolStripMenuItem();
        this.MoreMenuItemTwo = new ToolStripMenuItem();
        this.MoreMenuItemThree = new ToolStripMenuItem();
        this.MoreMenuItemFour = new ToolStripMenuItem();
        this.MoreMenuItemFive = new ToolStripMenuItem();
        this.MoreMenuItemSix = new ToolStripMenuItem();
        this.MoreMenuItemSeven = new ToolStripMenuItem();
        this.MoreMenuItemEight = new ToolStripMenuItem();
        this.MoreMenuItemNine = new ToolStripMenuItem();
        this.SeparatorFourth = new ToolStripSeparator();
        this.ListMenuButton = new ToolStripDropDownButton();
        this.ListMenuItemOne = new ToolStripMenuItem();
        this.ListMenuItemTwo = new ToolStripMenuItem();
        this.ListMenuItemThree = new ToolStripMenuItem();
        this.ToolButtonNinth = new ToolStripButton();
        this.SeparatorFifth = new ToolStripSeparator();
        this.ToolButtonTenth = new ToolStripButton();
        this.SuspendLayout();

        this.GripStyle = ToolStripGripStyle.Hidden;
        this.Items.AddRange(new ToolStripItem[]
        {
            this.SeparatorFirst,
            this.ToolButtonFirst,
            this.ToolButtonSecond,
            this.SeparatorSecond,
            this.ToolButtonThird,
            this.ToolButtonFourth,
            this.ToolButtonFifth,
            this.SeparatorThird,
            this.ToolButtonSixth,
            this.ToolButtonSeventh,
            this.ToolButtonEighth,
            this.FontFamilyBox,
            this.FontSizeBox,
            this.MoreMenuButton,
            this.SeparatorFourth,
            this.ListMenuButton,
            this.ToolButtonNinth,
            this.SeparatorFifth,
            this.ToolButtonTenth
        });
        this.Name = EmbeddedStrings.LookupString(-896239772);
        this.Text = string.Empty;

        this.SeparatorFirst.Name = EmbeddedStrings.LookupString(-896207749);
        this.SeparatorFirst.Size = new Size(6, 25);

        this.ToolButtonFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonFirst.ImageTransparentColor = Color.Magenta;
        this.ToolButtonFirst.Name = EmbeddedStrings.LookupString(-896239784);
        this.ToolButtonFirst.Size = new Size(23, 22);
        this.ToolButtonFirst.Text = EmbeddedStrings.LookupString(-896239799);

        this.ToolButtonSecond.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonSecond.ImageTransparentColor = Color.Magenta;
        this.ToolButtonSecond.Name = EmbeddedStrings.LookupString(-896239814);
        this.ToolButtonSecond.Size = new Size(23, 22);
        this.ToolButtonSecond.Text = EmbeddedStrings.LookupString(-896239829);

        this.SeparatorSecond.Name = EmbeddedStrings.LookupString(-896225825);
        this.SeparatorSecond.Size = new Size(6, 25);

        this.ToolButtonThird.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonThird.ImageTransparentColor = Color.Magenta;
        this.ToolButtonThird.Name = EmbeddedStrings.LookupString(-896239852);
        this.ToolButtonThird.Size = new Size(23, 22);
        this.ToolButtonThird.Text = EmbeddedStrings.LookupString(-896239866);

        this.ToolButtonFourth.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonFourth.ImageTransparentColor = Color.Magenta;
        this.ToolButtonFourth.Name = EmbeddedStrings.LookupString(-896227102);
        this.ToolButtonFourth.Size = new Size(23, 22);
        this.ToolButtonFourth.Text = EmbeddedStrings.LookupString(-896239625);

        this.ToolButtonFifth.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonFifth.ImageTransparentColor = Color.Magenta;
        this.ToolButtonFifth.Name = EmbeddedStrings.LookupString(-896239646);
        this.ToolButtonFifth.Size = new Size(23, 22);
        this.ToolButtonFifth.Text = EmbeddedStrings.LookupString(-896239662);

        this.SeparatorThird.Name = EmbeddedStrings.LookupString(-896226651);
        this.SeparatorThird.Size = new Size(6, 25);

        this.ToolButtonSixth.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonSixth.ImageTransparentColor = Color.Magenta;
        this.ToolButtonSixth.Name = EmbeddedStrings.LookupString(-896239677);
        this.ToolButtonSixth.Size = new Size(23, 22);
        this.ToolButtonSixth.Text = EmbeddedStrings.LookupString(-896239668);

        this.ToolButtonSeventh.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonSeventh.ImageTransparentColor = Color.Magenta;
        this.ToolButtonSeventh.Name = EmbeddedStrings.LookupString(-896239687);
        this.ToolButtonSeventh.Size = new Size(23, 22);
        this.ToolButtonSeventh.Text = EmbeddedStrings.LookupString(-896239704);

        this.ToolButtonEighth.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonEighth.ImageTransparentColor = Color.Magenta;
        this.ToolButtonEighth.Name = EmbeddedStrings.LookupString(-896239723);
        this.ToolButtonEighth.Size = new Size(23, 22);
        this.ToolButtonEighth.Text = EmbeddedStrings.LookupString(-896239735);

        this.FontFamilyBox.Name = EmbeddedStrings.LookupString(-896240522);
        this.FontFamilyBox.Size = new Size(168, 25);

        this.FontSizeBox.AutoSize = false;
        this.FontSizeBox.Name = EmbeddedStrings.LookupString(-896240554);
        this.FontSizeBox.Size = new Size(48, 25);

        this.MoreMenuButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.MoreMenuButton.DropDownItems.AddRange(new ToolStripItem[]
        {
            this.MoreMenuItemOne,
            this.MoreMenuItemTwo,
            this.MoreMenuItemThree,
            this.MoreMenuItemFour,
            this.MoreMenuItemFive,
            this.MoreMenuItemSix,
            this.MoreMenuItemSeven,
            this.MoreMenuItemEight,
            this.MoreMenuItemNine
        });
        this.MoreMenuButton.ImageTransparentColor = Color.Magenta;
        this.MoreMenuButton.Name = EmbeddedStrings.LookupString(-896240586);
        this.MoreMenuButton.Size = new Size(32, 22);
        this.MoreMenuButton.Text = EmbeddedStrings.LookupString(-896240598);

        this.MoreMenuItemOne.Name = EmbeddedStrings.LookupString(-896240609);
        this.MoreMenuItemOne.Size = new Size(98, 22);
        this.MoreMenuItemOne.Text = EmbeddedStrings.LookupString(-896240631);

        this.MoreMenuItemTwo.Name = EmbeddedStrings.LookupString(-896240392);
        this.MoreMenuItemTwo.Size = new Size(98, 22);
        this.MoreMenuItemTwo.Text = EmbeddedStrings.LookupString(-896240401);

        this.MoreMenuItemThree.Name = EmbeddedStrings.LookupString(-896240418);
        this.MoreMenuItemThree.Size = new Size(98, 22);
        this.MoreMenuItemThree.Text = EmbeddedStrings.LookupString(-896240435);

        this.MoreMenuItemFour.Name = EmbeddedStrings.LookupString(-896240452);
        this.MoreMenuItemFour.Size = new Size(98, 22);
        this.MoreMenuItemFour.Text = EmbeddedStrings.LookupString(-896240468);

        this.MoreMenuItemFive.Name = EmbeddedStrings.LookupString(-896240509);
        this.MoreMenuItemFive.Size = new Size(98, 22);
        this.MoreMenuItemFive.Text = EmbeddedStrings.LookupString(-896240500);

        this.MoreMenuItemSix.Name = EmbeddedStrings.LookupString(-896240285);
        this.MoreMenuItemSix.Size = new Size(98, 22);
        this.MoreMenuItemSix.Text = EmbeddedStrings.LookupString(-896240302);

        this.MoreMenuItemSeven.Name = EmbeddedStrings.LookupString(-896240319);
        this.MoreMenuItemSeven.Size = new Size(98, 22);
        this.MoreMenuItemSeven.Text = EmbeddedStrings.LookupString(-896240334);

        this.MoreMenuItemEight.Name = EmbeddedStrings.LookupString(-896240351);
        this.MoreMenuItemEight.Size = new Size(98, 22);
        this.MoreMenuItemEight.Text = EmbeddedStrings.LookupString(-896240366);

        this.MoreMenuItemNine.Name = EmbeddedStrings.LookupString(-896240383);
        this.MoreMenuItemNine.Size = new Size(98, 22);
        this.MoreMenuItemNine.Text = EmbeddedStrings.LookupString(-896240143);

        this.SeparatorFourth.Name = EmbeddedStrings.LookupString(-896225947);
        this.SeparatorFourth.Size = new Size(6, 25);

        this.ListMenuButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ListMenuButton.DropDownItems.AddRange(new ToolStripItem[]
        {
            this.ListMenuItemOne,
            this.ListMenuItemTwo,
            this.ListMenuItemThree
        });
        this.ListMenuButton.ImageTransparentColor = Color.Magenta;
        this.ListMenuButton.Name = EmbeddedStrings.LookupString(-896240160);
        this.ListMenuButton.Size = new Size(32, 22);
        this.ListMenuButton.Text = EmbeddedStrings.LookupString(-896240172);

        this.ListMenuItemOne.Name = EmbeddedStrings.LookupString(-896237146);
        this.ListMenuItemOne.Size = new Size(131, 22);
        this.ListMenuItemOne.Text = EmbeddedStrings.LookupString(-896237161);

        this.ListMenuItemTwo.Name = EmbeddedStrings.LookupString(-896237174);
        this.ListMenuItemTwo.Size = new Size(131, 22);
        this.ListMenuItemTwo.Text = EmbeddedStrings.LookupString(-896237959);

        this.ListMenuItemThree.Name = EmbeddedStrings.LookupString(-896237998);
        this.ListMenuItemThree.Size = new Size(131, 22);
        this.ListMenuItemThree.Text = EmbeddedStrings.LookupString(-896238014);

        this.ToolButtonNinth.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonNinth.ImageTransparentColor = Color.Magenta;
        this.ToolButtonNinth.Name = EmbeddedStrings.LookupString(-896240181);
        this.ToolButtonNinth.Size = new Size(23, 22);
        this.ToolButtonNinth.Text = EmbeddedStrings.LookupString(-896240198);

        this.SeparatorFifth.Name = EmbeddedStrings.LookupString(-896225867);
        this.SeparatorFifth.Size = new Size(6, 25);

        this.ToolButtonTenth.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.ToolButtonTenth.ImageTransparentColor = Color.Magenta;
        this.ToolButtonTenth.Name = EmbeddedStrings.LookupString(-896226950);
        this.ToolButtonTenth.Size = new Size(23, 22);
        this.ToolButtonTenth.Text = EmbeddedStrings.LookupString(-896217593);

        this.ResumeLayout();
    }

    private void ApplyImages()
    {
        // Each key has to match a name given by SetKeyName in InitializeImageList, because images
        // are looked up by key rather than by index.
        this.ToolButtonFirst.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236562)];
        this.ToolButtonSecond.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236575)];
        this.ToolButtonThird.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236785)];
        this.ToolButtonFourth.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206444)];
        this.ToolButtonFifth.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236555)];
        this.ToolButtonSixth.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240213)];
        this.ToolButtonSeventh.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240240)];
        this.ToolButtonEighth.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240253)];
        this.MoreMenuButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241037)];
        this.ListMenuButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236581)];
        this.ToolButtonNinth.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896237449)];
        this.ListMenuItemOne.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233813)];
        this.ListMenuItemTwo.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896207535)];
        this.ListMenuItemThree.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233840)];
        this.MoreMenuItemOne.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241053)];
        this.MoreMenuItemTwo.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241043)];
        this.MoreMenuItemThree.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241060)];
        this.MoreMenuItemFour.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241101)];
        this.MoreMenuItemFive.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241117)];
        this.MoreMenuItemSix.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241108)];
        this.MoreMenuItemSeven.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241149)];
        this.MoreMenuItemEight.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241140)];
        this.MoreMenuItemNine.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240899)];
        this.ToolButtonTenth.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206450)];
    }

    private void ApplyState(ControlMode mode)
    {
        // Only Simple hides the group; Normal and any other value show it.
        bool show = mode != ControlMode.Simple;
        // Items left out of this array, namely the first five buttons, the first three separators
        // and ToolButtonTenth, stay visible in every mode. Menu entries inside the two drop-downs
        // are listed as well.
        ToolStripItem[] items = new ToolStripItem[]
        {
            this.ToolButtonSixth,
            this.ToolButtonSeventh,
            this.ToolButtonEighth,
            this.FontFamilyBox,
            this.FontSizeBox,
            this.MoreMenuButton,
            this.MoreMenuItemOne,
            this.MoreMenuItemTwo,
            this.MoreMenuItemThree,
            this.MoreMenuItemFour,
            this.MoreMenuItemFive,
            this.MoreMenuItemSix,
            this.MoreMenuItemSeven,
            this.MoreMenuItemEight,
            this.MoreMenuItemNine,
            this.SeparatorFourth,
            this.ListMenuButton,
            this.ListMenuItemOne,
            this.ListMenuItemTwo,
            this.ListMenuItemThree,
            this.ToolButtonNinth,
            this.SeparatorFifth
        };
        // Every listed item is enabled or disabled first, then shown or hidden in a second pass.
        foreach (ToolStripItem item in items)
        {
            item.Enabled = show;
        }
        foreach (ToolStripItem item in items)
        {
            item.Visible = show;
        }
    }

    /// <summary>
    /// 加载系统中已经安装的字体
    /// </summary>
    private void LoadFontFamilies()
    {
        ToolStripComboBox comboBox = this.FontFamilyBox;
        comboBox.Items.Clear();
        // The selection is reset so that the check after the loop only reacts to a match found in
        // this pass.
        comboBox.SelectedIndex = -1;
        string selectedName = this.fontName;
        this.fontFamilies = FontFamily.Families;

        // Families come from the installed collection and are sorted by FontFamilyComparer before
        // being listed.
        InstalledFontCollection installedFonts = new InstalledFontCollection();
        List<FontFamily> list = new List<FontFamily>();
        list.AddRange(installedFonts.Families);
        list.Sort(new FontFamilyComparer());
        // index counts only the families actually added, so it equals the combo position of each
        // entry. For example, if the second family is skipped, the third one is added at index 1.
        int index = 0;
        foreach (FontFamily family in list)
        {
            // A family is listed only when at least one of these styles is available for it.
            if (family.IsStyleAvailable(FontStyle.Regular) || family.IsStyleAvailable(FontStyle.Bold)
                || family.IsStyleAvailable(FontStyle.Italic) || family.IsStyleAvailable(FontStyle.Strikeout)
                || family.IsStyleAvailable(FontStyle.Underline))
            {
                comboBox.Items.Add(family.Name);
                // The match is an exact, case-sensitive string comparison.
                if (selectedName == family.Name)
                {
                    comboBox.SelectedIndex = index;
                }
                index++;
            }
        }
        // If the current font is not installed or was filtered out, its name is appended at the
        // end and selected, so the box never shows an empty selection.
        if (comboBox.SelectedIndex < 0)
        {
            comboBox.Items.Add(selectedName);
            comboBox.SelectedIndex = comboBox.Items.Count - 1;
        }
    }

    /// <summary>
    /// 加载字体大小
    /// </summary>
    private void LoadFontSizes()
    {
        ToolStripComboBox comboBox = this.FontSizeBox;
        // Clearing the items leaves no selection, so the check after the loop sees only a match
        // found in this pass.
        comboBox.Items.Clear();
        float selectedSize = this.fontSize;
        // Every preset is added, so i is also the combo index. For example, a fontSize of 12
        // selects index 6.
        for (int i = 0; i < this.fontSizes.Length; i++)
        {
            float size = this.fontSizes[i];
            comboBox.Items.Add(size);
            // Exact float equality, so a size such as 12.0001 does not match the 12 entry.
            if (selectedSize == size)
            {
                comboBox.SelectedIndex = i;
            }
        }
        // For example, a size of 8.25 is added as a 22nd item and selected at index 21.
        if (comboBox.SelectedIndex < 0)
        {
            comboBox.Items.Add(selectedSize);
            comboBox.SelectedIndex = comboBox.Items.Count - 1;
        }
    }

    /// <summary>
    /// Selects the first entry matching fontName and fontSize. Both searches run before anything is
    /// appended, so when nothing matches, the name and the size each become a new last item.
    /// </summary>
    private void SyncFontSelection()
    {
        bool nameFound = false;
        for (int i = 0; i < this.FontFamilyBox.Items.Count; i++)
        {
            string name = this.FontFamilyBox.Items[i].ToString();
            if (this.fontName == name)
            {
                this.FontFamilyBox.SelectedIndex = i;
                nameFound = true;
                break;
            }
        }

        bool sizeFound = false;
        for (int i = 0; i < this.FontSizeBox.Items.Count; i++)
        {
            // Sizes are compared by parsing each item's text back into a float. If the parse
            // fails, TryParse writes 0 into size, replacing the 9f, so such an item only matches a
            // font size of 0.
            string text = this.FontSizeBox.Items[i].ToString();
            float size = 9f;
            float.TryParse(text, out size);
            if (this.fontSize == size)
            {
                this.FontSizeBox.SelectedIndex = i;
                sizeFound = true;
                break;
            }
        }

        if (!nameFound)
        {
            this.FontFamilyBox.Items.Add(this.fontName);
            this.FontFamilyBox.SelectedIndex = this.FontFamilyBox.Items.Count - 1;
        }
        if (!sizeFound)
        {
            this.FontSizeBox.Items.Add(this.fontSize);
            this.FontSizeBox.SelectedIndex = this.FontSizeBox.Items.Count - 1;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components is only non-null after InitializeImageList has run, which the constructor
        // does first.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeImageList()
    {
        // The Container takes ownership of the ImageList created on the next lines.
        this.components = new Container();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormattingToolStrip));
        this.imageList = new ImageList(this.components);
        this.SuspendLayout();
        // The whole image strip is loaded from the class's resources in one step.
        this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896240915));
        this.imageList.TransparentColor = Color.Transparent;
        // SetKeyName names the existing image slots by position so that ApplyImages can fetch them
        // by key; each position must already exist in the loaded stream.
        this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206423));
        this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206450));
        this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896236575));
        this.imageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236562));
        this.imageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896236581));
        this.imageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896207535));
        this.imageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896233813));
        this.imageList.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896233840));
        this.imageList.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896237449));
        this.imageList.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896206444));
        this.imageList.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896236785));
        this.imageList.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896236612));
        this.imageList.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896241037));
        this.imageList.Images.SetKeyName(13, EmbeddedStrings.LookupString(-896236555));
        this.imageList.Images.SetKeyName(14, EmbeddedStrings.LookupString(-896240213));
        this.imageList.Images.SetKeyName(15, EmbeddedStrings.LookupString(-896240899));
        this.imageList.Images.SetKeyName(16, EmbeddedStrings.LookupString(-896241117));
        this.imageList.Images.SetKeyName(17, EmbeddedStrings.LookupString(-896241140));
        this.imageList.Images.SetKeyName(18, EmbeddedStrings.LookupString(-896241101));
        this.imageList.Images.SetKeyName(19, EmbeddedStrings.LookupString(-896240947));
        this.imageList.Images.SetKeyName(20, EmbeddedStrings.LookupString(-896241043));
        this.imageList.Images.SetKeyName(21, EmbeddedStrings.LookupString(-896241149));
        this.imageList.Images.SetKeyName(22, EmbeddedStrings.LookupString(-896241108));
        this.imageList.Images.SetKeyName(23, EmbeddedStrings.LookupString(-896241053));
        this.imageList.Images.SetKeyName(24, EmbeddedStrings.LookupString(-896241060));
        this.imageList.Images.SetKeyName(25, EmbeddedStrings.LookupString(-896240240));
        this.imageList.Images.SetKeyName(26, EmbeddedStrings.LookupString(-896240253));
        this.ResumeLayout(false);
    }
}
