using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The stock small icons (16 by 16) a new workspace offers for its items: the system icons.
/// </summary>
internal sealed class ImageListHost : Component
{
    private readonly ImageList images = new ImageList();

    public ImageListHost()
    {
        this.images.ColorDepth = ColorDepth.Depth32Bit;
        this.images.ImageSize = new Size(16, 16);
        foreach (Icon icon in new Icon[] { SystemIcons.Application, SystemIcons.Information, SystemIcons.Question, SystemIcons.Warning, SystemIcons.Error, SystemIcons.Shield, SystemIcons.WinLogo })
        {
            this.images.Images.Add(icon);
        }
    }

    internal ImageList Images
    {
        get { return this.images; }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.images.Dispose();
        }
        base.Dispose(disposing);
    }
}
