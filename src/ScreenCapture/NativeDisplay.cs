using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
namespace ScreenCapture {
	partial class NativeDisplay {
		[DllImport("user32.dll")] public static extern bool ClipCursor(ref NativeRect rect);
		[DllImport("user32.dll")] public static extern nint GetActiveWindow();
		[DllImport("user32.dll")] public static extern nint GetDesktopWindow();
		[DllImport("user32.dll")] public static extern nint GetDC(nint hWnd);
		[DllImport("user32.dll")] public static extern int ReleaseDC(nint hWnd, nint hDC);
		[DllImport("Gdi32.dll")] public static extern bool BitBlt(nint hdcDest, int xDest, int yDest, int width, int height, nint hdcSource, int xSource, int ySource, RasterOperation operation);
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)] public static extern nint LoadLibrary(string fileName);

		/// <summary>
		/// Fields stay in Left, Top, Right, Bottom order because ClipCursor reads this struct by
		/// reference as a native rectangle.
		/// </summary>
		public struct NativeRect {
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public NativeRect(int left, int top, int right, int bottom) {
				Left = left;
				Top = top;
				Right = right;
				Bottom = bottom;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public NativeRect(Rectangle rect) {
				Left = rect.Left;
				Top = rect.Top;
				Right = rect.Right;
				Bottom = rect.Bottom;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Rectangle ToRectangle() {
				// Right and Bottom are edges, not sizes: (10, 20, 40, 60) gives width 30 and
				// height 40.
				return new Rectangle(Left, Top, Right - Left, Bottom - Top);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Size ToSize() {
				return new Size(Right - Left, Bottom - Top);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static NativeRect FromXYWH(int x, int y, int width, int height) {
				// Inverse of ToRectangle: FromXYWH(10, 20, 30, 40) stores Right 40 and Bottom 60.
				return new NativeRect(x, y, x + width, y + height);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static NativeRect FromRectangle(Rectangle rect) {
				return new NativeRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
			}
		}
	}
}
