/*
 * Edits one EntryData in an OK/Cancel dialog. SetEntry fills the controls from the entry, and
 * GetEntry writes the control values back into that same object, so the caller's instance is
 * updated. SetMode decides which date rows show and resets the pickers' Checked flags. LoadEntry
 * then sets those flags from the data. A date is kept as picker text, or as an empty string when
 * its picker is unchecked. The path row offers file and folder browsing, and Validate rejects an
 * empty name with a message built from the source path.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;

public sealed class EntryEditorForm : OkCancelDialog
{
internal string GetSourcePath() { return this.sourcePath; }
/// <summary>
/// The path is shown in the top label and also kept for Validate, which uses the text before the
/// first '(' as the message prefix.
/// </summary>
internal void SetSourcePath( string value )
{
this.sourcePath = value;
this.sourceLabel.Text = this.sourcePath;
}
private string sourcePath = null;


internal DisplayMode GetMode() { return this.mode; }
/// <summary>
/// This rewrites the pickers' Checked flags, so calling it after SetEntry discards the checked
/// state loaded from the entry.
/// </summary>
internal void SetMode( DisplayMode value )
{
this.mode = value;
this.ApplyMode();
}
private DisplayMode mode = DisplayMode.None;


/// <summary>
/// Copies the control values into the stored entry before returning it, so the result is the
/// instance given to SetEntry, now updated; with no entry set it returns null.
/// </summary>
internal EntryData GetEntry()
{
this.SaveEntry();
return this.entry;
}
/// <summary>
/// Keeps a reference, not a copy, and fills the controls from it at once.
/// </summary>
internal void SetEntry( EntryData value )
{
this.entry = value;
this.LoadEntry();
}
private EntryData entry = null;


public EntryEditorForm()
{
this.InitializeComponent();

this.TopMost = true;

this.Text = EmbeddedStrings.LookupString( -896247202 );

this.startDatePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;
this.endDatePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;

this.pathTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.pathTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;

// Fill makes the notes box take all the space below the top-docked rows, overriding the fixed size
// set in InitializeComponent.
this.notesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;

// Keeps the three path buttons out of the Tab order, so Tab moves from the path box straight on to
// the notes box.
this.browseFileButton.TabStop = false;
this.browseFolderButton.TabStop = false;
this.openButton.TabStop = false;

this.Load += new System.EventHandler( this.OnFormLoad );
this.browseFileButton.Click += new System.EventHandler( this.OnBrowseFileClick );
this.browseFolderButton.Click += new System.EventHandler( this.OnBrowseFolderClick );
this.openButton.Click += new System.EventHandler( this.OnOpenClick );
}


protected override void Dispose( bool disposing )
{
if( disposing && components != null )
{
components.Dispose();
}
base.Dispose( disposing );
}


System.ComponentModel.IContainer components;

private System.Windows.Forms.Panel mainPanel;
private System.Windows.Forms.Label sourceLabel;
private System.Windows.Forms.TextBox nameTextBox;
private System.Windows.Forms.TextBox pathTextBox;
private System.Windows.Forms.Label pathLabel;
private UpDownDatePicker endDatePicker;
private System.Windows.Forms.Label endDateLabel;
private CustomDatePicker startDatePicker;
private System.Windows.Forms.Label startDateLabel;
private System.Windows.Forms.Button browseFileButton;
private System.Windows.Forms.Button browseFolderButton;
private System.Windows.Forms.Button openButton;
private System.Windows.Forms.Panel pathPanel;
private System.Windows.Forms.Label notesLabel;
private UndoTextBox2 notesTextBox;
private System.Windows.Forms.ToolTip toolTip;
private System.Windows.Forms.ImageList imageList;


/// <summary>
/// Controls docked Top stack in reverse order of their Add calls. The last added, sourceLabel, sits
/// at y 0, nameTextBox at 20, and so on down to notesLabel at 161.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EntryEditorForm ) );
this.mainPanel = new System.Windows.Forms.Panel();
this.notesTextBox = new UndoTextBox2();
this.notesLabel = new System.Windows.Forms.Label();
this.pathPanel = new System.Windows.Forms.Panel();
this.pathLabel = new System.Windows.Forms.Label();
this.browseFileButton = new System.Windows.Forms.Button();
this.pathTextBox = new System.Windows.Forms.TextBox();
this.browseFolderButton = new System.Windows.Forms.Button();
this.openButton = new System.Windows.Forms.Button();
this.endDatePicker = new UpDownDatePicker();
this.endDateLabel = new System.Windows.Forms.Label();
this.startDatePicker = new CustomDatePicker();
this.startDateLabel = new System.Windows.Forms.Label();
this.nameTextBox = new System.Windows.Forms.TextBox();
this.sourceLabel = new System.Windows.Forms.Label();
this.toolTip = new System.Windows.Forms.ToolTip( this.components );
this.imageList = new System.Windows.Forms.ImageList( this.components );
this.mainPanel.SuspendLayout();
this.pathPanel.SuspendLayout();
this.SuspendLayout();
// 
// cancelButton
// 
this.cancelButton.Location = new System.Drawing.Point( 330, 326 );
this.cancelButton.TabIndex = 3;
// 
// okButton
// 
this.okButton.Location = new System.Drawing.Point( 8, 326 );
this.okButton.TabIndex = 2;
// 
// divider
// 
this.divider.Location = new System.Drawing.Point( 4, 318 );
this.divider.Size = new System.Drawing.Size( 410, 2 );
this.divider.TabIndex = 1;
// 
// mainPanel
// 
this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
this.mainPanel.Controls.Add( this.notesTextBox );
this.mainPanel.Controls.Add( this.notesLabel );
this.mainPanel.Controls.Add( this.pathPanel );
this.mainPanel.Controls.Add( this.endDatePicker );
this.mainPanel.Controls.Add( this.endDateLabel );
this.mainPanel.Controls.Add( this.startDatePicker );
this.mainPanel.Controls.Add( this.startDateLabel );
this.mainPanel.Controls.Add( this.nameTextBox );
this.mainPanel.Controls.Add( this.sourceLabel );
this.mainPanel.Location = new System.Drawing.Point( 8, 8 );
this.mainPanel.Name = EmbeddedStrings.LookupString( -896263575 );
this.mainPanel.Size = new System.Drawing.Size( 402, 303 );
this.mainPanel.TabIndex = 0;
// 
// notesTextBox
// 
this.notesTextBox.Location = new System.Drawing.Point( 0, 181 );
this.notesTextBox.Multiline = true;
this.notesTextBox.Name = EmbeddedStrings.LookupString( -896236027 );
this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
this.notesTextBox.Size = new System.Drawing.Size( 402, 119 );
this.notesTextBox.TabIndex = 8;
// 
// notesLabel
// 
this.notesLabel.Dock = System.Windows.Forms.DockStyle.Top;
this.notesLabel.Location = new System.Drawing.Point( 0, 161 );
this.notesLabel.Name = EmbeddedStrings.LookupString( -896265150 );
this.notesLabel.Size = new System.Drawing.Size( 402, 20 );
this.notesLabel.TabIndex = 7;
this.notesLabel.Text = EmbeddedStrings.LookupString( -896265168 );
this.notesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// pathPanel
// 
this.pathPanel.Controls.Add( this.pathLabel );
this.pathPanel.Controls.Add( this.browseFileButton );
this.pathPanel.Controls.Add( this.pathTextBox );
this.pathPanel.Controls.Add( this.browseFolderButton );
this.pathPanel.Controls.Add( this.openButton );
this.pathPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.pathPanel.Location = new System.Drawing.Point( 0, 117 );
this.pathPanel.Name = EmbeddedStrings.LookupString( -896256887 );
this.pathPanel.Size = new System.Drawing.Size( 402, 44 );
this.pathPanel.TabIndex = 6;
// 
// pathLabel
// 
this.pathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.pathLabel.Location = new System.Drawing.Point( 4, 4 );
this.pathLabel.Name = EmbeddedStrings.LookupString( -896256645 );
this.pathLabel.Size = new System.Drawing.Size( 312, 20 );
this.pathLabel.TabIndex = 0;
this.pathLabel.Text = EmbeddedStrings.LookupString( -896256667 );
this.pathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// browseFileButton
// 
this.browseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.browseFileButton.Location = new System.Drawing.Point( 318, 15 );
this.browseFileButton.Name = EmbeddedStrings.LookupString( -896247922 );
this.browseFileButton.Size = new System.Drawing.Size( 28, 28 );
this.browseFileButton.TabIndex = 2;
this.browseFileButton.UseVisualStyleBackColor = true;
// 
// pathTextBox
// 
this.pathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.pathTextBox.Location = new System.Drawing.Point( 0, 24 );
this.pathTextBox.Name = EmbeddedStrings.LookupString( -896236813 );
this.pathTextBox.Size = new System.Drawing.Size( 318, 19 );
this.pathTextBox.TabIndex = 1;
// 
// browseFolderButton
// 
this.browseFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.browseFolderButton.Location = new System.Drawing.Point( 346, 15 );
this.browseFolderButton.Name = EmbeddedStrings.LookupString( -896248712 );
this.browseFolderButton.Size = new System.Drawing.Size( 28, 28 );
this.browseFolderButton.TabIndex = 3;
this.browseFolderButton.UseVisualStyleBackColor = true;
// 
// openButton
// 
this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.openButton.Location = new System.Drawing.Point( 374, 15 );
this.openButton.Name = EmbeddedStrings.LookupString( -896248728 );
this.openButton.Size = new System.Drawing.Size( 28, 28 );
this.openButton.TabIndex = 4;
this.openButton.UseVisualStyleBackColor = true;
// 
// endDatePicker
// 
this.endDatePicker.CustomFormat = EmbeddedStrings.LookupString( -896158595 );
this.endDatePicker.Dock = System.Windows.Forms.DockStyle.Top;
this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
this.endDatePicker.Location = new System.Drawing.Point( 0, 98 );
this.endDatePicker.Name = EmbeddedStrings.LookupString( -896158616 );
this.endDatePicker.ShowCheckBox = true;
this.endDatePicker.ShowUpDown = true;
this.endDatePicker.Size = new System.Drawing.Size( 402, 19 );
this.endDatePicker.TabIndex = 5;
// 
// endDateLabel
// 
this.endDateLabel.Dock = System.Windows.Forms.DockStyle.Top;
this.endDateLabel.Location = new System.Drawing.Point( 0, 78 );
this.endDateLabel.Name = EmbeddedStrings.LookupString( -896158649 );
this.endDateLabel.Size = new System.Drawing.Size( 402, 20 );
this.endDateLabel.TabIndex = 4;
this.endDateLabel.Text = EmbeddedStrings.LookupString( -896266309 );
this.endDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// startDatePicker
// 
this.startDatePicker.CustomFormat = EmbeddedStrings.LookupString( -896206066 );
this.startDatePicker.Dock = System.Windows.Forms.DockStyle.Top;
this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
this.startDatePicker.Location = new System.Drawing.Point( 0, 59 );
this.startDatePicker.Name = EmbeddedStrings.LookupString( -896158671 );
this.startDatePicker.ShowCheckBox = true;
this.startDatePicker.Size = new System.Drawing.Size( 402, 19 );
this.startDatePicker.TabIndex = 3;
// 
// startDateLabel
// 
this.startDateLabel.Dock = System.Windows.Forms.DockStyle.Top;
this.startDateLabel.Location = new System.Drawing.Point( 0, 39 );
this.startDateLabel.Name = EmbeddedStrings.LookupString( -896228265 );
this.startDateLabel.Size = new System.Drawing.Size( 402, 20 );
this.startDateLabel.TabIndex = 2;
this.startDateLabel.Text = EmbeddedStrings.LookupString( -896223817 );
this.startDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// nameTextBox
// 
this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Top;
this.nameTextBox.Location = new System.Drawing.Point( 0, 20 );
this.nameTextBox.Name = EmbeddedStrings.LookupString( -896205948 );
this.nameTextBox.Size = new System.Drawing.Size( 402, 19 );
this.nameTextBox.TabIndex = 1;
// 
// sourceLabel
// 
this.sourceLabel.Dock = System.Windows.Forms.DockStyle.Top;
this.sourceLabel.Location = new System.Drawing.Point( 0, 0 );
this.sourceLabel.Name = EmbeddedStrings.LookupString( -896214503 );
this.sourceLabel.Size = new System.Drawing.Size( 402, 20 );
this.sourceLabel.TabIndex = 0;
this.sourceLabel.Text = EmbeddedStrings.LookupString( -896158680 );
this.sourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// imageList
// 
this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( EmbeddedStrings.LookupString( -896206164 ) )));
this.imageList.TransparentColor = System.Drawing.Color.Transparent;
this.imageList.Images.SetKeyName( 0, EmbeddedStrings.LookupString( -896214875 ) );
this.imageList.Images.SetKeyName( 1, EmbeddedStrings.LookupString( -896217757 ) );
// 
// EntryEditorForm
// 
this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size( 418, 362 );
this.Controls.Add( this.mainPanel );
this.Name = EmbeddedStrings.LookupString( -896158689 );
this.Text = EmbeddedStrings.LookupString( -896158689 );
this.Controls.SetChildIndex( this.mainPanel, 0 );
this.Controls.SetChildIndex( this.okButton, 0 );
this.Controls.SetChildIndex( this.cancelButton, 0 );
this.Controls.SetChildIndex( this.divider, 0 );
this.mainPanel.ResumeLayout( false );
this.mainPanel.PerformLayout();
this.pathPanel.ResumeLayout( false );
this.pathPanel.PerformLayout();
this.ResumeLayout( false );

}


/// <summary>
/// Does nothing in the designer. Any failure, such as an icon that cannot be loaded, is reported
/// and skips the remaining setup steps.
/// </summary>
private void OnFormLoad( object sender, System.EventArgs e )
{
if( this.DesignMode ) return;
try
{
this.Cursor = Cursors.WaitCursor;

toolTip.InitialDelay = 100;

toolTip.SetToolTip( this.browseFileButton, EmbeddedStrings.LookupString( -896248781 ) );
toolTip.SetToolTip( this.browseFolderButton, EmbeddedStrings.LookupString( -896243933 ) );
toolTip.SetToolTip( this.openButton, EmbeddedStrings.LookupString( -896248794 ) );

// These keys are the same ones registered at indices 0 and 1 of imageList in InitializeComponent.
this.browseFileButton.Image = this.imageList.Images[EmbeddedStrings.LookupString( -896214875 )];
this.browseFolderButton.Image = this.imageList.Images[EmbeddedStrings.LookupString( -896217757 )];
this.openButton.Image = IconLibrary.LoadBitmapByName( EmbeddedStrings.LookupString( -896248587 ) );
}
catch( System.Exception ex )
{
AppUtilities.ShowError( this, ex );
}
finally
{
this.Cursor = Cursors.Default;
}
}


private void OnBrowseFileClick( object sender, System.EventArgs e )
{
try
{
this.Cursor = Cursors.WaitCursor;

string path = this.pathTextBox.Text;


System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
dlg.Title = ThemeCatalog.FontFamily;
dlg.Filter = ThemeCatalog.ContentEncoding;


// An existing file opens the dialog in its folder with that file preselected, and an existing
// folder opens the dialog inside it; any other text leaves the dialog defaults. Errors while
// setting these are ignored so the dialog still shows.
if( System.IO.File.Exists( path ) )
{
try
{
System.IO.FileInfo info = new System.IO.FileInfo( path );

dlg.InitialDirectory = info.DirectoryName;

dlg.FileName = info.Name;
}
catch
{
}
}

if( System.IO.Directory.Exists( path ) )
{
try
{
dlg.InitialDirectory = path;
}
catch
{
}
}


// Cancel leaves the path box unchanged; OK replaces it with the chosen full file name.
if( DialogResult.Cancel == dlg.ShowDialog( this ) )
return;

this.pathTextBox.Text = dlg.FileName;
}
catch( System.Exception ex )
{
AppUtilities.ShowError( this, ex );
}
finally
{
this.Cursor = Cursors.Default;
}
}


private void OnBrowseFolderClick( object sender, System.EventArgs e )
{
try
{
this.Cursor = Cursors.WaitCursor;

string path = this.pathTextBox.Text;


System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
dlg.Description = EmbeddedStrings.LookupString( -896248594 );

// Only an existing folder is preselected; otherwise the browser starts at its default location.
if( System.IO.Directory.Exists( path ) )
{
try
{
dlg.SelectedPath = path;
}
catch
{
}
}


if( DialogResult.Cancel == dlg.ShowDialog( this ) )
return;

this.pathTextBox.Text = dlg.SelectedPath;
}
catch( System.Exception ex )
{
AppUtilities.ShowError( this, ex );
}
finally
{
this.Cursor = Cursors.Default;
}
}



private void OnOpenClick( object sender, System.EventArgs e )
{
try
{
this.Cursor = Cursors.WaitCursor;


// The inner catch swallows errors from opening, so only a false result shows a message.
try
{
bool ret = AppUtilities.TryOpenPath( ThemeCatalog.ListLabel );
if( !ret ) AppUtilities.ShowInfo( this, EmbeddedStrings.LookupString( -896248641 ) );
}
catch
{
}
}
catch( System.Exception ex )
{
AppUtilities.ShowError( this, ex );
}
finally
{
this.Cursor = Cursors.Default;
}
}



/// <summary>
/// None hides both date rows, Both shows both, and StartOnly and EndOnly show one. Hidden pickers
/// are unchecked here, and any other mode value leaves the controls as they are.
/// </summary>
private void ApplyMode()
{
switch( this.mode )
{
case DisplayMode.None:
{
this.startDateLabel.Visible = false;
this.startDatePicker.Checked = false;
this.startDatePicker.Visible = false;
this.endDateLabel.Visible = false;
this.endDatePicker.Checked = false;
this.endDatePicker.Visible = false;
break;
}

case DisplayMode.Both:
{
this.startDateLabel.Visible = true;
this.startDatePicker.Checked = true;
this.startDatePicker.Visible = true;
this.endDateLabel.Visible = true;
this.endDatePicker.Checked = true;
this.endDatePicker.Visible = true;
break;
}

case DisplayMode.StartOnly:
{
this.startDateLabel.Visible = true;
this.startDatePicker.Checked = true;
this.startDatePicker.Visible = true;
this.endDateLabel.Visible = false;
this.endDatePicker.Checked = false;
this.endDatePicker.Visible = false;
break;
}

case DisplayMode.EndOnly:
{
this.startDateLabel.Visible = false;
this.startDatePicker.Checked = false;
this.startDatePicker.Visible = false;
this.endDateLabel.Visible = true;
this.endDatePicker.Checked = true;
this.endDatePicker.Visible = true;
break;
}
}
}



private void LoadEntry()
{
if( this.entry != null )
{
// ApplyMode sets visibility first; the Checked flags it sets are then replaced from the data.
this.ApplyMode();


string name = this.entry.Name;
string startDate = this.entry.StartDate;
string endDate = this.entry.EndDate;
string path = this.entry.Path;
string notes = this.entry.Notes;


this.nameTextBox.Text = name;


// A non-empty date string checks its picker, even one the mode hides. For example, StartDate ""
// with a non-empty EndDate leaves start unchecked and sets end's text. Length needs non-null
// strings, which EntryData's empty defaults provide.
if( 0 < startDate.Length ) this.startDatePicker.Checked = true;
else this.startDatePicker.Checked = false;


if( 0 < endDate.Length ) this.endDatePicker.Checked = true;
else this.endDatePicker.Checked = false;


// Text goes only to checked pickers, so an unchecked picker keeps its previous value.
if( this.startDatePicker.Checked )
this.startDatePicker.Text = startDate;

if( this.endDatePicker.Checked )
this.endDatePicker.Text = endDate;


this.pathTextBox.Text = path;


this.notesTextBox.Text = notes;
this.notesTextBox.StartUndoRedoText = notes;
}
}


private void SaveEntry()
{
if( this.entry != null )
{
string name = string.Empty;
string startDate = string.Empty;
string endDate = string.Empty;
string path = string.Empty;
string notes = string.Empty;


name = this.nameTextBox.Text;

// An unchecked picker yields an empty date, so unchecked dates round-trip as empty strings.
if( this.startDatePicker.Checked )
startDate = this.startDatePicker.Text;

if( this.endDatePicker.Checked )
endDate = this.endDatePicker.Text;

path = this.pathTextBox.Text;


notes = this.notesTextBox.Text;


this.entry.Name = name;
// Only the dates are trimmed; name, path and notes are stored exactly as typed.
this.entry.StartDate = startDate.Trim();
this.entry.EndDate = endDate.Trim();
this.entry.Path = path;
this.entry.Notes = notes;
}
}




/// <summary>
/// Only an exactly empty name fails; a name of spaces passes. On failure it shows the message,
/// focuses the name box and returns false. Example: sourcePath "Projects (4)" gives the prefix
/// "Projects ", and a path with no '(' is used whole. Split always returns at least one element,
/// and an empty prefix keeps the default message.
/// </summary>
protected override bool Validate()
{
string alarm = EmbeddedStrings.LookupString( -896158705 );
string name = this.nameTextBox.Text;


if( name == string.Empty )
{
string text = string.Empty;
string[] parts = this.sourcePath.Split( new char[] { '(' } );
if( 0 < parts.Length )
text = parts[0];


if( 0 < text.Length )
{
alarm = text + EmbeddedStrings.LookupString( -896158490 );
}


AppUtilities.ShowInfo( this, alarm );


this.nameTextBox.Focus();
return false;
}


return true;
}
}
