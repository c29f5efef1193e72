/*
 * Draws a themed group box frame with its title and an optional icon, and lets a click on the icon
 * area collapse the box to a short strip or expand it back. InitUI stores the group box, hooks
 * MouseDown, loads both icon bitmaps from the configured paths and computes the clickable toggle
 * rectangle; PaintUI relies on the group box stored there. PaintUI draws according to
 * DisplayState, and each expanded paint records the current height for a later expand to restore.
 * When IsCollapsible is true, the mouse handler changes the box's Height and flips DisplayState,
 * so the next paint takes the other drawing path.
 */
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using System;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Drawing;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// GroupBoxLayer
    /// </summary>
    public class GroupBoxLayer : BaseLayerImpl
    {
        #region プロパティ
        /// <summary>
        /// TextHorizontalPosition
        /// </summary>
        [System.ComponentModel.DefaultValue(6)]
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("テキストの描画位置(高さ)を取得または設定します。")]
        public int TextHorizontalPosition
        {
            // Vertical offset in pixels of the frame's top line within the client area. With the
            // default 6, the line runs through the title drawn at y 0, and the expanded frame is 6
            // pixels shorter than the client area.
            get { return _textHorizontalPosition; }
            set { _textHorizontalPosition = value; }
        }

        /// <summary>
        /// TitleIndent
        /// </summary>
        [System.ComponentModel.DefaultValue(10)]
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("アイコンのインデント幅をピクセル単位で取得または設定します。")]
        public int TitleIndent
        {
            // Left offset of the icon, of the toggle hit area and of the start of the erased
            // border segment. The title text starts after this value, the icon width and
            // TitleSpace.
            get { return _titleIndent; }
            set { _titleIndent = value; }
        }

        /// <summary>
        /// TitleSpace
        /// </summary>
        [System.ComponentModel.DefaultValue(4)]
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("アイコンとテキストのスペース幅をピクセル単位で取得または設定します。")]
        public int TitleSpace
        {
            // Gap between the icon and the text. With defaults and no icon, the text starts at x =
            // 10 + 0 + 4 = 14.
            get { return _titleSpace; }
            set { _titleSpace = value; }
        }

        /// <summary>
        /// IsCollapsible
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("グループボックスが折り畳み可能かどうかを取得または設定します。")]
        public bool IsCollapsible
        {
            // When false, clicks never change the height or the state, though PaintUI still
            // follows DisplayState.
            get { return _isCollapsible; }
            set { _isCollapsible = value; }
        }

        /// <summary>
        /// CollapsedHeight
        /// </summary>
        [System.ComponentModel.DefaultValue(15)]
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("折り畳み時の高さをピクセル単位で取得または設定します。")]
        public int CollapsedHeight
        {
            // Height of the frame drawn while collapsed. The control itself is resized to this
            // value plus 10, so the default 15 gives a 25 pixel box.
            get { return _collapsedHeight; }
            set { _collapsedHeight = value; }
        }

        /// <summary>
        /// CollapsedIconPath
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("折り畳み時に表示するアイコン画像のファイルパスを指定します。")]
        public string CollapsedIconImage
        {
            // This path is read only once, in InitUI. Changing it later does not reload the
            // bitmap.
            get { return _collapsedIconFileName; }
            set { _collapsedIconFileName = value; }
        }

        /// <summary>
        /// ExtragedIconPath
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("展開時に表示するアイコン画像のファイルパスを指定します。")]
        public string ExtendedIconImage
        {
            // Path of the icon drawn while expanded, loaded once in InitUI. If it cannot be
            // loaded, no icon is drawn and the toggle area falls back to a 10 by 10 square at the
            // top-left corner.
            get { return _extendedIconFileName; }
            set { _extendedIconFileName = value; }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// CollapsedIconFileName
        /// </summary>
        private string _collapsedIconFileName;

        /// <summary>
        /// ExtendedIconFileName
        /// </summary>
        private string _extendedIconFileName;

        /// <summary>
        /// ExtendedIconBmp
        /// </summary>
        private Bitmap _extendedIconBmp;

        /// <summary>
        /// CollapsedIconBmp
        /// </summary>
        private Bitmap _collapsedIconBmp;

        /// <summary>
        /// TextHorizontalPosition
        /// </summary>
        private int _textHorizontalPosition = 6;

        /// <summary>
        /// TitleIndent
        /// </summary>
        private int _titleIndent = 10;

        /// <summary>
        /// TitleSpace
        /// </summary>
        private int _titleSpace = 4;

        /// <summary>
        /// IsCollosible
        /// </summary>
        private bool _isCollapsible = false;

        /// <summary>
        /// CollapsedHeight
        /// </summary>
        private int _collapsedHeight = 15;

        /// <summary>
        /// ExtendedHeight
        /// </summary>
        private int extendedHeight = 0;

        /// <summary>
        /// ToggleRect
        /// </summary>
        private Rectangle toggleRect;

        /// <summary>
        /// CurrentDesiplayState
        /// </summary>
        private CollapsibleGroupBoxState DisplayState = new CollapsibleGroupBoxState();

        /// <summary>
        /// ParentGroupBox
        /// </summary>
        private System.Windows.Forms.GroupBox parentGroupBox;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GroupBoxLayer()
        {
            // Registers the "ShGroupBox" type name with the base layer. All other setup waits for
            // InitUI.
            base.AddSupporControlType("ShGroupBox");
        }
        #endregion

        #region 初期表示
        /// <summary>
        /// コントロールの初期化時に行う表示を記述します。
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(System.Windows.Forms.Control control)
        {
            // The cast result is used without a null check, so the control passed here must be a
            // GroupBox.
            System.Windows.Forms.GroupBox gb = control as System.Windows.Forms.GroupBox;

            //親クラスフィールドの初期化
            parentGroupBox = gb;
            // A mouse press anywhere on the box reaches CollapsingOrExpanding, which filters it
            // against toggleRect.
            gb.MouseDown += new MouseEventHandler(this.CollapsingOrExpanding);

            //トグルイメージビットマップ初期化
            _collapsedIconBmp = this.InitializeToggleImage(this._collapsedIconFileName);
            // Both bitmaps are loaded before InitializeToggleRect runs, because the toggle
            // rectangle takes its size from the expanded icon.
            _extendedIconBmp = this.InitializeToggleImage(this._extendedIconFileName);

            //トグルイメージ初期化
            this.InitializeToggleRect();
        }

        /// <summary>
        /// コントロールの再描画時に行う表示を記述します。
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(System.Drawing.Graphics graphics, System.Windows.Forms.Control control)
        {
            // DisplayState starts as the enum's default value. Only the two named cases draw
            // anything.
            switch (DisplayState)
            {
                // Saving the height on every expanded paint lets a later expand restore the size
                // the box last had, including resizes made while it was expanded.
                case CollapsibleGroupBoxState.Extended:
                    //展開表示バージョン
                    extendedHeight = parentGroupBox.Height;
                    DrawExtendedBox(parentGroupBox, graphics);
                    break;
                // Collapsed painting draws only the frame; no title or icon is drawn in this
                // state.
                case CollapsibleGroupBoxState.Collapsed:
                    //縮小表示バージョン
                    DrawCollapsedBox(parentGroupBox, graphics);
                    break;
            }
        }
        #endregion

        #region 機能メソッド
        /// <summary>
        /// CollapsingOrExpanding
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CollapsingOrExpanding(object sender, MouseEventArgs e)
        {
            // A press with any mouse button inside toggleRect toggles the box. toggleRect is fixed
            // at InitUI time, so later changes to TitleIndent do not move it.
            if (_isCollapsible && toggleRect.Contains(e.Location))
            {
                switch (DisplayState)
                {
                    case CollapsibleGroupBoxState.Extended:
                        // Leaves 10 pixels below the collapsed frame. With CollapsedHeight 15, the
                        // box becomes 25 pixels tall.
                        parentGroupBox.Height = _collapsedHeight+10;
                        DisplayState = CollapsibleGroupBoxState.Collapsed;
                        break;
                    case CollapsibleGroupBoxState.Collapsed:
                        // Restores the height captured by the last expanded paint. extendedHeight
                        // stays 0 until such a paint has happened.
                        parentGroupBox.Height = this.extendedHeight;
                        DisplayState = CollapsibleGroupBoxState.Extended;
                        break;
                }
            }
        }

        /// <summary>
        /// DrawCollapsedBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        private void DrawCollapsedBox(object sender, System.Drawing.Graphics g)
        {
            // The collapsed frame starts TextHorizontalPosition below the top and is
            // CollapsedHeight tall whatever the control's height. With defaults it spans y 6 to
            // 21.
            Rectangle clientRect;

            Rectangle parentClientRectangle = parentGroupBox.ClientRectangle;

            clientRect = new Rectangle(parentClientRectangle.X,
                    parentClientRectangle.Y + _textHorizontalPosition,
                    parentClientRectangle.Width,
                    this.CollapsedHeight);

            DrawBoxLine(g, clientRect);
        }

        /// <summary>
        /// DrawExtendedBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        private void DrawExtendedBox(object sender, System.Drawing.Graphics g)
        {
            // The expanded frame fills the client area below the offset. For a client area 100
            // pixels tall and an offset of 6, it spans y 6 to 100 with height 94.
            Rectangle clientRect;
            Rectangle parentClientRectangle = parentGroupBox.ClientRectangle;
            clientRect = new Rectangle(parentClientRectangle.X,
                                    (parentGroupBox.ClientRectangle.Y) + _textHorizontalPosition,
                                    parentGroupBox.ClientRectangle.Width,
                                    (parentGroupBox.ClientRectangle.Height) - _textHorizontalPosition);

            // The order matters. The frame is drawn first so DrawText can paint over the part of
            // its top line behind the title, and the icon is drawn last, on top.
            DrawBoxLine(g, clientRect);
            DrawText(g, clientRect, _extendedIconBmp);
            if (_extendedIconBmp != null)
            {
                DrawIcon(g, clientRect, _extendedIconBmp);
            }
        }

        /// <summary>
        /// DrawBoxLine
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        private void DrawBoxLine(Graphics g, Rectangle rect)
        {
            // Always passes GroupBoxState.Normal, so the frame does not reflect the control's
            // Enabled state.
            GroupBoxRenderer.DrawGroupBox(g, rect, GroupBoxState.Normal);
        }

        /// <summary>
        /// DrawText
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="iconBmp"></param>
        private void DrawText(Graphics g, Rectangle rect, Bitmap iconBmp)
        {
            // 描画座標の取得
            int x = rect.X + _titleIndent + (iconBmp == null ? 0 : iconBmp.Width) + _titleSpace;
            // テキストサイズの取得
            System.Drawing.SizeF textSize = g.MeasureString(parentGroupBox.Text, parentGroupBox.Font);
            // テキストの横幅
            int textWidth = (int)textSize.Width;
            // エラーチェック（横幅が0以下の場合）
            if (textWidth < 1)
            {
                // Clamping to 1 keeps the erased segment reaching at least x + 2 when the title
                // measures zero width, as with an empty title.
                textWidth = 1;
            }
            // 設定位置の最大値
            int maxX = x + textWidth + 1;

            // テキストの背景を描画
            using (Pen pen = new Pen(parentGroupBox.Parent.BackColor))
            {
                // A one-pixel line in the parent's background colour hides the frame's top edge
                // from TitleIndent to just past the text. For example, a 40 pixel title starting
                // at 14 gives a line from 10 to 55. The box must have a parent when it is painted.
                g.DrawLine(pen, _titleIndent, rect.Y, maxX, rect.Y);
            }

            // テキストを描画
            using (SolidBrush brush = new SolidBrush(parentGroupBox.ForeColor))
            {
                // The title is drawn at y 0, above the frame line at TextHorizontalPosition, using
                // the box's own font and foreground colour.
                g.DrawString(parentGroupBox.Text, parentGroupBox.Font, brush, x, 0);
            }
        }

        /// <summary>
        /// DrawIcon
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="iconBmp"></param>
        private void DrawIcon(Graphics g, Rectangle rect, Bitmap iconBmp)
        {
            if (iconBmp != null)
            {
                // Drawn at natural size at the same point as toggleRect, so the visible icon is
                // the click target.
                g.DrawImage(iconBmp, new Point(_titleIndent, 0));
            }
        }

        /// <summary>
        /// ファイル名からビットマップを初期化します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>生成したビットマップ</returns>
        private Bitmap InitializeToggleImage(string fileName)
        {
            // Any failure, such as a null, empty or missing path or an unreadable image, is
            // swallowed and yields null. The drawing and hit-test code treat null as no icon.
            try
            {
                return new Bitmap(fileName);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// トグルイメージの矩形情報を初期化します。
        /// </summary>
        private void InitializeToggleRect()
        {
            if (_extendedIconBmp != null)
            {
                // The hit area matches the expanded icon's position and size. The collapsed icon's
                // size is not considered.
                this.toggleRect = new Rectangle(new Point(TitleIndent, 0), _extendedIconBmp.Size);
            }
            else
            {
                this.toggleRect = new Rectangle(0, 0, 10, 10);
            }
        }
        #endregion
    }
}
