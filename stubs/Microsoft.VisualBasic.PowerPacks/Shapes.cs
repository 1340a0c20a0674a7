// Stand-in for Microsoft.VisualBasic.PowerPacks, which is not on this machine: a container
// control that draws its line shapes, with only the members FormCalibration uses.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }

        internal abstract void Draw(Graphics graphics);
    }

    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics graphics)
        {
            graphics.DrawLine(SystemPens.ControlText, X1, Y1, X2, Y2);
        }
    }

    public class ShapeCollection : List<Shape>
    {
    }

    /// <summary>
    /// Lies behind the form's other controls and draws its shapes on itself.
    /// </summary>
    public class ShapeContainer : UserControl
    {
        private readonly ShapeCollection shapes = new ShapeCollection();

        public ShapeCollection Shapes
        {
            get { return shapes; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in shapes)
            {
                shape.Draw(e.Graphics);
            }
        }
    }
}
