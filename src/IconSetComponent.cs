/*
 * Loads fourteen image lists from the component's resources and hands out cloned images from them,
 * so callers never share a bitmap with the stored lists. InitializeComponent builds every list,
 * fills it from a resource stream and names its slots with keys. Getters then read from these
 * lists, by position or by key. GetThemeImage and GetDocumentImage map enum values to those keys
 * and fall back to a fixed key for values their switch does not list. Disposing the component
 * disposes the container, and with it every list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

sealed class IconSetComponent : Component {
               /// <summary>
               /// Owns every ImageList created in InitializeComponent, so disposing it in Dispose
               /// releases all of them together.
               /// </summary>
               private IContainer components;

               /// <summary>
               /// The first five slots get key names in InitializeComponent; FillImageList copies
               /// every image here in order.
               /// </summary>
               internal ImageList DefaultImages;

               internal ImageList LeadingImages;

               internal ImageList SecondaryImages;

               internal ImageList FirstGroupImages;

               internal ImageList SecondGroupImages;

               internal ImageList ThirdGroupImages;

               internal ImageList TertiaryImages;

               internal ImageList QuaternaryImages;

               /// <summary>
               /// Read only by key in GetThemeImage, so its ten key names must match the keys
               /// looked up there.
               /// </summary>
               private ImageList ThemeImages;

               private ImageList QuinaryImages;

               internal ImageList SenaryImages;

               internal ImageList ListedImages;

               internal ImageList SeptenaryImages;

               /// <summary>
               /// Read only by key in GetDocumentImage; its nine slot keys are the ones that method
               /// looks up.
               /// </summary>
               private ImageList DocumentImages;

               public IconSetComponent() {
                InitializeComponent();
            }

               internal Image GetLeadingImage() {
                // Cloning gives the caller its own image, which it can dispose without harming the
                // stored list.
                Image result = (Image)LeadingImages.Images[0].Clone();
                return result;
            }

               internal void FillImageList(ImageList list) {
                FillImageList(list, false);
            }

               /// <summary>
               /// The target's old images are cleared first, so calling this twice does not add
               /// duplicates.
               /// </summary>
               internal void FillImageList(ImageList list, bool addStartFile) {
                list.Images.Clear();
                // With the leading image added, every default image sits one index higher: the
                // five keyed defaults land at 1 to 5 instead of 0 to 4.
                if (addStartFile) {
                    Image image = (Image)LeadingImages.Images[0].Clone();
                    list.Images.Add(image);
                }
                for (int i = 0; i < DefaultImages.Images.Count; i++) {
                    Image image2 = (Image)DefaultImages.Images[i].Clone();
                    list.Images.Add(image2);
                }
            }

               internal Image GetTertiaryImage() {
                Image result = (Image)TertiaryImages.Images[0].Clone();
                return result;
            }

               internal Image GetQuaternaryImage() {
                Image result = (Image)QuaternaryImages.Images[0].Clone();
                return result;
            }

               internal Image GetQuinaryImage() {
                Image result = (Image)QuinaryImages.Images[0].Clone();
                return result;
            }

               /// <summary>
               /// Each case clones the ThemeImages slot whose key matches the one given to it in
               /// InitializeComponent.
               /// </summary>
               internal Image GetThemeImage(ColorTheme conn) {
                Image result = null;
                switch (conn) {
                case ColorTheme.First:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896226804)].Clone();
                    break;
                case ColorTheme.Eighth:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896226809)].Clone();
                    break;
                case ColorTheme.Second:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896240055)].Clone();
                    break;
                case ColorTheme.Tenth:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896251544)].Clone();
                    break;
                case ColorTheme.Fifth:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896251557)].Clone();
                    break;
                case ColorTheme.Sixth:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896251584)].Clone();
                    break;
                case ColorTheme.Fourth:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896226567)].Clone();
                    break;
                case ColorTheme.Seventh:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896251597)].Clone();
                    break;
                case ColorTheme.Ninth:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896240075)].Clone();
                    break;
                case ColorTheme.Third:
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896240034)].Clone();
                    break;
                }
                // result is still null only when conn matched no case, so that value gets the same
                // image as ColorTheme.Ninth.
                if (result == null) {
                    result = (Image)ThemeImages.Images[EmbeddedStrings.LookupString(-896240075)].Clone();
                }
                return result;
            }

               /// <summary>
               /// Keys are one-based strings: the image at index 0 is stored under "1", and with
               /// thirteen named slots the last key is "13".
               /// </summary>
               internal ImageList CreateListedImageList() {
                ImageList imageList = new ImageList();
                // Sets 32-bit depth before any image is added, so the copies keep their alpha
                // channel.
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                int count = ListedImages.Images.Count;
                for (int i = 0; i < count; i++) {
                    Image image = GetListedImage(i);
                    string key = (i + 1).ToString();
                    imageList.Images.Add(key, image);
                }
                return imageList;
            }

               /// <summary>
               /// Any failure in the lookup or clone, such as an index outside the list, returns
               /// null instead of throwing.
               /// </summary>
               internal Image GetListedImage(int index) {
                Image result;
                try {
                    Image image = (Image)ListedImages.Images[index].Clone();
                    result = image;
                } catch {
                    result = null;
                }
                return result;
            }

               /// <summary>
               /// Like GetThemeImage, each case clones the DocumentImages slot keyed for that value
               /// in InitializeComponent.
               /// </summary>
               internal Image GetDocumentImage(Document typeOpr) {
                Image result = null;
                switch (typeOpr) {
                case Document.ToObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896219506)].Clone();
                    break;
                case Document.FromObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896219390)].Clone();
                    break;
                case Document.TakeObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896219283)].Clone();
                    break;
                case Document.CreateObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896251613)].Clone();
                    break;
                case Document.ShowAllObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896251602)].Clone();
                    break;
                case Document.ShowObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896219484)].Clone();
                    break;
                case Document.DeleteObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896219352)].Clone();
                    break;
                case Document.CutObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896219342)].Clone();
                    break;
                case Document.ReplaceObj:
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896251621)].Clone();
                    break;
                }
                // Reached only for a value with no case above; such values get the same image as
                // Document.ReplaceObj.
                if (result == null) {
                    result = (Image)DocumentImages.Images[EmbeddedStrings.LookupString(-896251621)].Clone();
                }
                return result;
            }

               protected override void Dispose(bool disposing) {
                // The container exists only after InitializeComponent has run, hence the null
                // check.
                if (disposing && components != null) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

               /// <summary>
               /// The container must exist before the lists, since each list is created with it as
               /// owner. For each list, ImageStream is loaded before SetKeyName, because SetKeyName
               /// names an existing slot by index. Several lists share key names, so the same key
               /// can refer to different images in different lists.
               /// </summary>
               private void InitializeComponent() {
                components = new Container();
                ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(IconSetComponent));
                DefaultImages = new ImageList(components);
                LeadingImages = new ImageList(components);
                SecondaryImages = new ImageList(components);
                FirstGroupImages = new ImageList(components);
                SecondGroupImages = new ImageList(components);
                ThirdGroupImages = new ImageList(components);
                TertiaryImages = new ImageList(components);
                QuaternaryImages = new ImageList(components);
                ThemeImages = new ImageList(components);
                QuinaryImages = new ImageList(components);
                SenaryImages = new ImageList(components);
                ListedImages = new ImageList(components);
                SeptenaryImages = new ImageList(components);
                DocumentImages = new ImageList(components);
                DefaultImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251642));
                DefaultImages.TransparentColor = Color.Transparent;
                DefaultImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896214875));
                DefaultImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896217757));
                DefaultImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896217746));
                DefaultImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896213885));
                DefaultImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896251414));
                LeadingImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251436));
                LeadingImages.TransparentColor = Color.Transparent;
                LeadingImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896211104));
                SecondaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251461));
                SecondaryImages.TransparentColor = Color.Transparent;
                SecondaryImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896217087));
                SecondaryImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896236876));
                FirstGroupImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251495));
                FirstGroupImages.TransparentColor = Color.Transparent;
                FirstGroupImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896214801));
                FirstGroupImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896236876));
                FirstGroupImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206408));
                FirstGroupImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206423));
                FirstGroupImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896208593));
                FirstGroupImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208618));
                FirstGroupImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208637));
                FirstGroupImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208632));
                FirstGroupImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208390));
                SecondGroupImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252319));
                SecondGroupImages.TransparentColor = Color.Transparent;
                SecondGroupImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896208578));
                SecondGroupImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
                SecondGroupImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208618));
                SecondGroupImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206414));
                SecondGroupImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896206408));
                SecondGroupImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208637));
                SecondGroupImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208593));
                SecondGroupImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208390));
                SecondGroupImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208632));
                ThirdGroupImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252344));
                ThirdGroupImages.TransparentColor = Color.Transparent;
                ThirdGroupImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896208578));
                ThirdGroupImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
                ThirdGroupImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208618));
                ThirdGroupImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206414));
                ThirdGroupImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896206408));
                ThirdGroupImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208637));
                ThirdGroupImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208593));
                ThirdGroupImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208390));
                ThirdGroupImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208632));
                TertiaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252393));
                TertiaryImages.TransparentColor = Color.Transparent;
                TertiaryImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896252167));
                QuaternaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252182));
                QuaternaryImages.TransparentColor = Color.Transparent;
                QuaternaryImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896252212));
                ThemeImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252249));
                ThemeImages.TransparentColor = Color.Transparent;
                ThemeImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896226804));
                ThemeImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896226809));
                ThemeImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896240055));
                ThemeImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896251597));
                ThemeImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896251544));
                ThemeImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896251557));
                ThemeImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896251584));
                ThemeImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896226567));
                ThemeImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896240075));
                ThemeImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896240034));
                QuinaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252282));
                QuinaryImages.TransparentColor = Color.Transparent;
                QuinaryImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896213643));
                SenaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252058));
                SenaryImages.TransparentColor = Color.Transparent;
                SenaryImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896240075));
                SenaryImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896226567));
                SenaryImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896251544));
                SenaryImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896240034));
                SenaryImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896252091));
                SenaryImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896240055));
                SenaryImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896252101));
                SenaryImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896251597));
                SenaryImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896226804));
                SenaryImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896251584));
                SenaryImages.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896251557));
                SenaryImages.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896226809));
                SenaryImages.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896252124));
                ListedImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252144));
                ListedImages.TransparentColor = Color.Transparent;
                ListedImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896251920));
                ListedImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896251933));
                ListedImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896251922));
                ListedImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896251943));
                ListedImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896251964));
                ListedImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896251977));
                ListedImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896251998));
                ListedImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896251987));
                ListedImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896252008));
                ListedImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896252021));
                ListedImages.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896252810));
                ListedImages.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896252831));
                ListedImages.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896252820));
                SeptenaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896252833));
                SeptenaryImages.TransparentColor = Color.Transparent;
                SeptenaryImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896252865));
                SeptenaryImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896252885));
                SeptenaryImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896252905));
                SeptenaryImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896252925));
                SeptenaryImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896252913));
                SeptenaryImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896252677));
                SeptenaryImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896252697));
                SeptenaryImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896252717));
                SeptenaryImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896252705));
                SeptenaryImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896252725));
                SeptenaryImages.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896252746));
                SeptenaryImages.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896252767));
                SeptenaryImages.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896252756));
                SeptenaryImages.Images.SetKeyName(13, EmbeddedStrings.LookupString(-896252769));
                SeptenaryImages.Images.SetKeyName(14, EmbeddedStrings.LookupString(-896252790));
                SeptenaryImages.Images.SetKeyName(15, EmbeddedStrings.LookupString(-896252555));
                SeptenaryImages.Images.SetKeyName(16, EmbeddedStrings.LookupString(-896252576));
                SeptenaryImages.Images.SetKeyName(17, EmbeddedStrings.LookupString(-896252589));
                SeptenaryImages.Images.SetKeyName(18, EmbeddedStrings.LookupString(-896252578));
                SeptenaryImages.Images.SetKeyName(19, EmbeddedStrings.LookupString(-896252599));
                SeptenaryImages.Images.SetKeyName(20, EmbeddedStrings.LookupString(-896252620));
                SeptenaryImages.Images.SetKeyName(21, EmbeddedStrings.LookupString(-896252633));
                SeptenaryImages.Images.SetKeyName(22, EmbeddedStrings.LookupString(-896252654));
                SeptenaryImages.Images.SetKeyName(23, EmbeddedStrings.LookupString(-896252643));
                SeptenaryImages.Images.SetKeyName(24, EmbeddedStrings.LookupString(-896252664));
                SeptenaryImages.Images.SetKeyName(25, EmbeddedStrings.LookupString(-896252421));
                SeptenaryImages.Images.SetKeyName(26, EmbeddedStrings.LookupString(-896252442));
                SeptenaryImages.Images.SetKeyName(27, EmbeddedStrings.LookupString(-896252463));
                SeptenaryImages.Images.SetKeyName(28, EmbeddedStrings.LookupString(-896252452));
                SeptenaryImages.Images.SetKeyName(29, EmbeddedStrings.LookupString(-896252465));
                SeptenaryImages.Images.SetKeyName(30, EmbeddedStrings.LookupString(-896252486));
                DocumentImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896208550));
                DocumentImages.TransparentColor = Color.Transparent;
                DocumentImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896219352));
                DocumentImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896251613));
                DocumentImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896219342));
                DocumentImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896219283));
                DocumentImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896219506));
                DocumentImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896219484));
                DocumentImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896251602));
                DocumentImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896219390));
                DocumentImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896251621));
            }

            }
