using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace HistoryBuffer {
	class EntryBuffer : System.IDisposable {
		private List<HistoryBuffer.HistoryEntry> entries;
		private static readonly int MaxEntries;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<HistoryBuffer.HistoryEntry> Entries() {
			if (entries == null) {
				entries = new List<HistoryBuffer.HistoryEntry>(100);
			}
			return entries;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Count() {
			return GetCount(Entries());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Record(ScreenCapture.DrawOperation operation, System.Drawing.Color color, object tag) {
			HistoryBuffer.HistoryEntry entry = new HistoryBuffer.HistoryEntry(operation, color, tag);
			// Checked before Add, so the list keeps at most MaxEntries (1000) entries, dropping
			// the oldest, at index 0, for each new one.
			if (GetCount(Entries()) >= MaxEntries) {
				RemoveAtIndex(Entries(), 0);
			}
			Entries().Add(entry);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryRemoveLast() {
			bool hasEntries = (GetCount(Entries()) > 0);
			bool removed;
			if (hasEntries == false) {
				removed = false;
			} else {
				RemoveAtIndex(Entries(), GetCount(Entries()) - 1);
				removed = true;
			}
			return removed;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear2() {
			ClearList(Entries());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose() {
			if (entries != null) {
				ClearList(entries);
			}
			entries = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EntryBuffer(){
			MaxEntries = 1000;
		}
		/// <summary>
		/// Throws InvalidCastException for any other list type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object list) => ((List<HistoryBuffer.HistoryEntry>)list).Count;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveAtIndex(object list, int index) => ((List<HistoryBuffer.HistoryEntry>)list).RemoveAt(index);
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object list) => ((List<HistoryBuffer.HistoryEntry>)list).Clear();
	}
}
