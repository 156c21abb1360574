/// <summary>
/// Lets the user drag in an 800 by 600 graphics window to draw filled rectangles. A mouse press
/// stores the pointer position in static fields, and the release handler reads it back, pairing it
/// with the release position to fill the rectangle between the two points. The press handler must
/// run before the release handler.
/// </summary>
internal sealed class _SmallBasicProgram {
    private static Microsoft.SmallBasic.Library.Primitive x_init;
    private static Microsoft.SmallBasic.Library.Primitive x_draw;
    private static Microsoft.SmallBasic.Library.Primitive y_init;
    private static Microsoft.SmallBasic.Library.Primitive y_draw;
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = "Draw Some Rectangles";
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = 800;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = 600;
        Microsoft.SmallBasic.Library.GraphicsWindow.Show();
        // Each press overwrites the stored start point, so a release always pairs with the most
        // recent press.
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseDown += new Microsoft.SmallBasic.Library.SmallBasicCallback(getinitialxy);
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseUp += new Microsoft.SmallBasic.Library.SmallBasicCallback(drawrectangle);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    internal static void getinitialxy() {
        x_init = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
        y_init = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
    }
    internal static void drawrectangle() {
        x_draw = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
        y_draw = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
        // Example: press at (300,200), release at (100,250) gives -200, so the else branch fills x
        // 100, y 200, width 200, height 50.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(x_draw - x_init >= 0)) {
            // Min and Abs make the top edge the smaller y whichever way the drag went vertically.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(x_init, Microsoft.SmallBasic.Library.Math.Min(y_init, y_draw), x_draw - x_init, Microsoft.SmallBasic.Library.Math.Abs(y_draw - y_init));
        } else {
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(x_draw, Microsoft.SmallBasic.Library.Math.Min(y_init, y_draw), x_init - x_draw, Microsoft.SmallBasic.Library.Math.Abs(y_init - y_draw));
        }
    }
    public _SmallBasicProgram() {
    }
}
