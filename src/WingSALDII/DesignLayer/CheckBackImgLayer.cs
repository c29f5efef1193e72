/*
 * Turns a CheckBox into a flat, borderless button whose face is one of two background images,
 * chosen by its Checked state. A derived class passes the two bitmaps to SetBackImages in its
 * constructor. InitUI then styles the check box, shows the image for its current state and hooks
 * CheckedChanged so the image switches whenever the state changes. Every color other than the
 * image is set transparent, so only the bitmap shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;

using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// CheckBox用のBackImg付きレイヤークラス
    /// </summary>
    public class CheckBackImgLayer : BaseLayerImpl
    {
        #region CheckStateenum
        /// <summary>
        /// チェック状態を表すenum
        /// </summary>
        protected enum CheckState
        {
            /// <summary>
            /// 通常状態
            /// </summary>
            UnChecked = 0,
            /// <summary>
            /// チェック状態
            /// </summary>
            Checked = 1,
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// 各状態用のbackImageの配列
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(CheckState)).Length];
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckBackImgLayer()
        {
        }
        #endregion

        #region サブルーチン

        /// <summary>
        /// ここに書かれたコードによって制御対象のコントロールの初期化処理が行われます。
        /// 制御対象ごとに初期化の処理は異なるため、この箇所に各レイヤーごとにオーバーライドを行ってください。
        /// </summary>
        /// <remarks>
        /// オーバーライドされたメソッドはコントロールの生成の最後に呼び出されます。
        /// </remarks>
        /// <param name="control">制御対象のコントロール。</param>
        protected override void InitUI(Control control)
        {
            // Anything that is not a CheckBox is left unchanged and gets no handler.
            CheckBox chk = control as CheckBox;
            if (chk == null)
            {
                return;
            }

            // ボタン表示にしてからFlatスタイルにする（順番を間違えると表示が崩れることがある）
            chk.Appearance = Appearance.Button;

            chk.FlatStyle = FlatStyle.Flat;
            // BorderSize 0 keeps the flat style from drawing an outline around the image.
            chk.FlatAppearance.BorderSize = 0; // このボタンに境界線を表示しない。

            // backimageをセンターに置いて、backimage以外のcolorはすべて透過にする
            chk.BackgroundImageLayout = ImageLayout.Center;
            // BackColor and the three FlatAppearance colors are all transparent, so hovering,
            // pressing or checking paints no colored square behind the image.
            chk.BackColor = Color.Transparent;
            chk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            chk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            chk.FlatAppearance.CheckedBackColor = Color.Transparent;

            // チェックボックスの背景画像を指定
            chk.BackgroundImage = _backs[(int)CheckState.UnChecked];

            //CheckChangedのイベントハンドラを追加
            chk.CheckedChanged += new EventHandler(chk_CheckedChanged);

            // 初期状態で_backsの初期値のcheckイメージのインデックスが異なるときの対応
            chk.BackgroundImage = chk.Checked ? _backs[(int)CheckState.Checked] : _backs[(int)CheckState.UnChecked];
        }

        /// <summary>
        /// 制御対象の画像処理を行うコードを実装します。
        /// </summary>
        /// <param name="graphics">描画対象のグラフック。</param>
        /// <param name="control">制御対象のコントロール。</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
        }

        /// <summary>
        /// check状態用のbackimageをセット
        /// </summary>
        /// <param name="BackImages">checkする状態、解除する状態のimageのbmpオブジェクトの配列</param>
        protected void SetBackImages(Bitmap[] BackImages)
        {
            // bitmapの配列の数が_backsの数と異なっていた場合は例外
            if (BackImages.Length != _backs.Length)
            {
                // The array must hold exactly one image per CheckState member, two here; any other
                // length throws before anything is stored, and a null array fails on Length. The
                // entries are copied by reference into this class's own array, so later changes to
                // the caller's array do not reach it.
                throw new ApplicationException();
            }
            // bitmap配列の数分まわして
            for (int i = 0; i < BackImages.Length; i++)
            {
                // bitmapの配列の順で_backsの配列を初期化
                _backs[i] = BackImages[i];
            }
        }
        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// chkのStatusが変更されたときに呼ばれるイベントハンドラ
        /// </summary>
        /// <param name="sender">CheckBoxコントロールのインスタンス</param>
        /// <param name="e">CheckBoxイベントオブジェクト</param>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change to Checked, including changes made in code, and picks the image
            // by the same rule as InitUI.
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }
            // checkのStatusでbackimageを変更する
            chk.BackgroundImage = chk.Checked ? _backs[(int)CheckState.Checked] : _backs[(int)CheckState.UnChecked];
        }
        #endregion
    }
}
