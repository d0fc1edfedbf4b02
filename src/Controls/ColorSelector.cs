using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 颜色选择: the colour and size palette beside the screenshot toolbar. The sizes are line
    /// widths for the shapes, or font sizes once ChangeToFontStyle has run for text.
    /// </summary>
    public partial class ColorSelector : UserControl
    {
        private static readonly Color[] Colors = new Color[]
        {
            Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Blue, Color.Purple, Color.Black, Color.White
        };

        private static readonly int[] LineWidths = new int[] { 1, 3, 5 };
        private static readonly int[] FontSizes = new int[] { 12, 16, 24 };

        private bool fontStyle;

        public event EventHandler ColorChanged;

        public ColorSelector()
        {
            InitializeComponent();
            foreach (Color color in Colors)
            {
                Button button = new Button();
                button.FlatStyle = FlatStyle.Flat;
                button.BackColor = color;
                button.Size = new Size(18, 18);
                button.Margin = new Padding(1);
                button.Click += new EventHandler(OnColorClick);
                colorPanel.Controls.Add(button);
            }
            Reset();
        }

        public Color SelectedColor { get; private set; }

        public int FontSize
        {
            get { return (fontStyle ? FontSizes : LineWidths)[sizeCombo.SelectedIndex < 0 ? 0 : sizeCombo.SelectedIndex]; }
        }

        /// <summary>
        /// Back to the first colour and the line widths.
        /// </summary>
        public void Reset()
        {
            fontStyle = false;
            FillSizes(LineWidths);
            SelectColor(Colors[0]);
        }

        /// <summary>
        /// Offers font sizes instead of line widths.
        /// </summary>
        public void ChangeToFontStyle()
        {
            fontStyle = true;
            FillSizes(FontSizes);
        }

        private void FillSizes(int[] sizes)
        {
            sizeCombo.Items.Clear();
            foreach (int size in sizes)
            {
                sizeCombo.Items.Add(size.ToString());
            }
            sizeCombo.SelectedIndex = 0;
        }

        private void SelectColor(Color color)
        {
            SelectedColor = color;
            currentColor.BackColor = color;
            if (ColorChanged != null)
            {
                ColorChanged(this, EventArgs.Empty);
            }
        }

        private void OnColorClick(object sender, EventArgs e)
        {
            SelectColor(((Control)sender).BackColor);
        }
    }
}
