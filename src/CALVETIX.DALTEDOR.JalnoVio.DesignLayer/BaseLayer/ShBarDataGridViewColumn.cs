/*
 * Defines a grid column that holds settings for drawing a bar chart: whether to draw a bar, the
 * value treated as the full bar, the gradient's start and end colors, the gradient direction and
 * the color outside the bar. The column itself only stores these values and carries them into
 * copies through Clone. Each cell it creates comes from a ShDataGridViewCell template.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// ShBarDataGridViewColumnクラスを表します。
    /// </summary>
    public class ShBarDataGridViewColumn : DataGridViewTextBoxColumn
    {
        #region 公開メソッド

        /// <summary>
        /// 新しいCALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer.ShBarDataGridViewColumnインスタンスを初期化します。
        /// </summary>
        public ShBarDataGridViewColumn()
        {
            // Setting CellTemplate makes the grid build every cell of this column from
            // ShDataGridViewCell, which here adds nothing to DataGridViewTextBoxCell.
            CellTemplate = new ShDataGridViewCell();
        }
        /// <summary>
        /// CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer.ShBarDataGridViewColumnを複製します。
        /// </summary>
        /// <returns>新しく作成したCALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer.ShBarDataGridViewColumnインスタンス。</returns>
        public override object Clone()
        {
            ShBarDataGridViewColumn clone;
            // DataGridViewColumn.Clone creates an instance of the runtime type and copies only the
            // properties the base class knows, so the cast holds and the six bar settings must be
            // copied by hand. Without these lines a copied column would fall back to false, 100.0,
            // White, LightGreen, Horizontal and White.
            clone = (ShBarDataGridViewColumn)base.Clone();
            clone._criterionValue = _criterionValue;
            clone._drawBarChart = _drawBarChart;
            clone._gradientBarStartColor = _gradientBarStartColor;
            clone._gradientBarEndColor = _gradientBarEndColor;
            clone._barGradientDirection = _barGradientDirection;
            clone._outsideBarColor = _outsideBarColor;
            return clone;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Defaults to false, matching its DefaultValue attribute, so the designer writes the
        /// property out only when it is turned on.
        /// </summary>
        private bool _drawBarChart = false;
        /// <summary>
        /// 棒グラフを表示するかどうかを取得、または設定します。
        /// </summary>
        /// <value>
        /// 棒グラフを表示する場合はtrue、表示しない場合はfalse。
        /// </value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("棒グラフを表示するかどうかを設定、または取得します。規定値はfalseです。")]
        [Category("UIFramework Category")]
        [DefaultValue(false)]
        public bool DrawBarChart
        {
            get { return _drawBarChart; }
            set { _drawBarChart = value; }
        }

        /// <summary>
        /// Stored as a double with no range check, so zero or negative values are kept as given;
        /// 100.0 matches the DefaultValue attribute.
        /// </summary>
        private double _criterionValue = 100.0;
        /// <summary>
        /// 棒グラフを表示する際の最大値を取得、または設定します。
        /// </summary>
        /// <value>
        /// 棒グラフを表示する際の最大値。
        /// </value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("棒グラフを表示する際の最大値を設定、または取得します。規定値は100.0です。")]
        [Category("UIFramework Category")]
        [DefaultValue(100.0)]
        public double CriterionValue
        {
            get { return _criterionValue; }
            set { _criterionValue = value; }
        }

        /// <summary>
        /// The two gradient colors start as White and LightGreen, and the setters accept any Color,
        /// including Color.Empty, without checking.
        /// </summary>
        private Color _gradientBarStartColor = Color.White;
        /// <summary>
        /// 棒グラフを表示する際のグラデーションの開始色を取得、または設定します。
        /// </summary>
        /// <value>
        /// 棒グラフを表示する際のグラデーションの開始色。
        /// </value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("棒グラフを表示する際のグラデーションの開始色を設定、または取得します。")]
        [Category("UIFramework Category")]
        [DefaultValue(null)]
        public Color GradientBarStartColor
        {
            get { return _gradientBarStartColor; }
            set { _gradientBarStartColor = value; }
        }

        private Color _gradientBarEndColor = Color.LightGreen;
        /// <summary>
        /// 棒グラフを表示する際のグラデーションの終了色を取得、または設定します。
        /// </summary>
        /// <value>
        /// 棒グラフを表示する際のグラデーションの終了色。
        /// </value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("棒グラフを表示する際のグラデーションの終了色を設定、または取得します。")]
        [Category("UIFramework Category")]
        [DefaultValue(null)]
        public Color GradientBarEndColor
        {
            get { return _gradientBarEndColor; }
            set { _gradientBarEndColor = value; }
        }

        /// <summary>
        /// Any LinearGradientMode member can be stored (Horizontal, Vertical, ForwardDiagonal or
        /// BackwardDiagonal); Horizontal is the starting value.
        /// </summary>
        private LinearGradientMode _barGradientDirection = LinearGradientMode.Horizontal;
        /// <summary>
        /// 棒グラフを表示する際のグラデーション方向を取得、または設定します。
        /// </summary>
        /// <value>
        /// 棒グラフを表示する際のグラデーション方向。
        /// </value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("棒グラフを表示する際のグラデーション方向を設定、または取得します。")]
        [Category("UIFramework Category")]
        [DefaultValue(LinearGradientMode.Horizontal)]
        public LinearGradientMode BarGradientDirection
        {
            get { return _barGradientDirection; }
            set { _barGradientDirection = value; }
        }

        /// <summary>
        /// Starts as White, like the gradient's start color.
        /// </summary>
        private Color _outsideBarColor = Color.White;
        /// <summary>
        /// 棒グラフ以外の領域の色を取得、または設定します。
        /// </summary>
        /// <value>
        /// 棒グラフ以外の領域の色。
        /// </value>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("棒グラフ以外の領域の色を設定、または取得します。")]
        [Category("UIFramework Category")]
        [DefaultValue(null)]
        public Color OutsideBarColor
        {
            get { return _outsideBarColor; }
            set { _outsideBarColor = value; }
        }
        #endregion
    }
}
