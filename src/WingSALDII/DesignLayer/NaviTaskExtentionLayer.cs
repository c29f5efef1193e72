/*
 * Supplies a check box's unchecked and checked images to CheckBackImgLayer and registers the
 * ShCheckBox control type.
 */
using System;
using System.Drawing;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 機能拡張画面の機能一覧（ナビタスクリストコントロールのチェックボックス）用レイヤー
    /// </summary>
    public class NaviTaskExtentionLayer : CheckBackImgLayer
    {
        #region メンバ変数

        /// <summary>
        /// 各状態用のbackImageの配列
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(CheckBackImgLayer.CheckState)).Length];
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 既定値を使用して、NaviTaskExtentionLayerクラスのインスタンスを初期化します。
        /// </summary>
        public NaviTaskExtentionLayer()
            : base()
        {
            // ボタンを追加
            this.AddSupporControlType("ShCheckBox");

            //ボタンイメージを設定
            _backs[(int)CheckBackImgLayer.CheckState.UnChecked] = ImgResource.btnro1616;
            // These two slots, indexed by casting CheckState members to int, are copied by
            // SetBackImages into the base class's own array, which must have the same length.
            _backs[(int)CheckBackImgLayer.CheckState.Checked] = ImgResource.btnrc1616;

            //イメージ名を登録
            this.SetBackImages(_backs);

        }
        #endregion
    }
}
