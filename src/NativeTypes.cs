// The native C++ types that Module1 works on, as value types of the sizes the 32-bit program gave
// them. Most are only handled through pointers and raw byte offsets, so they declare no members;
// the library fields the code names (string data, vector bounds, iterator and tree pointers) read
// and write the very bytes the offset helpers use, keeping addresses in 32-bit words.
using System.Runtime.InteropServices;

namespace boost
{
	namespace algorithm
	{
		namespace detail
		{
			/// <summary>
			/// Only the first two bytes carry a named field; the other six of the 8-byte size have
			/// no field, yet a by-value copy or assignment of this struct still moves all eight
			/// bytes.
			/// </summary>
			[StructLayout(LayoutKind.Explicit, Size = 8)]
			internal unsafe struct is_classifiedF
			{
				/// <summary>
				/// A 16-bit value at offset 0, so reading it sees bytes 0 and 1 of the struct and
				/// nothing beyond.
				/// </summary>
				[FieldOffset(0)] public short f0;
			}
			/// <summary>
			/// sizeof gives 12 here, so an is_any_ofF* moves 12 bytes per increment even though the
			/// struct declares nothing.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Size = 12)]
			internal struct is_any_ofF { }
			[StructLayout(LayoutKind.Sequential, Size = 12)]
			internal struct sc { }
		}
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct is_iequal { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct bad_function_call { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct function_base { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct hv { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct token_finderF { }
	namespace lambda
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct nb { }
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct nc { }
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct nd { }
	}
	namespace mpl
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		internal struct rg { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ro { }
	/// <summary>
	/// At 108 bytes this is the largest of the boost types here: a by-value copy moves all 108
	/// bytes, and split_iterator* + 1 lands 108 bytes further on.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	internal struct split_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ru { }
	/// <summary>
	/// Eight bytes, room for exactly two 32-bit words.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct iterator_range { }
}
namespace j
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct am { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct im { }
}
namespace k
{
	namespace Progress
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct State { }
	}
}
namespace std
{
	/// <summary>
	/// C# already gives an empty struct one byte, so Size = 1 here and on the iterator tags below
	/// only fixes sizeof at 1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Bool_struct { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Exception_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Fac_tidy_reg_t { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Iterator_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Iterator_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Nonscalar_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Scalar_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_floats_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_int_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct less_string { }
	/// <summary>
	/// One float pointer packed into a 32-bit word; because _Ptr is typed, _Ptr + 1 points 4 bytes
	/// on, one float.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct vector_float_iterator
	{
		/// <summary>
		/// The raw word is private, so every read and write goes through _Ptr, which converts
		/// between int and float*.
		/// </summary>
		[FieldOffset(0)] private int ptr;
		public float* _Ptr { get => (float*)ptr; set => ptr = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct bad_cast { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vector_int_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct vector_spring_direct_ptr_iterator { }
	/// <summary>
	/// Three 32-bit words at offsets 0, 4 and 8 inside a 16-byte struct, with no field on the last
	/// four bytes. Pointer subtraction on the typed properties counts ints, not bytes: with
	/// _Myfirst at 1000 and _Mylast at 1012, _Mylast - _Myfirst is 3.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal unsafe struct vector_int
	{
		/// <summary>
		/// The stored words stay private; the properties below are the only way in, each casting
		/// between int and int*.
		/// </summary>
		[FieldOffset(0)] private int first;
		[FieldOffset(4)] private int last;
		[FieldOffset(8)] private int end;
		/// <summary>
		/// In the standard vector layout these names follow, the elements fill the span from
		/// _Myfirst up to _Mylast, and _Myend marks the end of reserved space, so _Myend - _Mylast
		/// is the room left before the storage must grow.
		/// </summary>
		public int* _Myfirst { get => (int*)first; set => first = (int)value; }
		public int* _Mylast { get => (int*)last; set => last = (int)value; }
		public int* _Myend { get => (int*)end; set => end = (int)value; }
	}
	/// <summary>
	/// Same three-word layout as vector_int, and floats are also 4 bytes, so the same byte spans
	/// give the same counts: 1000 to 1012 is three floats.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal unsafe struct vector_float
	{
		[FieldOffset(0)] private int first;
		[FieldOffset(4)] private int last;
		[FieldOffset(8)] private int end;
		public float* _Myfirst { get => (float*)first; set => first = (int)value; }
		public float* _Mylast { get => (float*)last; set => last = (int)value; }
		public float* _Myend { get => (float*)end; set => end = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_atom_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_spring_direct_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_distance_info { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_atom_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_spring_direct_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_distance_info { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_float { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_spring_direct_ptr_val { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_char { }
	/// <summary>
	/// Byte for byte the same as vector_float, so the three bounds read the same whichever of the
	/// two types a pointer is viewed as.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal unsafe struct vector_float_val
	{
		[FieldOffset(0)] private int first;
		[FieldOffset(4)] private int last;
		[FieldOffset(8)] private int end;
		public float* _Myfirst { get => (float*)first; set => first = (int)value; }
		public float* _Mylast { get => (float*)last; set => last = (int)value; }
		public float* _Myend { get => (float*)end; set => end = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_int_val { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct codecvt_base { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct string_val { }
	/// <summary>
	/// One sbyte pointer in a single word; each step of _Ptr moves one byte, so _Ptr minus the
	/// start of the text gives a character index directly.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct string_const_iterator
	{
		[FieldOffset(0)] private int ptr;
		public sbyte* _Ptr { get => (sbyte*)ptr; set => ptr = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 92)]
	internal struct dl { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct dm { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct basic_ostream { }
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct basic_filebuf
	{
		internal enum _Initfl { _Newfl, _Openfl, _Closefl }
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct fpos { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct basic_streambuf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct codecvt { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct dv { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_float_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_mass_ptr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ctype { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct basic_ios { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct exception { }
	/// <summary>
	/// A single tree-node pointer; _Ptr + 1 would move 56 bytes, the size of
	/// map_string_vector3d_node._Node, not to the next entry of the map.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct map_string_vector3d_const_iterator
	{
		[FieldOffset(0)] private int ptr;
		public map_string_vector3d_node._Node* _Ptr { get => (map_string_vector3d_node._Node*)ptr; set => ptr = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fg { }
	/// <summary>
	/// Same word layout as vector_int, but BackboneData is 44 bytes, so the typed pointer
	/// difference divides by 44: _Myfirst at 2000 and _Mylast at 2088 give two elements.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal unsafe struct vector_backbone_data
	{
		[FieldOffset(0)] private int first;
		[FieldOffset(4)] private int last;
		[FieldOffset(8)] private int end;
		public BackboneData* _Myfirst { get => (BackboneData*)first; set => first = (int)value; }
		public BackboneData* _Mylast { get => (BackboneData*)last; set => last = (int)value; }
		public BackboneData* _Myend { get => (BackboneData*)end; set => end = (int)value; }
	}
	/// <summary>
	/// The only named word sits at offset 4; bytes 0 to 3 and 8 to 11 of the 12 have no field and
	/// are reached only by offset.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal unsafe struct map_string_vector3d
	{
		[FieldOffset(4)] private int head;
		/// <summary>
		/// Reinterprets the word at offset 4 as a node pointer; writing the property changes only
		/// those four bytes.
		/// </summary>
		public map_string_vector3d_node._Node* _Myhead { get => (map_string_vector3d_node._Node*)head; set => head = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_backbone_data { }
	/// <summary>
	/// Identical in layout to vector_backbone_data, so the element stride of 44 bytes and the
	/// bounds arithmetic carry over unchanged.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal unsafe struct vector_backbone_data_val
	{
		[FieldOffset(0)] private int first;
		[FieldOffset(4)] private int last;
		[FieldOffset(8)] private int end;
		public BackboneData* _Myfirst { get => (BackboneData*)first; set => first = (int)value; }
		public BackboneData* _Mylast { get => (BackboneData*)last; set => last = (int)value; }
		public BackboneData* _Myend { get => (BackboneData*)end; set => end = (int)value; }
	}
	/// <summary>
	/// Same 12-byte layout as map_string_vector3d, with the node pointer at offset 4, so either
	/// type can be read through a pointer to the other.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal unsafe struct map_string_vector3d_val
	{
		[FieldOffset(4)] private int head;
		public map_string_vector3d_node._Node* _Myhead { get => (map_string_vector3d_node._Node*)head; set => head = (int)value; }
	}
	/// <summary>
	/// Same single-word node pointer as the const and unchecked iterators of this map; the three
	/// differ only in type, not in bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct map_string_vector3d_iterator
	{
		[FieldOffset(0)] private int ptr;
		public map_string_vector3d_node._Node* _Ptr { get => (map_string_vector3d_node._Node*)ptr; set => ptr = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_map_string_vector3d_node { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct forward_iterator_tag { }
	/// <summary>
	/// The outer struct is one word; the nested _Node carries the 56-byte size that governs node
	/// pointer arithmetic.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_vector3d_node
	{
		/// <summary>
		/// 56 bytes, which is 16 more than the 40-byte pair_string_vector3d. The node types for
		/// map_string_floats (60 against 44), map_string_int (48 against 32) and map_int (32
		/// against 16) show the same 16-byte difference.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 56)]
		internal struct _Node { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct pair_string_vector3d { }
	/// <summary>
	/// Same single-word layout as map_string_vector3d_iterator, so converting between the two
	/// copies the node pointer as it is.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct map_string_vector3d_unchecked_iterator
	{
		[FieldOffset(0)] private int ptr;
		public map_string_vector3d_node._Node* _Ptr { get => (map_string_vector3d_node._Node*)ptr; set => ptr = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_pair_string_vector3d { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct fv { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_double { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_double { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_double_val { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_vector_double { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_atom_ptr_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gk { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct gl { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_double_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_vector_double_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_string_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_vector3d_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	internal struct basic_ifstream { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct basic_istream { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_atom_ptr_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_axis { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_string { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_vector3d { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hb { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_coord_data { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_vector_double { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_string { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hj { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_vector3d { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct vector_eln_backbone_data { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_axis { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_string_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_coord_data { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ig { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_eln_backbone_data { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct input_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ios_base
	{
		/// <summary>
		/// Twenty bytes, the same size as system_error.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 20)]
		internal struct failure { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jh { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_double_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ll { }
	/// <summary>
	/// The one public word at offset 0 is kept as a plain int, not a typed pointer, so code using
	/// it casts the value itself; no property converts it.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal struct locale
	{
		[FieldOffset(0)] public int _Ptr;
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Locimp { }
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct facet { }
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct id { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct wstring { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ly { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct lz { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct mk { }
	/// <summary>
	/// Twelve bytes, like map_string_vector3d; unlike that type, no field names the word at offset
	/// 4 here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct map_string_floats { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct map_string_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_wchar { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wstring_val { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct map_string_floats_val { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct map_string_int_val { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_pair_string_floats { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_pair_string_int { }
	/// <summary>
	/// Sixteen bytes, wider than the one-word map_string_vector3d iterators, so these iterator
	/// kinds cannot share a layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct map_string_floats_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_map_string_floats_node { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_floats_node
	{
		/// <summary>
		/// Sixty bytes: 16 more than the 44-byte pair_string_floats.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 60)]
		internal struct _Node { }
	}
	/// <summary>
	/// Twenty-eight bytes: _Bx fills offsets 0 to 15, _Mysize sits at 16, _Myres at 20, and bytes
	/// 24 to 27 have no field.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 28)]
	internal unsafe struct @string
	{
		/// <summary>
		/// Text of up to 15 characters inline, or the address of the heap text once _Myres is 16 or more.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		internal struct _Bxty
		{
			/// <summary>
			/// _Buf and the pointer word both begin at offset 0 and share storage: writing _Ptr
			/// overwrites _Buf[0] to _Buf[3], and writing text into those four bytes changes what
			/// _Ptr reads.
			/// </summary>
			[FieldOffset(0)] public fixed sbyte _Buf[16];
			[FieldOffset(0)] private int ptr;
			/// <summary>
			/// Reinterprets the first four bytes of the union as a char pointer; its value only
			/// makes sense in the heap case, while the inline case leaves text bytes in this word.
			/// </summary>
			public sbyte* _Ptr { get => (sbyte*)ptr; set => ptr = (int)value; }
		}
		[FieldOffset(0)] public _Bxty _Bx;
		/// <summary>
		/// Unsigned 32-bit length at offset 16, stored apart from _Bx, so it is read the same way
		/// whichever view holds the characters.
		/// </summary>
		[FieldOffset(16)] public uint _Mysize;
		/// <summary>
		/// Decides which _Bx view to read: a string with _Myres 15 is read from _Buf, and one with
		/// _Myres 31 is read through _Bx._Ptr.
		/// </summary>
		[FieldOffset(20)] public uint _Myres;
		/// <summary>
		/// Returns the string itself by reference, so a caller that writes through the result
		/// changes this instance and not a copy.
		/// </summary>
		public ref @string _Get_data()
		{
			// Pins the struct while its address is taken, then dereferences that address to
			// produce the returned reference.
			fixed (@string* self = &this)
			{
				return ref *self;
			}
		}
	}
	/// <summary>
	/// Sixteen bytes, four words, the same width as map_string_floats_iterator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct map_string_int_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_map_string_int_node { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_int_node
	{
		/// <summary>
		/// Forty-eight bytes: 16 more than the 32-byte pair_string_int.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 48)]
		internal struct _Node { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	internal struct pair_string_floats { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct oe { }
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct pair_string_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct og { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_floats_unchecked_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_string_int_unchecked_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pair_string_floats_value { }
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct ok { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_distance_info_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_distance_info_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct random_access_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vector_axis_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct rn { }
	[StructLayout(LayoutKind.Sequential, Size = 100)]
	internal struct rs { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rt { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct runtime_error { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ry { }
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct system_error { }
	/// <summary>
	/// Same layout as string_const_iterator, one byte-stepping sbyte pointer, so the two convert by
	/// copying the word.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal unsafe struct string_iterator
	{
		[FieldOffset(0)] private int ptr;
		public sbyte* _Ptr { get => (sbyte*)ptr; set => ptr = (int)value; }
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_int_const_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct less_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wc { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct map_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_pair_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_int_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct map_int_val { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_int_node
	{
		/// <summary>
		/// Thirty-two bytes: 16 more than the 16-byte pair_int.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		internal struct _Node { }
	}
	/// <summary>
	/// Sixteen bytes, four 32-bit words.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct pair_int { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct map_int_unchecked_iterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct allocator_map_int_node { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wo { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _AVISTREAMINFOW { }
/// <summary>
/// Eight bytes, two 32-bit words, matching the two pointer members of the Windows
/// EXCEPTION_POINTERS structure in a 32-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS { }
/// <summary>
/// Sixteen bytes, the size of a Windows GUID.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _iobuf { }
/// <summary>
/// Eight bytes, one 64-bit value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _LARGE_INTEGER { }
/// <summary>
/// Sixty-four bytes, the size of the Windows MEMORYSTATUSEX structure.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct _MEMORYSTATUSEX { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ArcBall_t { }
/// <summary>
/// 8680 bytes, the same as SuperAtom, so an Atom* and a SuperAtom* step by the same amount.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8680)]
internal struct Atom { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtomLinkedList { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AtomListNode { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct av { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Axis { }
/// <summary>
/// Two unsigned words at offsets 0 and 4 and two pointer words at 8 and 12; bytes 16 to 31 of the
/// 32 have no field.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct Backbone
{
	[FieldOffset(0)] public uint cylinder;
	[FieldOffset(4)] public uint sphere;
	[FieldOffset(8)] private int quadric;
	[FieldOffset(12)] private int quadric2;
	/// <summary>
	/// Casts the word at offset 8 to GLUquadric*; quadrObj2 does the same with offset 12, so the
	/// two pointers never overlap.
	/// </summary>
	public GLUquadric* quadrObj { get => (GLUquadric*)quadric; set => quadric = (int)value; }
	public GLUquadric* quadrObj2 { get => (GLUquadric*)quadric2; set => quadric2 = (int)value; }
}
/// <summary>
/// Forty-four bytes, the element stride used by the typed bounds of vector_backbone_data and
/// vector_backbone_data_val.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct BackboneData { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Bond { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Cell
{
	/// <summary>
	/// Eight bytes, the same as SuperAtom.Node and AtomListNode.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CirclePlane { }
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct Cone { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DistanceInfo { }
[StructLayout(LayoutKind.Sequential, Size = 1248)]
internal struct ElasticNetworkModel { }
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct ELNBackboneData { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ELNBackboneRenderingModel { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Errors { }
/// <summary>
/// 340 bytes; the nested CoordData below is a separate 40-byte type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 340)]
internal struct FileHandle
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct CoordData { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GLSL
{
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct GLShader { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ShaderObject { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GLUquadric { }
[StructLayout(LayoutKind.Sequential, Size = 4044)]
internal struct Grid { }
/// <summary>
/// One 32-bit word, like the other gcroot types here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot_Label { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot_ProgressBar { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot_TabPage { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gz { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ha { }
[StructLayout(LayoutKind.Sequential, Size = 180)]
internal struct HapticDisplayState { }
[StructLayout(LayoutKind.Sequential, Size = 788)]
internal struct Haptics { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HBITMAP__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HDC__ { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct HDErrorInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HGLRC__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IAVIStream { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IGetFrame { }
[StructLayout(LayoutKind.Sequential, Size = 652)]
internal struct IntersectionPoint { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct je { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct jf { }
/// <summary>
/// Eighty-eight bytes, so a Mass* advances 88 bytes per element.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct Mass { }
/// <summary>
/// Sixty-four bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct Matrix2d { }
/// <summary>
/// 168 bytes, much larger than Vector4d's 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 168)]
internal struct Quaternion { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct rj { }
[StructLayout(LayoutKind.Sequential, Size = 1376)]
internal struct SensableHaptics { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SphereSorter { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct SphericalCoords { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SpringDirect { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StandardFileLoader { }
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct StringTokenizer { }
/// <summary>
/// Same 8680-byte size as Atom.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8680)]
internal struct SuperAtom
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct vector_eln_backbone_data_iterator { }
/// <summary>
/// Forty-four bytes: the 40-byte tagBITMAPINFOHEADER plus one further 4-byte word.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct tagBITMAPINFO { }
/// <summary>
/// Forty bytes, the size of the Windows BITMAPINFOHEADER structure.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct tagBITMAPINFOHEADER { }
/// <summary>
/// Forty bytes, the size of the Windows PIXELFORMATDESCRIPTOR structure.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct tagPIXELFORMATDESCRIPTOR { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Tuple2f_t { }
/// <summary>
/// Twelve bytes, the same as Vector3d and SphericalCoords.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Tuple3f_t { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct type_info { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Vector2d { }
/// <summary>
/// Twelve bytes; it supplies the last 12 of pair_string_vector3d's 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Vector3d { }
/// <summary>
/// Sixteen bytes, four 4-byte words.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Vector4d { }
[StructLayout(LayoutKind.Sequential, Size = 316)]
internal struct VidPlayer { }
/// <summary>
/// One 32-bit word, the size of a handle value in a 32-bit process.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot_GLChecks { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct vector_rendering_model_ptr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct vector_rendering_model_ptr_iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct vector_axis_unchecked_iterator { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct vector_vector3d_ptr { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct vector_atom_ptr_ptr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct vector_rendering_model_ptr_const_iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct allocator_rendering_model_ptr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct allocator_vector3d_ptr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct allocator_atom_ptr_ptr { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct vector_rendering_model_ptr_val { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct vector_vector3d_ptr_val { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct vector_atom_ptr_ptr_val { }
/// <summary>
/// Twenty-four bytes, twice the size of Vector3d.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct XYZ { }

/// <summary>
/// A managed class whose instance a native object holds through a GCHandle.
/// </summary>
internal sealed class GLChecks
{
}
