// Stand-in for the graphics library that src/_SmallBasicProgram.cs calls, on Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library {
    public delegate void SmallBasicCallback();

    public struct Primitive {
        internal readonly string text;
        internal readonly double number;
        Primitive(string text, double number) {
            this.text = text;
            this.number = number;
        }
        /// <summary>
        /// A Primitive made from text carries number 0 here, so numeric text counts as zero in
        /// arithmetic and comparisons, unlike Small Basic, which parses numeric strings.
        /// </summary>
        public static implicit operator Primitive(string text) => new Primitive(text, 0);
        public static implicit operator Primitive(double number) => new Primitive(null, number);
        public static Primitive operator -(Primitive a, Primitive b) => a.number - b.number;
        public static Primitive operator >=(Primitive a, Primitive b) => a.number >= b.number ? "True" : "False";
        public static Primitive operator <=(Primitive a, Primitive b) => a.number <= b.number ? "True" : "False";
        public static bool ConvertToBoolean(Primitive p) => p.text == "True";
    }

    public static class Math {
        public static Primitive Min(Primitive a, Primitive b) => System.Math.Min(a.number, b.number);
        public static Primitive Abs(Primitive a) => System.Math.Abs(a.number);
    }

    public static class GraphicsWindow {
        internal static readonly Form form = new Form();
        static Bitmap bitmap;
        public static Primitive Title { set { form.Text = value.text; } }
        public static Primitive Width { set { form.ClientSize = new Size((int)value.number, form.ClientSize.Height); } }
        public static Primitive Height { set { form.ClientSize = new Size(form.ClientSize.Width, (int)value.number); } }
        public static Primitive MouseX { get; private set; }
        public static Primitive MouseY { get; private set; }
        public static event SmallBasicCallback MouseDown, MouseUp;

        public static void Show() {
            bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
            form.BackgroundImage = bitmap;
            form.MouseDown += (s, e) => Raise(e, MouseDown);
            form.MouseUp += (s, e) => Raise(e, MouseUp);
            form.Show();
        }

        static void Raise(MouseEventArgs e, SmallBasicCallback handler) {
            MouseX = e.X;
            MouseY = e.Y;
            handler?.Invoke();
        }

        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height) {
            using (var g = Graphics.FromImage(bitmap))
                g.FillRectangle(Brushes.SlateBlue, (float)x.number, (float)y.number, (float)width.number, (float)height.number);
            form.Invalidate();
        }
    }

    public static class TextWindow {
        public static void PauseIfVisible() {
            // This runs the graphics form's message loop until the form closes, unlike Small
            // Basic, where this call pauses only a visible text window.
            if (GraphicsWindow.form.Visible) Application.Run(GraphicsWindow.form);
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        public static void BeginProgram() { }
        public static void EndProgram() { }
    }
}
