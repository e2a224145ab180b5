/*
 * Draws a Button whose face is a vertical two-colour gradient bitmap, assigned to its Image
 * property. BuildPatterns pre-renders four bitmaps (normal, hover, enter, down) through
 * DrawGradation whenever the size, the colours or the gamma setting change. DrawGradation picks
 * the colour pair for each state. The mouse overrides forward to Handle* methods that swap Image
 * between these bitmaps, and under FlatStyle.Flat they redraw the enter and down bitmaps on the
 * spot. isMouseDown ties MouseDown, MouseMove and MouseUp together. The Get/Set pairs for
 * background and image settings read the base values but ignore writes.
 */
using System; 
using System.ComponentModel; 
using System.Drawing; 
using System.Web; 
using System.Windows.Forms; 
using System.Drawing.Drawing2D;

/// <summary> 
/// グラデーション表示を行うボタン
/// </summary> 
[ToolboxBitmap(typeof(GradationButton), "GradationButton.ico")] 
sealed class GradationButton : Button 
{
    //マウスがクリックされるかどうか
    private enum ButtonState
    {
        /// <summary>
        /// Chooses the colour pair in DrawGradation: Normal keeps the two base colours, MouseHover
        /// reverses them, and MouseEnter and MouseDown use FlatAppearance colours with white.
        /// </summary>
        Normal,            //通常
        MouseHover,        //ホバー状態
        MouseEnter,     //マウスが入った
        MouseDown         //クリックされた
    } 
 
    // 内部的に持っているオブジェクト 
    private System.ComponentModel.IContainer components = null; 
  
    //プロパティ用フィールド
    private Color backColor1;        //ボタンの上側の色
    /// <summary>
    /// backColor1 and backColor2 are the top and bottom ends of the normal gradient; passing
    /// Color.Empty to a setter restores the SystemColors default for that end.
    /// </summary>
    private Color backColor2;        //ボタンの下側の色
    /// <summary>
    /// Copied onto LinearGradientBrush.GammaCorrection each time a bitmap is drawn.
    /// </summary>
    private bool gammaCorrection;    //ガンマ補正するかどうか

    /// <summary>
    /// Each bitmap is sized to the control at the moment it was drawn; BuildPatterns replaces all
    /// four together and disposes the previous set only after Image points at the new normal
    /// bitmap.
    /// </summary>
    private Bitmap patternB;         //クリックされたときベースに使用するグラフィック
    private Bitmap patternO;         //通常時ベースに使用するグラフィック
    private Bitmap patternH;         //ホバー状態のときのベースに使用するグラフィック
    private Bitmap patternN;         //マウスが入って来た時をベースに使用するグラフィック

    /// <summary>
    /// Set by a left press and cleared by a left release; HandleMouseMove reacts only while it is
    /// true.
    /// </summary>
    private bool isMouseDown;        //ボタンを押しているかどうか

    //イベント用デリゲート
    private EventHandler BackColorChangedHandler;
    /// <summary>
    /// These three lists change only through the Add/Remove methods below, and are read only by the
    /// null checks in the On*Changed overrides.
    /// </summary>
    private EventHandler BackgroundImageChangedHandler;
    private EventHandler BackgroundImageLayoutChangedHandler;

    /// <summary> 
    /// コンストラクタ
    /// </summary> 
    public GradationButton() 
    { 
        // BuildPatterns, called later in this constructor, returns early if the size is not
        // positive; in that case the pattern fields stay null until the first resize draws them.
        InitializeComponent();

        //押されていないとき上側をグレーに 
        backColor1 = SystemColors.ControlLightLight;
        //押されていないとき下側をグレーに 
        backColor2 = SystemColors.ControlDark;

        //ガンマ補正はしない 
        gammaCorrection = false;

        //グラフィックを作成
        BuildPatterns();

        isMouseDown = false;
 
    } 

    /// <summary> 
    /// リソースが使用されている全てのリソースをクリーンアップします。 
    /// </summary> 
    protected override void Dispose( bool disposing) 
    { 
        // components is released only when disposing is true, that is, on an explicit Dispose
        // rather than from a finalizer.
        if( disposing) 
        { 
            if(components != null) 
            { 
                components.Dispose(); 
            } 
        }
        //--------------------------------------------------
        base.Dispose(disposing);
        //-------------------------------------------------- 

    } 

    // ===================================================================
    //  プロパティ
    // ===================================================================

    /// <summary> 
    /// グラデーションの上の部分の色取得
    /// </summary> 
    public Color GetHighlightColor()
    {
        return backColor1;
    }

    /// <summary> 
    /// グラデーションの上の部分の色設定
    /// </summary> 
    public void SetHighlightColor(Color value)
    {
        // Color.Empty means "use the default", so setting Empty restores ControlLightLight; every
        // call rebuilds all four bitmaps, even when the colour is unchanged.
        if (System.Drawing.Color.Empty == value)
        {
            //空のとき初期値を反映
            backColor1 = SystemColors.ControlLightLight;
        }
        else
        {
            backColor1 = value;
        }
        //スタイル変更に応じてグラフィックを再設定
        BuildPatterns();
    } 
 
    /// <summary> 
    /// グラデーションの下の部分の色取得
    /// </summary> 
    public Color GetShadowColor()
    {
        return backColor2;
    }

    /// <summary> 
    /// グラデーションの下の部分の色設定
    /// </summary> 
    public void SetShadowColor(Color value)
    {
        if (System.Drawing.Color.Empty == value)
        {
            backColor2 = SystemColors.ControlDark;
        }
        else
        {
            backColor2 = value;
        }
        BuildPatterns();
    } 
 
    /// <summary> 
    /// ガンマ補正するかどうか取得
    /// </summary> 
    public bool GetGammaCorrection()
    {
        return gammaCorrection;
    }

    /// <summary> 
    /// ガンマ補正するかどうか設定
    /// </summary> 
    public void SetGammaCorrection(bool value)
    {
        // Unlike the colour setters, this rebuilds only on an actual change, so setting the same
        // value twice costs nothing.
        if (value != gammaCorrection)
        {
            gammaCorrection = value;
            BuildPatterns();
        }
    } 
    
    // ===================================================================
    //  イベント引き金メソッド
    // ===================================================================

    /// <summary> 
    /// マウスがクリックされた時に動作
    /// </summary> 
    protected override void OnMouseDown(MouseEventArgs e)
    {
        //--------------------------------------------------
        base.OnMouseDown(e);
        //-------------------------------------------------- 

        HandleMouseDown(e);
    } 

    /// <summary> 
    /// マウスのボタンが開放されたときに動作
    /// </summary> 
    protected override void OnMouseUp(MouseEventArgs e)
    {
        //--------------------------------------------------
        base.OnMouseUp(e);
        //-------------------------------------------------- 

        HandleMouseUp(e);
    } 

    /// <summary> 
    /// マウスがMove動作した時に動作
    /// </summary> 
    protected override void OnMouseMove(MouseEventArgs e)
    {
        //--------------------------------------------------
        base.OnMouseMove(e);
        //--------------------------------------------------
        
        HandleMouseMove(e);

    } 

    /// <summary> 
    /// マウスが入ってきたときに動作
    /// </summary> 
    protected override void OnMouseEnter(EventArgs e)
    {
        //--------------------------------------------------
        base.OnMouseEnter(e);
        //-------------------------------------------------- 

        HandleMouseEnter();
    }

    /// <summary> 
    /// マウスがホバーした時に動作
    /// </summary> 
    protected override void OnMouseHover(EventArgs e)
    {
        //--------------------------------------------------
        base.OnMouseHover(e);
        //-------------------------------------------------- 

        HandleMouseHover();
    }

    /// <summary> 
    /// マウスが離れたときに動作
    /// </summary> 
    protected override void OnMouseLeave(EventArgs e)
    {
        //--------------------------------------------------
        base.OnMouseLeave(e);
        //-------------------------------------------------- 

        HandleMouseLeave();
    }

    /// <summary> 
    /// リサイズ時に動作
    /// </summary> 
    protected override void OnResize(EventArgs e)
    {
        //--------------------------------------------------
        base.OnResize(e);
        //-------------------------------------------------- 

        HandleResize();
    }

    // ===================================================================
    //  イベント処理
    // ===================================================================

    /// <summary> 
    /// リサイズ時に動作
    /// </summary> 
    private void HandleResize()
    {
        //グラフィックを作成
        BuildPatterns();
    }

    /// <summary> 
    /// マウスがクリックされた時に動作
    /// </summary> 
    private void HandleMouseDown(MouseEventArgs e)
    {
        // Masking makes chords count as well: with Left|Right pressed, the AND yields Left, so the
        // press is handled.
        if (MouseButtons.Left == (e.Button & MouseButtons.Left))
        {
            //フラグ設定
            isMouseDown = true;

            //スタイルによって設定を変える
            if (FlatStyle.Flat == FlatStyle) //Flatは独自作成グラフィック表示可能
            {
                //クリックされた時のグラフィックを作成
                this.patternB = null;
                // Flat style redraws the down bitmap at the current size and shows it; the other
                // styles show the pre-built hover bitmap as the pressed face.
                this.patternB = new System.Drawing.Bitmap(this.Width, this.Height);
                DrawGradation(this.patternB, ButtonState.MouseDown);
                this.Image = patternB;
            }                
            else //それ以外は以前に作成したボタンを使用
                this.Image = this.patternH;
        }
    }

    /// <summary> 
    /// マウスのボタンが開放されたときに動作
    /// </summary> 
    private void HandleMouseUp(MouseEventArgs e)
    {
        if (MouseButtons.Left == (e.Button & MouseButtons.Left))
        {
            //フラグ設定
            isMouseDown = false;

            //スタイルによって設定を変える
            if (FlatStyle.Flat == FlatStyle) //Flatは独自作成グラフィック表示可能
            {
                // The bounds test is inclusive at the far edge: with Width 75, x = 75 counts as
                // inside and x = 76 as outside.
                int x = e.X;
                int y = e.Y;
                bool isOutside = false;
                //マウスが領域外のとき、元の状態に戻す
                if (x < 0 || Width < x || y < 0 || Height < y)
                {
                    isOutside = true;
                }
                if (isOutside)
                {
                    // A release outside restores the normal face and skips the enter redraw.
                    this.Image = patternO;
                    return;
                }

                //領域内のときマウスが乗ってきた時のグラフィックを作成
                this.patternN = null;
                // A release inside means the pointer is still over the button, so the enter look
                // is redrawn and shown.
                this.patternN = new System.Drawing.Bitmap(this.Width, this.Height);
                DrawGradation(this.patternN, ButtonState.MouseEnter);
                this.Image = patternN;
            }
            else //それ以外は以前に作成したボタンを使用
                this.Image = this.patternO;
        }
    }

    /// <summary> 
    /// マウスがMove動作した時に動作
    /// </summary> 
    private void HandleMouseMove(MouseEventArgs e)
    {
        // Moves are ignored unless the left button was pressed here and not yet released.
        if (isMouseDown)
        {
            int x = e.X;
            int y = e.Y;
            bool isOutside = false;
            //マウスが領域外のとき、元の状態に戻す
            if (x < 0 || Width < x || y < 0 || Height < y)
            {
                isOutside = true;
            }
            if (isOutside)
            {
                // Dragging out shows the normal face for every FlatStyle, because this return
                // comes before the style check.
                this.Image = patternO;
                return;
            }

            //スタイルによって設定を変える
            if (FlatStyle.Flat == FlatStyle) //Flatは独自作成グラフィック表示可能
            {
                //クリックされた時のグラフィックを作成
                if (this.Image != patternB)
                {
                    // The redraw happens only when the down bitmap is not already shown, so
                    // dragging back inside redraws it once; the old bitmap is disposed after Image
                    // holds the new one.
                    Bitmap oldB = this.patternB;
                    this.patternB = null;
                    this.patternB = new System.Drawing.Bitmap(this.Width, this.Height);
                    DrawGradation(this.patternB, ButtonState.MouseDown);
                    this.Image = patternB;
                    if (oldB != null) oldB.Dispose();
                }
            }
            else //それ以外は以前に作成したボタンを使用
                this.Image = this.patternH;
        }
    }

    /// <summary> 
    /// マウスが入ってきたときに動作
    /// </summary> 
    private void HandleMouseEnter()
    {
        //スタイルによって設定を変える
        if (FlatStyle.Flat != FlatStyle) //それ以外のとき
            return;
        
        //Flatは独自作成グラフィック表示可能
        //マウスが乗ってきた時のグラフィックを作成
        this.patternN = null;
        // Only Flat style reaches here, because the guard above returns for every other style; the
        // enter bitmap is redrawn at the current size on each entry.
        this.patternN = new System.Drawing.Bitmap(this.Width, this.Height);
        DrawGradation(this.patternN, ButtonState.MouseEnter);
        this.Image = patternN;
    }

    /// <summary> 
    /// マウスがホバーした時に動作
    /// </summary> 
    private void HandleMouseHover()
    {
        //何もしていない
    }

    /// <summary> 
    /// マウスが離れたときに動作
    /// </summary> 
    private void HandleMouseLeave()
    {
        //スタイルによって設定を変える
        if (FlatStyle.Flat != FlatStyle)
            //それ以外のとき
            return;

        //Flatは独自作成グラフィック表示可能
        //通常時のグラフィック
        this.Image = patternO;
    }

    // ===================================================================
    //  グラフィック作成
    // ===================================================================

    /// <summary> 
    /// グラフィックを作成
    /// </summary> 
    private void BuildPatterns()
    {
        // A Bitmap cannot be created with a zero or negative width or height, so rebuilding waits
        // until the control has a real size.
        if (this.Width <= 0 || this.Height <= 0)
            return;
        // The old bitmaps are kept so they can be disposed after Image is switched, never while
        // one may still be displayed.
        Bitmap oldO = patternO;
        Bitmap oldH = patternH;
        Bitmap oldN = patternN;
        Bitmap oldB = patternB;
        patternO = new System.Drawing.Bitmap(this.Width, this.Height);
        patternH = new System.Drawing.Bitmap(this.Width, this.Height);
        patternN = new System.Drawing.Bitmap(this.Width, this.Height);
        patternB = new System.Drawing.Bitmap(this.Width, this.Height); 

        DrawGradation(patternO, ButtonState.Normal);
        DrawGradation(patternH, ButtonState.MouseHover);
        DrawGradation(patternN, ButtonState.MouseEnter);
        DrawGradation(patternB, ButtonState.MouseDown);

        // A rebuild always shows the normal face, whatever the mouse state; for example, resizing
        // while the button is pressed shows the normal gradient.
        this.Image = patternO;
        if (oldO != null) oldO.Dispose();
        if (oldH != null) oldH.Dispose();
        if (oldN != null) oldN.Dispose();
        if (oldB != null) oldB.Dispose();
    }

    /// <summary> 
    /// ビットマップにグラデーションを描く処理
    /// </summary> 
    private void DrawGradation(Bitmap bitmap, ButtonState mode)
    { 
        // The defaults are the configured colours, which the Normal case keeps unchanged.
        Color tempColor1 = backColor1;
        Color tempColor2 = backColor2;
        switch (mode)
        {
            case ButtonState.Normal:
                //通常状態
                break;
            case ButtonState.MouseHover:
                //マウスオーバー状態
                tempColor1 = backColor2;
                tempColor2 = backColor1;
                break;
            case ButtonState.MouseEnter:
                //マウスを乗せた時
                if (System.Drawing.Color.Empty == FlatAppearance.MouseOverBackColor)
                {
                    tempColor1 = System.Drawing.Color.White;
                    tempColor2 = System.Drawing.SystemColors.Control;
                }
                else
                {
                    tempColor1 = System.Drawing.Color.White;
                    tempColor2 = FlatAppearance.MouseOverBackColor;
                }
                break;
            case ButtonState.MouseDown:
                //クリック状態
                if (System.Drawing.Color.Empty == FlatAppearance.MouseDownBackColor)
                {
                    tempColor1 = System.Drawing.SystemColors.Control;
                    tempColor2 = System.Drawing.Color.White;
                }
                else
                {
                    tempColor1 = FlatAppearance.MouseDownBackColor;
                    tempColor2 = System.Drawing.Color.White;
                }
                break;
        }

        // The Graphics is released in finally even if the brush or the fill throws;
        // VisibleClipBounds on a fresh bitmap covers the whole bitmap, and Vertical mode puts
        // tempColor1 at the top.
        Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
        //--------------------------------------------------
        try
        {
        //-------------------------------------------------- 
            LinearGradientBrush brush = new LinearGradientBrush(graphics.VisibleClipBounds,
                                              tempColor1,
                                              tempColor2,
                                              LinearGradientMode.Vertical);
            // This applies the user's gamma setting to every state's bitmap alike.
            brush.GammaCorrection = gammaCorrection;
            graphics.FillRectangle(brush, graphics.VisibleClipBounds);
            brush.Dispose();
        //-------------------------------------------------- 
        }
        finally
        {
            if (graphics != null) graphics.Dispose();
        }
        //-------------------------------------------------- 
    } 
 
    //-------------------------------------------------------
    #region 隠すプロパティ

    //-------------------------------------------------------
    // Buttonで表示するグラフィック指定は上手く動作してくれないため 
    // 設定を無視する。 

    #region <BackColor関係>

    //background color
    public Color GetBaseBackColor()
    {
        // The getters report the base values, while the matching setters discard their argument,
        // so these settings cannot be changed through this API.
        return base.BackColor;
    }

    /// <summary>
    /// The value is ignored on purpose, in line with the region note above.
    /// </summary>
    public void SetBaseBackColor(Color value)
    {
    }

    #endregion

    //-------------------------------------------------------
    #region <Image関係>

    //image image
    public Image GetImage()
    {
        return this.Image;
    }

    /// <summary>
    /// The setter is a no-op; Image changes only through the mouse and rebuild paths, which assign
    /// the pattern bitmaps directly.
    /// </summary>
    public void SetImage(Image value)
    {
    } 
 
    //image ContentAlignment
    public ContentAlignment GetImageAlignment()
    {
        return this.ImageAlign;
    }

    public void SetImageAlignment(ContentAlignment value)
    {
    } 
 
    //image index 
    public int GetImageIndex()
    {
        return this.ImageIndex;
    }

    public void SetImageIndex(int value)
    {
    } 
 
    //image key
    public string GetImageKey()
    {
        return this.ImageKey;
    }

    public void SetImageKey(string value)
    {
    } 
 
    //image list
    public ImageList GetImageList()
    {
        return this.ImageList;
    }

    public void SetImageList(ImageList value)
    {
    } 
 
    #endregion

    //-------------------------------------------------------
    #region <BackgroundImage関係>

    //background image
    public Image GetBackgroundImage()
    {
        return base.BackgroundImage;
    }

    public void SetBackgroundImage(Image value)
    {
    } 

    //background image layout
    public ImageLayout GetBackgroundImageLayout()
    {
        return base.BackgroundImageLayout;
    }

    public void SetBackgroundImageLayout(ImageLayout value)
    {
    }

    #endregion

    //-------------------------------------------------------
    #endregion

    #region イベント追加用メソッド

    //background color 
    public void AddFlatBackColorChanged(EventHandler handler)
    {
        // A lock-free add: snapshot the list, combine, and store with CompareExchange only if the
        // field still equals the snapshot; if another thread changed it, the returned value
        // differs and the loop retries with it.
        EventHandler tmp = BackColorChangedHandler;
        EventHandler tmp2;
        do
        {
            tmp2 = tmp;
            EventHandler tmp3 = (EventHandler)Delegate.Combine(tmp2, handler);
            tmp = System.Threading.Interlocked.CompareExchange(ref BackColorChangedHandler, tmp3, tmp2);
        } while (tmp != tmp2);
    }
    /// <summary>
    /// Same retry loop; Delegate.Remove drops the last matching entry and leaves the list unchanged
    /// if the handler is absent.
    /// </summary>
    public void RemoveFlatBackColorChanged(EventHandler handler)
    {
        EventHandler tmp = BackColorChangedHandler;
        EventHandler tmp2;
        do
        {
            tmp2 = tmp;
            EventHandler tmp3 = (EventHandler)Delegate.Remove(tmp2, handler);
            tmp = System.Threading.Interlocked.CompareExchange(ref BackColorChangedHandler, tmp3, tmp2);
        } while (tmp != tmp2);
    } 
 
    //background image 
    public void AddFlatBackgroundImageChanged(EventHandler handler)
    {
        // Same compare-and-swap add as above, applied to the background image list.
        EventHandler tmp = BackgroundImageChangedHandler;
        EventHandler tmp2;
        do
        {
            tmp2 = tmp;
            EventHandler tmp3 = (EventHandler)Delegate.Combine(tmp2, handler);
            tmp = System.Threading.Interlocked.CompareExchange(ref BackgroundImageChangedHandler, tmp3, tmp2);
        } while (tmp != tmp2);
    } 
    /// <summary>
    /// Same compare-and-swap remove, applied to the background image list.
    /// </summary>
    public void RemoveFlatBackgroundImageChanged(EventHandler handler)
    {
        EventHandler tmp = BackgroundImageChangedHandler;
        EventHandler tmp2;
        do
        {
            tmp2 = tmp;
            EventHandler tmp3 = (EventHandler)Delegate.Remove(tmp2, handler);
            tmp = System.Threading.Interlocked.CompareExchange(ref BackgroundImageChangedHandler, tmp3, tmp2);
        } while (tmp != tmp2);
    }
 
    //background image layout 
    public void AddFlatBackgroundImageLayoutChanged(EventHandler handler)
    {
        // Same compare-and-swap add, applied to the layout list.
        EventHandler tmp = BackgroundImageLayoutChangedHandler;
        EventHandler tmp2;
        do
        {
            tmp2 = tmp;
            EventHandler tmp3 = (EventHandler)Delegate.Combine(tmp2, handler);
            tmp = System.Threading.Interlocked.CompareExchange(ref BackgroundImageLayoutChangedHandler, tmp3, tmp2);
        } while (tmp != tmp2);
    } 
    /// <summary>
    /// Same compare-and-swap remove, applied to the layout list.
    /// </summary>
    public void RemoveFlatBackgroundImageLayoutChanged(EventHandler handler)
    {
        EventHandler tmp = BackgroundImageLayoutChangedHandler;
        EventHandler tmp2;
        do
        {
            tmp2 = tmp;
            EventHandler tmp3 = (EventHandler)Delegate.Remove(tmp2, handler);
            tmp = System.Threading.Interlocked.CompareExchange(ref BackgroundImageLayoutChangedHandler, tmp3, tmp2);
        } while (tmp != tmp2);
    } 

    #endregion

    //-------------------------------------------------------
    // 基底クラスの変更通知は行わない 
    #region イベント引き金メソッド

    //background color 
    protected override void OnBackColorChanged(EventArgs e)
    {
        // The method returns whether or not handlers are registered, and base.OnBackColorChanged
        // is never called, so the inherited BackColorChanged event is not raised and the stored
        // handlers are never invoked.
        if (null != BackColorChangedHandler)
            return;
    }

    //background image
    protected override void OnBackgroundImageChanged(EventArgs e)
    {
        // Same pattern: base.OnBackgroundImageChanged is not called in any case.
        if (null != BackgroundImageChangedHandler)
            return;
    }

    //background image layout
    protected override void OnBackgroundImageLayoutChanged(EventArgs e)
    {
        // Same pattern: base.OnBackgroundImageLayoutChanged is not called in any case.
        if (null != BackgroundImageLayoutChangedHandler)
            return;
    } 

    #endregion
    //-------------------------------------------------------

    #region コンポーネント デザイナで生成されたコード 

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    #endregion
}
