/*
 * Builds image lists from several sources: a resource list of 13 keyed images, icons resolved by
 * tool name, shell file images, and images from a RegistryImageStore. Each Build method creates a
 * new 32-bit ImageList keyed by name. Images are cloned into it so temporary lists and images can
 * be disposed afterwards. BuildCombinedImageList merges the resource list, the default icon list,
 * the database icon list and one shell image, in that order. BuildIconList and
 * BuildDatabaseIconList skip entries that fail instead of stopping.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

internal sealed class IconLibrary : System.ComponentModel.Component
{
internal IconLibrary()
{
InitializeComponent();
}
/// <summary>
/// Adding itself to the container ties its disposal to that container.
/// </summary>
internal IconLibrary( System.ComponentModel.IContainer container )
{
container.Add( this );
InitializeComponent();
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
private System.Windows.Forms.ImageList imageList;

private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( IconLibrary ) );
this.imageList = new System.Windows.Forms.ImageList( this.components );

// 
// imageList
// 
this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( EmbeddedStrings.LookupString( -896149866 ) )));
this.imageList.TransparentColor = System.Drawing.Color.Transparent;
this.imageList.Images.SetKeyName( 0, EmbeddedStrings.LookupString( -896149131 ) );
this.imageList.Images.SetKeyName( 1, EmbeddedStrings.LookupString( -896149146 ) );
this.imageList.Images.SetKeyName( 2, EmbeddedStrings.LookupString( -896149167 ) );
this.imageList.Images.SetKeyName( 3, EmbeddedStrings.LookupString( -896149156 ) );
this.imageList.Images.SetKeyName( 4, EmbeddedStrings.LookupString( -896149170 ) );
this.imageList.Images.SetKeyName( 5, EmbeddedStrings.LookupString( -896149638 ) );
this.imageList.Images.SetKeyName( 6, EmbeddedStrings.LookupString( -896148783 ) );
this.imageList.Images.SetKeyName( 7, EmbeddedStrings.LookupString( -896148841 ) );
this.imageList.Images.SetKeyName( 8, EmbeddedStrings.LookupString( -896148789 ) );
this.imageList.Images.SetKeyName( 9, EmbeddedStrings.LookupString( -896148804 ) );
this.imageList.Images.SetKeyName( 10, EmbeddedStrings.LookupString( -896149229 ) );
this.imageList.Images.SetKeyName( 11, EmbeddedStrings.LookupString( -896148854 ) );
this.imageList.Images.SetKeyName( 12, EmbeddedStrings.LookupString( -896148616 ) );
}


/// <summary>
/// Adds one image per name, keyed by that name and taken from the shell image for it. The
/// second-to-last name first tries two RegistryImageStore images.
/// </summary>
internal System.Windows.Forms.ImageList BuildImageList( System.IntPtr hwnd )
{
System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
list.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

// 添加图标
string[] names = new string[]
{
EmbeddedStrings.LookupString( -896146971 ),
EmbeddedStrings.LookupString( -896146985 ),
EmbeddedStrings.LookupString( -896147002 ),
EmbeddedStrings.LookupString( -896147018 ),
EmbeddedStrings.LookupString( -896147034 ),
EmbeddedStrings.LookupString( -896147052 ),
EmbeddedStrings.LookupString( -896147061 ),
EmbeddedStrings.LookupString( -896147851 ),
EmbeddedStrings.LookupString( -896147893 ),
EmbeddedStrings.LookupString( -896147907 ),
EmbeddedStrings.LookupString( -896147952 ),
EmbeddedStrings.LookupString( -896147962 ),
EmbeddedStrings.LookupString( -896147776 ),
EmbeddedStrings.LookupString( -896147787 ),
EmbeddedStrings.LookupString( -896147803 ),
EmbeddedStrings.LookupString( -896147824 ),
EmbeddedStrings.LookupString( -896147839 ),
EmbeddedStrings.LookupString( -896147827 ),
};

System.Drawing.Image img = null;
for( int i = 0; i < names.Length; i++ )
{
string text = names[i];


// The registry images are tried in order, and a later hit overwrites an earlier one, so the second
// wins when both exist. Lookup errors are swallowed, and the shell image is used only when neither
// is found.
if( EmbeddedStrings.LookupString( -896147839 ) == text )
{
img = null;

string[] registryNames = new string[]
{
ThemeCatalog.MessageText.CancelLabel,
ThemeCatalog.MessageText.ApplyLabel,
};

RegistryImageStore store = new RegistryImageStore();
System.Windows.Forms.ImageList registryImages = store.CreateImageList( false, registryNames );
for( int j = 0; j < registryNames.Length; j++ )
{
string key = registryNames[j].ToUpper();
try
{
if( registryImages.Images.ContainsKey( key ) )
img = (System.Drawing.Image)( registryImages.Images[key].Clone() );
}
catch( System.Exception ex )
{
ex.Message.ToString();
}
}




if( img == null )
{
img = ShellFolderHelper.GetFileImage( hwnd, text );
}
}
else
{
img = ShellFolderHelper.GetFileImage( hwnd, text );
}


// Storing a clone means the list never shares an object with img, which is disposed after the
// loop.
list.Images.Add( text, (System.Drawing.Image)( img.Clone() ) );
}

img.Dispose();
img = null;

return list;
}


/// <summary>
/// Returns null when the lookup throws.
/// </summary>
private System.Drawing.Image GetImage( string key )
{
try
{
return this.imageList.Images[key];
}
catch
{
return null;
}
}


private System.Windows.Forms.ImageList BuildDefaultIconList()
{
return BuildIconList( null );
}


/// <summary>
/// A null array selects the nine built-in names. Names whose icon is null or throws are left out,
/// so the list may hold fewer entries than names; look images up by key, not position.
/// </summary>
private System.Windows.Forms.ImageList BuildIconList( string[] names )
{
System.Windows.Forms.ImageList list;
if( names == null )
names = new string[]
{
EmbeddedStrings.LookupString( -896149649 ),
EmbeddedStrings.LookupString( -896248587 ),
EmbeddedStrings.LookupString( -896148503 ),
EmbeddedStrings.LookupString( -896148561 ),
EmbeddedStrings.LookupString( -896148549 ),
EmbeddedStrings.LookupString( -896148544 ),
EmbeddedStrings.LookupString( -896148579 ),
EmbeddedStrings.LookupString( -896149387 ),
EmbeddedStrings.LookupString( -896149397 ),
};

list = new System.Windows.Forms.ImageList();
list.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;


System.Drawing.Icon ico;

foreach( string text in names )
{
try
{
ico = this.LoadIcon( text );

if( ico != null )
{
list.Images.Add( text, ico );
}
}
catch
{
}
}


return list;
}


/// <summary>
/// Resolves the name with PowerCommands.ResolveToolPath and extracts the icon from that path;
/// LoadIconByName does the same without an instance.
/// </summary>
private System.Drawing.Icon LoadIcon( string text )
{
System.Drawing.Icon ico = null;
string sIcon = PowerCommands.ResolveToolPath( text );
ico = IconExtractor.GetIcon( sIcon );
return ico;
}


private System.Drawing.Image LoadBitmap( string text )
{
System.Drawing.Icon ico = this.LoadIcon( text );


return ico.ToBitmap();
}


internal static System.Drawing.Icon LoadIconByName( string text )
{
System.Drawing.Icon ico = null;
string sIcon = PowerCommands.ResolveToolPath( text );
ico = IconExtractor.GetIcon( sIcon );
return ico;
}


/// <summary>
/// A null icon makes ToBitmap throw to the caller; the editor form's load handler catches and
/// reports it.
/// </summary>
internal static System.Drawing.Image LoadBitmapByName( string text )
{
System.Drawing.Icon ico = LoadIconByName( text );


return ico.ToBitmap();
}


/// <summary>
/// Each registry image is cloned under the key at the same index, falling back to the
/// IconSetComponent's leading image. A failure drops only that one entry.
/// </summary>
private System.Windows.Forms.ImageList BuildDatabaseIconList()
{
string[] registryNames = new string[]
{
ThemeCatalog.MessageText.PromptTitle,
ThemeCatalog.MessageText.ConfirmLabel,
ThemeCatalog.MessageText.PromptBody,
};


// Keys in keys pair with registryNames by index; both arrays must stay the same length and order.
string[] keys = new string[]
{
EmbeddedStrings.LookupString( -896148487 ),
EmbeddedStrings.LookupString( -896149003 ),
EmbeddedStrings.LookupString( -896148710 ),
};


IconSetComponent icons = new IconSetComponent();
RegistryImageStore store = new RegistryImageStore();
System.Windows.Forms.ImageList registryImages = store.CreateImageListDefault( registryNames );


System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
list.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

for( int i = 0; i < registryNames.Length; i++ )
{
string registryKey = registryNames[i].ToUpper();
string key = keys[i];

System.Drawing.Image img = null;

try
{
if( registryImages.Images.ContainsKey( registryKey ) )
img = (System.Drawing.Image)( registryImages.Images[registryKey].Clone() );

if( img == null )
img = icons.GetLeadingImage();

list.Images.Add( key, img );
}
catch( System.Exception ex )
{
ex.Message.ToString();
}
}


// The result holds clones, so the registry list can be disposed here.
store = null;
registryImages.Dispose();
registryImages = null;


return list;
}


/// <summary>
/// The 13 resource images take indices 0 to 12, and the default icons start at 13. Because
/// BuildIconList may skip icons, later positions vary: with two icons missing, the database icons
/// start at 20 instead of 22.
/// </summary>
internal System.Windows.Forms.ImageList BuildCombinedImageList( System.IntPtr hwnd )
{
System.Windows.Forms.ImageList defaultIcons = this.BuildDefaultIconList();
System.Windows.Forms.ImageList databaseIcons = BuildDatabaseIconList();


System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
list.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

for( int i = 0; i < this.imageList.Images.Count; i++ )
{
list.Images.Add( this.imageList.Images.Keys[i], (System.Drawing.Image)( this.imageList.Images[i].Clone() ) );
}


for( int i = 0; i < defaultIcons.Images.Count; i++ )
{
list.Images.Add( defaultIcons.Images.Keys[i], (System.Drawing.Image)( defaultIcons.Images[i].Clone() ) );
}


for( int i = 0; i < databaseIcons.Images.Count; i++ )
{
list.Images.Add( databaseIcons.Images.Keys[i], (System.Drawing.Image)( databaseIcons.Images[i].Clone() ) );
}


// This is the shell image for the same name as BuildImageList's first entry, stored under its own
// key. It is cloned so the original can be disposed below.
System.Drawing.Image shellImage = ShellFolderHelper.GetFileImage( hwnd, EmbeddedStrings.LookupString( -896146971 ) );
list.Images.Add( EmbeddedStrings.LookupString( -896149247 ), (System.Drawing.Image)( shellImage.Clone() ) );



defaultIcons.Dispose();
defaultIcons = null;

databaseIcons.Dispose();
databaseIcons = null;

shellImage.Dispose();
shellImage = null;


return list;
}
}
