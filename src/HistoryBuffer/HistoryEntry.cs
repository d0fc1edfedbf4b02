/*
 * Holds one undo step as a mutable record of a drawing operation, a colour and a tag, each read
 * and written through its own get and set method pair; the parameterless constructor leaves every
 * field at its default until the setters run.
 */
using System.Runtime.CompilerServices;
using ScreenCapture;
using System.Drawing;
namespace HistoryBuffer {
	/// <summary>
	/// One undo step: the drawing operation, its colour and an optional tag, which may be null.
	/// </summary>
	class HistoryEntry {
		/// <summary>
		/// Read and written through Key and SetKey.
		/// </summary>
		private DrawOperation operation;
		private Color color;
		private object tag;
		/// <summary>
		/// NoInlining keeps each constructor and accessor as a real call that the JIT does not
		/// inline.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HistoryEntry() {
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HistoryEntry(DrawOperation operation, Color color, object tag) {
			// Arguments are stored as given, with no checks.
			this.operation = operation;
			this.color = color;
			this.tag = tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DrawOperation Key() {
			return operation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetKey(DrawOperation value) {
			operation = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color Color() {
			return color;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetColor(Color value) {
			color = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Tag() {
			return tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTag(object value) {
			tag = value;
		}
	}
}
