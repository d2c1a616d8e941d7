/*
 * Declares two COM interfaces that the runtime binds to native objects by GUID and dispatch ID;
 * members have no managed bodies, so every call is forwarded to the COM object.
 */
namespace WMPLib {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport, Guid ("891EADB1-1C45-48B0-B704-49A888DA98C4"), TypeLibType (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ITaskCntrCtrl {
		
		[DispId(1610743808)]
		object CurrentContainer {
			// Both accessors marshal the container as a bare IUnknown, so callers receive and pass
			// an untyped object.
			[MethodImpl (MethodImplOptions.InternalCall), DispId (1610743808)][return: MarshalAs (UnmanagedType.IUnknown)]
			get;
			[MethodImpl (MethodImplOptions.InternalCall), DispId (1610743808)][param: In, MarshalAs (UnmanagedType.IUnknown)]
			set;
		}
		
		[MethodImpl (MethodImplOptions.InternalCall), DispId (1610743810)]
		void Activate ();
	}

	[ComImport, TypeLibType (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid ("1AD13E0B-4F3A-41DF-9BE2-F9E6FE0A7875")]
	public interface IWMPAutoMenuCtrl
	{
		/// <summary>
		/// The string argument is marshaled as a BSTR.
		/// </summary>
		[MethodImpl (MethodImplOptions.InternalCall), DispId (6501)]
		void show ([In, MarshalAs (UnmanagedType.BStr)] string newVal);
	}
}
