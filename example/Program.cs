/*
 * Builds one window holding six framework controls, applies a different layer to each, and runs
 * the message loop. Each control gets its bounds, is restyled through ApplyLayer, and only then is
 * added to the form, so InitUI runs before the control has a parent. ApplyLayer's return values
 * are ignored, so a layer that rejects a control's type leaves that control in its stock look.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework;

namespace Example
{
    /// <summary>Opens one window with a few of the framework's controls, each restyled by a layer.</summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its COM-based features, such as the
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            ShMainForm form = new ShMainForm { Text = "JalnoVio design layers", ClientSize = new Size(520, 330) };

            ShButton gradientButton = new ShButton { Text = "GradientButtonLayer", Bounds = new Rectangle(20, 20, 220, 40) };
            new GradientButtonLayer().ApplyLayer(gradientButton);

            ShBaseButton shapedButton = new ShBaseButton { Text = "ShapedButtonLayer", Bounds = new Rectangle(20, 80, 220, 50) };
            ShapedButtonLayer shaped = new ShapedButtonLayer();
            shaped.ApplyLayer(shapedButton);
            // The Paint handler that ApplyLayer attached captures this same layer object, so
            // setting ButtonShape after applying changes the instance that handler draws with.
            shaped.ButtonShape = ShapedButtonLayer.ShapeStyle.RoundOffCorners;

            ShCheckBox checkBox = new ShCheckBox { Text = "CommonCheckForeColorLayer", Bounds = new Rectangle(20, 150, 220, 24), BackColor = Color.SteelBlue, Checked = true };
            new CommonCheckForeColorLayer().ApplyLayer(checkBox);

            ShPanel panel = new ShPanel { Text = "BorderingPanelLayer", Bounds = new Rectangle(260, 20, 240, 110) };
            new BorderingPanelLayer().ApplyLayer(panel);

            ShPanel gradientPanel = new ShPanel { Bounds = new Rectangle(260, 150, 240, 40) };
            new WizNaviGradientLayer().ApplyLayer(gradientPanel);

            ShDataGridView grid = new ShDataGridView { Bounds = new Rectangle(20, 200, 480, 110) };
            grid.Columns.Add(new ShBarDataGridViewColumn { HeaderText = "Bar chart", DrawBarChart = true });
            grid.Columns.Add("Name", "Name");
            grid.Rows.Add(80, "eighty");
            grid.Rows.Add(35, "thirty-five");
            // Applied after both columns and both rows exist, so InitUI runs on a grid already
            // holding the values 80 and 35.
            new BarChartDataGridViewLayer().ApplyLayer(grid);

            form.Controls.AddRange(new Control[] { gradientButton, shapedButton, checkBox, panel, gradientPanel, grid });
            Application.Run(form);
        }
    }
}
