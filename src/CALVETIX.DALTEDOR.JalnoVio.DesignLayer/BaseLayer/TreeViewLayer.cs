/*
 * Adds mouse-over highlighting to tree views: InitUI hooks MouseMove, and HighlightingNode paints
 * the node under the cursor in HighlightForeColor on HighlightBackColor while restoring the node
 * highlighted before it. The two node fields carry that state from one mouse move to the next, and
 * InitUI resets them to new nodes that belong to no tree. The drawing goes straight onto a
 * Graphics from CreateGraphics, and PaintUI is empty, so any later repaint the TreeView does
 * itself draws over the highlight.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// TreeView用のレイヤーを表すクラス。
    /// </summary>
    internal class TreeViewLayer : BaseLayerImpl
    {
        #region コンストラクタ.

        /// <summary>
        /// 既定値を使用して、TreeViewLayerクラスのインスタンスを初期化します。
        /// </summary>
        public TreeViewLayer()
        {
            // TreeViewへの対応
            this.AddSupporControlType("ShTreeView");
        }

        #endregion
        #region プロパティ

        /// <summary>
        /// The handler reads this on every mouse move, so switching it at run time takes effect on
        /// the next move without hooking the event again.
        /// </summary>
        private bool _highlightsNode = false;
        /// <summary>
        /// カーソル下のノードを強調表示するかどうかを取得または設定します。
        /// </summary>
        /// <value>カーソル下のノードを強調表示するかどうか
        /// </value>
        /// <remarks>trueの場合、カーソル下のノードの文字色が HighlightForeColor に、背景色が HighlightBackColor に変更されます。
        /// </remarks>
        [Category("UIFramework Category"),
       Description("カーソル下のノードを強調表示させるかどうかを取得または設定します。"),
       Browsable(false),
       DefaultValue(false),
       EditorBrowsable(EditorBrowsableState.Always)]
        public bool HighlightsNode
        {
            get { return _highlightsNode; }
            set { _highlightsNode = value; }
        }


        /// <summary>
        /// The highlight colors start as White text on LightPink and are read at draw time, so a
        /// change applies to the next node highlighted.
        /// </summary>
        private Color _highlightForeColor = Color.White;
        /// <summary>
        /// 強調表示する場合の文字色を取得または設定します。
        /// </summary>
        /// <value>強調表示する場合の文字色
        /// </value>
        /// <remarks>HighlightsNodeプロパティがtrue の場合、カーソル下のノードの文字色が設定値に変更されます。
        /// </remarks>
        [Category("UIFramework Category"),
        Description("強調表示する場合の文字色を取得または設定します。"),
        Browsable(false),
        DefaultValue(null),
        EditorBrowsable(EditorBrowsableState.Always)]
        public Color HighlightForeColor
        {
            get { return _highlightForeColor; }
            set { _highlightForeColor = value; }
        }

        private Color _highlightBackColor = Color.LightPink;
        /// <summary>
        /// 強調表示する場合の背景色を取得または設定します。
        /// </summary>
        /// <value>強調表示する場合の背景色
        /// </value>
        /// <remarks>HighlightsNodeプロパティがtrue の場合、カーソル下のノードの背景色が設定値に変更されます。
        /// </remarks>
        [Category("UIFramework Category"),
        Description("強調表示する場合の背景色を取得または設定します。"),
        Browsable(false),
        DefaultValue(null),
        EditorBrowsable(EditorBrowsableState.Always)]
        public Color HighlightBackColor
        {
            get { return _highlightBackColor; }
            set { _highlightBackColor = value; }
        }

        #endregion

        #region サブルーチン
        /// <summary>
        ///控除クラスからの通知を受けて、制御対象(侍従)コントロールの初期化を行ないます。
        /// </summary>
        /// <param name="control">侍従コントロール</param>
        /// <returns>無</returns>
        protected override void InitUI(Control control)
        {

            // Controls that are not TreeViews are left untouched and get no MouseMove handler.
            TreeView treeView = control as TreeView;
            if (treeView == null)
            {
                return;
            }

            // Both fields start as fresh nodes outside any tree, so the first node found under the
            // cursor never equals preTargetNode and is always highlighted.
            targetNode = new TreeNode();
            preTargetNode = new TreeNode();

            // イベントハンドラ登録
            treeView.MouseMove += new MouseEventHandler(HighlightingNode);
        }

        /// <summary>
        /// 控除クラスからの通知を受けて、制御対象(侍従)コントロールの描画を行ないます。
        /// </summary>
        /// <param name="graphics">Graphicsインスタンス</param>
        /// <param name="control">侍従コントロール</param>
        /// <returns>無</returns>
        protected override void PaintUI(Graphics graphics, Control control)
        {
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// ノード強調処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントオブジェクト</param>
        /// <returns>無</returns>
        private void HighlightingNode(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // ノード強調表示が無効の場合は以下の処理を行わない。
            if (!_highlightsNode)
            {
                return;
            }

            TreeView treeView = sender as TreeView;

            if (treeView == null)
            {
                return;
            }

            // グラフィックオブジェクト生成
            Graphics graphicsView = treeView.CreateGraphics();

            // カーソル下のノードを取得
            targetNode = treeView.GetNodeAt(e.X, e.Y);

            // GetNodeAt returns null over empty space. Then nothing is redrawn and preTargetNode
            // keeps the last node, so its highlight stays until the cursor reaches another node.
            if (targetNode != null)
            {
                // Moving within the same node redraws nothing, so the highlight is painted once
                // per node entered rather than on every mouse move.
                if (targetNode.Equals(preTargetNode) == false)
                {
                    // フォーカス有りノードが変更されているがフォーカス有りのままの場合
                    if (treeView.SelectedNode == preTargetNode)
                    {
                        //ハイライトが消えるのを防ぐためにSelectedNodeにnullを代入してから
                        //preTargetNodeを代入し直すことで、右クリックメニューを表示する時の
                        //不具合が何故か直った。
                        treeView.SelectedNode = null;
                        // Clearing and then reassigning SelectedNode makes the TreeView redraw the
                        // selected node in its own selection style, instead of this code painting
                        // it in the plain colors.
                        treeView.SelectedNode = preTargetNode;
                    // フォーカス有りノードが変更されている場合
                    }
                    else
                    {
                        // 前回強調表示したノード分の文字色, 背景色をクリアする
                        using (SolidBrush backBrush = new SolidBrush(treeView.BackColor), foreBrush = new SolidBrush(treeView.ForeColor))
                        {
                            // The plain colors and font come from the TreeView itself, so the old
                            // node is repainted in the tree's defaults, whatever its own NodeFont
                            // or colors.
                            graphicsView.FillRectangle(backBrush, preTargetNode.Bounds);
                            graphicsView.DrawString(preTargetNode.Text, treeView.Font,
                                foreBrush, preTargetNode.Bounds);
                        }
                    }
                    // ノード強調表示処理
                    using (SolidBrush backBrush = new SolidBrush(_highlightBackColor), foreBrush = new SolidBrush(_highlightForeColor))
                    {
                        // TreeNode.Bounds covers only the node's label, so indentation, lines and
                        // images around it are left as they were.
                        graphicsView.FillRectangle(backBrush, targetNode.Bounds);
                        graphicsView.DrawString(targetNode.Text, treeView.Font,
                            foreBrush, targetNode.Bounds);
                    }
                }

                // Recorded even when nothing was drawn, so the next move compares against the node
                // now under the cursor.
                preTargetNode = targetNode;
            }

            // グラフィックオブジェクト破棄
            graphicsView.Dispose();
        }
        #endregion

        #region メンバ変数.

        /// <summary>
        /// One pair of nodes per layer instance, shared by every TreeView whose MouseMove this
        /// instance has hooked.
        /// </summary>
        private TreeNode targetNode;    // カーソル下のノード
        private TreeNode preTargetNode; // 前回強調表示したノード

        #endregion

    }

}
