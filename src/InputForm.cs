/*
 * Collects a caption and a path in an OK/Cancel dialog built on OkCancelDialog. SetCaption and
 * SetInputText push values into the text box and the path picker. GetCaption and GetInputText read
 * the controls' current text and cache it in the matching field. When the path picker is validated
 * while the caption is still empty, the caption is filled from the display name of the file or
 * directory at that path. The Validate override keeps the dialog open until both fields hold text.
 */
using System;
using System.Windows.Forms;

public sealed class InputForm : OkCancelDialog {
    private System.ComponentModel.IContainer components;
    private LabeledTextBox mText;
    private PathPickerControl mClickObj;
    private string mCaption;
    private string mInputText;

    public InputForm() {
        InitializeComponent();
        // Runs after InitializeComponent, so it replaces the form text assigned there.
        this.Text = "テキスト";
        // Subscribed only after InitializeComponent has created mClickObj, because attaching
        // earlier would dereference a null field.
        mClickObj.Validated += new EventHandler(OnClickObjValidated);
    }

    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    // build data entry dialog's visual elements
    private void InitializeComponent() {
        mClickObj = new PathPickerControl();
        mText = new LabeledTextBox();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(314, 104);
        this.cancelButton.TabIndex = 4;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 104);
        this.okButton.TabIndex = 3;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 96);
        this.divider.Size = new System.Drawing.Size(394, 2);
        this.divider.TabIndex = 2;
        // 
        // mClickObj
        // 
        this.mClickObj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.mClickObj.SetCaption("Click&");
        this.mClickObj.SetPath("");
        this.mClickObj.Location = new System.Drawing.Point(8, 48);
        this.mClickObj.Name = "clickObj";
        this.mClickObj.Size = new System.Drawing.Size(386, 40);
        this.mClickObj.TabIndex = 1;
        // 
        // mText
        // 
        this.mText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.mText.SetLabelText("テキ&スト");
        this.mText.Location = new System.Drawing.Point(8, 4);
        this.mText.Name = "text";
        this.mText.Size = new System.Drawing.Size(386, 43);
        this.mText.TabIndex = 0;
        // 
        // InputForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(402, 140);
        this.Controls.Add(this.mText);
        this.Controls.Add(this.mClickObj);
        this.Name = "InputForm";
        this.Text = "InputForm";
        this.Controls.SetChildIndex(this.mClickObj, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.mText, 0);
        this.ResumeLayout(false);
    }

    internal string GetCaption() {
        mCaption = mText.Text;
        return mCaption;
    }

    internal void SetCaption(String s) {
        mCaption = s;
        mText.Text = mCaption;
    }

    internal String GetInputText() {
        mInputText = mClickObj.GetPathTextBox().Text;
        return mInputText;
    }

    internal void SetInputText(String s) {
        mInputText = s;
        mClickObj.GetPathTextBox().Text = mInputText;
    }

    // handle validated event to fill in the text from the path when the text is empty
    private void OnClickObjValidated(object sender, EventArgs e) {
        try {
            // set hourglass cursor
            this.Cursor = Cursors.WaitCursor;
            // if text is not empty, don't change it
            if (0 < mText.Text.Length) return;
            // get path
            String path = mClickObj.GetPathTextBox().Text;
            // if path is empty, don't change text  
            if (0 < path.Length) {
                // Any failure while classifying the path or reading its icon information is
                // swallowed, so the caption stays empty and no error is shown.
                try {
                    ItemKind kind = AppUtilities.GetPathKind(path);
                    if (ItemKind.File == kind || ItemKind.Directory == kind) {
                        // take the display name of the path
                        IconExtractor.ExtractedIconInfo info = IconExtractor.GetInfo(path);
                        String name = info.DisplayName;
                        // update text
                        mText.Text = name;
                    }
                } catch {}
            }
        } catch (Exception caught) {
            AppUtilities.ShowError(this, caught);
        } finally {
            // restore previous cursor
            this.Cursor = Cursors.Default;
        }
    }

    // override inherited function to verify that text and path have been entered before releasing control to action handler
    protected override bool Validate() {
        // The caption is checked first, so when both fields are empty only the caption warning
        // appears; returning false keeps the dialog from closing.
        if (0 == mText.Text.Length) {
            String message = "テキスト";
            AppUtilities.ShowWarning(this, message);
            mText.Focus();
            return false;
        } 
        if (0 == mClickObj.GetPathTextBox().Text.Length) {
            String message = "Click";
            AppUtilities.ShowWarning(this, message);
            return false;
        } 
        return true;
    }
}
