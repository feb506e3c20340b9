/*
 * Provides raw-memory helpers for super atoms, cones, masses, and 32-bit vector and string
 * layouts, reading every object field at a fixed byte offset. Each super atom keeps a linked list
 * of cones headed at offset 8548, intersection-point pointers from 4424 with their count at 8424,
 * and integer positions from 388 with their count at 4388. The find, clear, draw and add methods
 * all walk these same fields. A vector is three 32-bit pointers (first, last, end of storage)
 * followed by its allocator at offset 12, and an iterator is one 32-bit address, so size, begin,
 * end, increment and push all step 4 bytes at a time. The sphere routines share static scratch and
 * mesh fields, and BuildDisplayLists assigns the list ids that drawing code later uses.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The id is the int at offset 384, the same field HasIntersectionPoint passes to HasIndices.
	/// </summary>
	internal unsafe static int GetSuperAtomId(SuperAtom* self)
	{
		return *(int*)((byte*)self + 384);
	}

	/// <summary>
	/// Both 32-bit words are zeroed; offset 4 is the next pointer that FreeAtomLinkedList follows,
	/// so a fresh node ends a chain.
	/// </summary>
	internal unsafe static AtomListNode* InitAtomListNode(AtomListNode* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// The head at offset 0 starts null, which FreeAtomLinkedList treats as an empty list; the byte
	/// at 4 starts as 1 and bytes 5 to 7 as 0.
	/// </summary>
	internal unsafe static AtomLinkedList* InitAtomLinkedList(AtomLinkedList* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		*(sbyte*)((byte*)self + 5) = 0;
		*(sbyte*)((byte*)self + 6) = 0;
		*(sbyte*)((byte*)self + 7) = 0;
		return self;
	}

	/// <summary>
	/// Frees each node from the head along the next pointers at offset 4; the head word itself is
	/// not cleared, so the list needs InitAtomLinkedList before reuse.
	/// </summary>
	internal unsafe static void FreeAtomLinkedList(AtomLinkedList* self)
	{
		uint head = (uint)(*(int*)self);
		AtomListNode* node;
		if (head != 0u)
		{
			node = (AtomListNode*)head;
			do
			{
				AtomListNode* current = node;
				// The next pointer is read before the current node is deleted, so the walk never
				// reads freed memory.
				node = (AtomListNode*)(*(int*)((byte*)node + 4));
				delete((void*)current);
			}
			while (node != null);
		}
	}

	/// <summary>
	/// Byte distance from first (offset 0) to last (offset 4), shifted right by 2 to count 4-byte
	/// ints; first 0x1000 and last 0x100C give 3, and a null vector gives 0.
	/// </summary>
	internal unsafe static uint IntVectorSize(std.vector_int* self)
	{
		return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// Same arithmetic as IntVectorSize, since each element is a 4-byte pointer.
	/// </summary>
	internal unsafe static uint SpringDirectVectorSize(std.vector_spring_direct_ptr* self)
	{
		return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
	}

	/// <summary>
	/// The iterator is only the element address as a 32-bit int, so begin copies first and
	/// IntVectorEnd copies last.
	/// </summary>
	internal unsafe static std.vector_int_iterator* IntVectorBegin(std.vector_int* self, std.vector_int_iterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.vector_int_iterator* IntVectorEnd(std.vector_int* self, std.vector_int_iterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	/// <summary>
	/// Nothing is copied; like the other CopyAllocator overloads it just returns the target.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.allocator_atom_ptr* CopyAllocator(std.allocator_atom_ptr* self, std.allocator_atom_ptr* other)
	{
		return self;
	}

	internal unsafe static std.vector_spring_direct_ptr_iterator* SpringDirectVectorBegin(std.vector_spring_direct_ptr* self, std.vector_spring_direct_ptr_iterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.vector_spring_direct_ptr_iterator* SpringDirectVectorEnd(std.vector_spring_direct_ptr* self, std.vector_spring_direct_ptr_iterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	/// <summary>
	/// Releases the pointer array and leaves first, last and end all null; a second call finds
	/// first null and only rezeroes.
	/// </summary>
	internal unsafe static void TidyVector(std.vector_spring_direct_ptr* self)
	{
		if (*(int*)self != 0)
		{
			// Iterators are orphaned before the buffer is deleted, while first still points at it.
			OrphanIterators((std._Container_base0*)self);
			// Only the array of pointers is freed; the SpringDirect objects it points to are left
			// alone.
			delete(*(void**)self);
		}
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// The allocator argument is unused; three null pointers form an empty vector whose size works
	/// out to 0.
	/// </summary>
	internal unsafe static std.vector_spring_direct_ptr_val* InitVectorValue(std.vector_spring_direct_ptr_val* self, std.allocator_spring_direct_ptr* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void DestroyVectorValue(std.vector_spring_direct_ptr_val* self)
	{
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.allocator_spring_direct_ptr* CopyAllocator(std.allocator_spring_direct_ptr* self, std.allocator_spring_direct_ptr* other)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.allocator_distance_info* CopyAllocator(std.allocator_distance_info* self, std.allocator_distance_info* other)
	{
		return self;
	}

	/// <summary>
	/// 1073741823 is 4294967295 / 4 rounded down, the most 4-byte elements a 32-bit address range
	/// can hold.
	/// </summary>
	internal unsafe static uint MaxSize(std.vector_spring_direct_ptr* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Elements are plain pointers with no destructor to run, so the SpringDirect objects stay
	/// alive.
	/// </summary>
	internal unsafe static void DestroyElements(std.vector_spring_direct_ptr* self, SpringDirect** _First, SpringDirect** _Last)
	{
	}

	/// <summary>
	/// The element count is ignored and the whole block goes to delete.
	/// </summary>
	internal unsafe static void Deallocate(std.allocator_spring_direct_ptr* self, SpringDirect** _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Forwards the count to AllocateSpringDirects with a second argument of 0.
	/// </summary>
	internal unsafe static SpringDirect** Allocate(std.allocator_spring_direct_ptr* self, uint _Count)
	{
		return AllocateSpringDirects(_Count, 0);
	}

	/// <summary>
	/// The container argument is unused; only the element address is kept.
	/// </summary>
	internal unsafe static std.vector_int_iterator* InitIterator(std.vector_int_iterator* self, int* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.vector_spring_direct_ptr_iterator* InitIterator(std.vector_spring_direct_ptr_iterator* self, SpringDirect** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static uint MaxSize(std.allocator_spring_direct_ptr* self)
	{
		return 1073741823u;
	}

	internal unsafe static int* UninitializedCopy(std.vector_int* self, std.vector_int_iterator _First, std.vector_int_iterator _Last, int* _Ptr)
	{
		// The allocator sits at offset 12 of the vector, after its three pointers; the non-scalar
		// tag selects the element-by-element copy overload.
		return UninitializedCopy(_First, _Last, _Ptr, (std.allocator_int*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static SpringDirect** UninitializedCopy(std.vector_spring_direct_ptr* self, std.vector_spring_direct_ptr_iterator _First, std.vector_spring_direct_ptr_iterator _Last, SpringDirect** _Ptr)
	{
		return UninitializedCopy(_First, _Last, _Ptr, (std.allocator_spring_direct_ptr*)((byte*)self + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static void DestroyRange(SpringDirect** _First, SpringDirect** _Last, std.allocator_spring_direct_ptr* _Al)
	{
	}

	internal unsafe static int* UninitializedCopy(std.vector_int_iterator _First, std.vector_int_iterator _Last, int* _Dest, std.allocator_int* _Al)
	{
		// Adding the non-scalar tag routes the call to the five-argument overload.
		return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static SpringDirect** UninitializedCopy(std.vector_spring_direct_ptr_iterator _First, std.vector_spring_direct_ptr_iterator _Last, SpringDirect** _Dest, std.allocator_spring_direct_ptr* _Al)
	{
		return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Raw element pointers classify as scalar and iterator objects as non-scalar; the tags carry
	/// no data and only pick overloads.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(SpringDirect** first, SpringDirect** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyRange(SpringDirect** _First, SpringDirect** _Last, std.allocator_spring_direct_ptr* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag PointerCategory(std.vector_int_iterator* iterator, int** pointer)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag PointerCategory(std.vector_spring_direct_ptr_iterator* iterator, SpringDirect*** pointer)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Turns the stored int back into the element's address.
	/// </summary>
	internal unsafe static int* Dereference(std.vector_int_iterator* self)
	{
		return (int*)(*(int*)self);
	}

	/// <summary>
	/// Steps one 4-byte int forward with no bounds check, so loops must stop at the IntVectorEnd
	/// value.
	/// </summary>
	internal unsafe static std.vector_int_iterator* Increment(std.vector_int_iterator* self)
	{
		*(int*)self = *(int*)self + 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEquals(std.vector_int_iterator* self, std.vector_int_iterator* _Right)
	{
		// Compares stored addresses only; CheckCompatible is empty, so the two iterators are not
		// tested for coming from the same vector.
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static SpringDirect** Dereference(std.vector_spring_direct_ptr_iterator* self)
	{
		return (SpringDirect**)(*(int*)self);
	}

	/// <summary>
	/// Steps one 4-byte pointer slot forward.
	/// </summary>
	internal unsafe static std.vector_spring_direct_ptr_iterator* Increment(std.vector_spring_direct_ptr_iterator* self)
	{
		*(int*)self = *(int*)self + 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEquals(std.vector_spring_direct_ptr_iterator* self, std.vector_spring_direct_ptr_iterator* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(std.vector_int_iterator* self, std.vector_int_iterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(std.vector_spring_direct_ptr_iterator* self, std.vector_spring_direct_ptr_iterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static void CheckCompatible(std.vector_int_iterator* self, std.vector_int_iterator* other)
	{
	}

	internal unsafe static void CheckCompatible(std.vector_spring_direct_ptr_iterator* self, std.vector_spring_direct_ptr_iterator* other)
	{
	}

	/// <summary>
	/// A null destination counts as constructed and nothing is written; otherwise one int is
	/// copied. The two-argument delete in finally runs only if the copy throws, and its body is
	/// empty.
	/// </summary>
	internal unsafe static void ConstructElement(std.allocator_int* _Alval, int* _Pdest, int* _Src)
	{
		int* target = _Pdest;
		void* place = (void*)_Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == (int*)null)
			{
				constructed = true;
			}
			else
			{
				*_Pdest = *_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void DestroyElement(std.allocator_int* _Alval, int* _Pdest)
	{
	}

	/// <summary>
	/// Same pattern as the int version, with the pointer copied as one 32-bit word.
	/// </summary>
	internal unsafe static void ConstructElement(std.allocator_spring_direct_ptr* _Alval, SpringDirect** _Pdest, SpringDirect** _Src)
	{
		SpringDirect** target = _Pdest;
		void* place = (void*)_Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == (SpringDirect**)null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void DestroyElement(std.allocator_spring_direct_ptr* _Alval, SpringDirect** _Pdest)
	{
	}

	/// <summary>
	/// Same null check and single copy as ConstructElement.
	/// </summary>
	internal unsafe static void ConstructAt(std.allocator_int* self, int* _Ptr, int* _Val)
	{
		int* target = _Ptr;
		void* place = (void*)_Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_Val;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void DestroyAt(std.allocator_int* self, int* _Ptr)
	{
	}

	/// <summary>
	/// Same as the pointer ConstructElement.
	/// </summary>
	internal unsafe static void ConstructAt(std.allocator_spring_direct_ptr* self, SpringDirect** _Ptr, SpringDirect** _Val)
	{
		SpringDirect** target = _Ptr;
		void* place = (void*)_Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void DestroyAt(std.allocator_spring_direct_ptr* self, SpringDirect** _Ptr)
	{
	}

	internal unsafe static int* ForwardArgument(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SpringDirect** ForwardArgument(SpringDirect** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same pattern again, without an allocator argument.
	/// </summary>
	internal unsafe static void Construct(int* _Ptr, int* _Val)
	{
		int* target = _Ptr;
		void* place = (void*)_Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_Val;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void Destroy(int* _Ptr)
	{
	}

	internal unsafe static void Construct(SpringDirect** _Ptr, SpringDirect** _Val)
	{
		SpringDirect** target = _Ptr;
		void* place = (void*)_Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void Destroy(SpringDirect** _Ptr)
	{
	}

	/// <summary>
	/// Placement delete: there is no memory to release, so the body is empty.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// Placement new returns the given address unchanged and ignores the size.
	/// </summary>
	internal unsafe static void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal unsafe static void AdoptContainer(std._Iterator_base0* self, void* other)
	{
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.allocator_float* CopyAllocator(std.allocator_float* self, std.allocator_float* other)
	{
		return self;
	}

	internal unsafe static uint MaxSize(std.allocator_int* self)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSize(std.vector_int* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Forwards to AllocateInts with a second argument of 0.
	/// </summary>
	internal unsafe static int* Allocate(std.allocator_int* self, uint _Count)
	{
		return AllocateInts(_Count, 0);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.allocator_int* CopyAllocator(std.allocator_int* self, std.allocator_int* other)
	{
		return self;
	}

	/// <summary>
	/// The allocator is unused; all three pointers start null.
	/// </summary>
	internal unsafe static std.vector_int_val* InitVectorValue(std.vector_int_val* self, std.allocator_int* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static uint StringSize(std.@string* self)
	{
		// The length is the int at offset 16; ConstructString keeps the capacity at offset 20.
		return (uint)(*(int*)((byte*)self + 16));
	}

	internal unsafe static sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		// memmove copies overlapping ranges correctly and returns the destination.
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal unsafe static uint MaxSize(std.allocator_char* self)
	{
		// Chars are 1 byte, so the limit is the full uint range rather than a quarter of it.
		return 4294967295u;
	}

	internal unsafe static uint StringMaxSize(std.@string* self)
	{
		// One below the char allocator's limit.
		return 4294967294u;
	}

	/// <summary>
	/// Resets to an empty short string (capacity 15, length 0, terminator at 0) before copying, so
	/// AssignString starts from a known state.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.@string* ConstructString(std.@string* self, std.@string* _Right)
	{
		*(int*)((byte*)self + 20) = 15;
		*(int*)((byte*)self + 16) = 0;
		*(sbyte*)self = 0;
		// Position 0 with count uint.MaxValue asks for all of _Right.
		AssignString(self, _Right, 0u, 4294967295u);
		return self;
	}

	internal unsafe static void DestroyVectorValue(std.vector_int_val* self)
	{
	}

	internal unsafe static void DestroyRange(int* _First, int* _Last, std.allocator_int* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(int* first, int* last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyRange(int* _First, int* _Last, std.allocator_int* _Al)
	{
	}

	internal unsafe static void DestroyElements(std.vector_int* self, int* _First, int* _Last)
	{
	}

	internal unsafe static void Deallocate(std.allocator_int* self, int* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Same release-and-zero steps as TidyVector, for int vectors.
	/// </summary>
	internal unsafe static void DestroyIntVector(std.vector_int* self)
	{
		if (*(int*)self != 0)
		{
			OrphanIterators((std._Container_base0*)self);
			delete(*(void**)self);
		}
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.allocator_char* CopyAllocator(std.allocator_char* self, std.allocator_char* other)
	{
		return self;
	}

	/// <summary>
	/// Nothing is set here; ConstructString writes the capacity, length and first char itself.
	/// </summary>
	internal unsafe static std.string_val* InitStringValue(std.string_val* self, std.allocator_char* _Al)
	{
		return self;
	}

	internal unsafe static void DestroyStringValue(std.string_val* self)
	{
	}

	internal unsafe static void Deallocate(std.allocator_char* self, sbyte* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*(sbyte*)_Left = *(sbyte*)_Right;
	}

	internal unsafe static float GetSuperAtomRadius(SuperAtom* self)
	{
		// The radius float at 300 is the same one SpheresOverlap adds to the other radius.
		return *(float*)((byte*)self + 300);
	}

	internal unsafe static Mass* GetSuperAtomMass(SuperAtom* self)
	{
		// The mass is a pointer stored as a 32-bit int at 8444, not an embedded object.
		return (Mass*)(*(int*)((byte*)self + 8444));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool chf(SuperAtom* self)
	{
		// True when the first byte of the atom is nonzero.
		return *(byte*)self != 0;
	}

	internal unsafe static Cone* GetConeNeighbour(Cone* self)
	{
		// A cone holds its neighbour pointer at offset 0, which SetConeNeighbour writes, and its
		// atom pointer at offset 4.
		return (Cone*)(*(int*)self);
	}

	internal unsafe static Atom* GetConeAtom(Cone* self)
	{
		return (Atom*)(*(int*)((byte*)self + 4));
	}

	internal unsafe static void SetConeNeighbour(Cone* self, Cone* neighbour)
	{
		*(int*)self = (int)neighbour;
	}

	internal unsafe static float chl(Cone* self)
	{
		return *(float*)((byte*)self + 32);
	}

	internal unsafe static Vector3d* chn(Mass* self)
	{
		// Returns the pointer stored at offset 84 of the mass, not an address inside the mass.
		return (Vector3d*)(*(int*)((byte*)self + 84));
	}

	internal unsafe static Vector3d* GetSuperAtomPosition(SuperAtom* self)
	{
		// Returns an address inside the atom rather than a copy, so writes through it move the
		// atom; x, y and z are the floats at 252, 256 and 260 that MoveSuperAtom and
		// SpheresOverlap use.
		return (Vector3d*)((byte*)self + 252);
	}

	internal unsafe static void ResetConeCursor(SuperAtom* self)
	{
		*(int*)((byte*)self + 8552) = *(int*)((byte*)self + 8548);
	}

	/// <summary>
	/// Converts hue in degrees and saturation and value on a 0 to 255 scale to integer RGB, using
	/// 256 as full scale in the products.
	/// </summary>
	internal unsafe static void HsvToRgb(SuperAtom* self, int* r, int* g, int* b, int h, int s, int v)
	{
		int p;
		int q;
		int t;
		int fraction;
		// Zero saturation gives grey, with all three channels equal to v.
		if (s == 0)
		{
			*b = v;
			*g = v;
			*r = v;
		}
		else
		{
			int sector = h / 60;
			// Example: h = 90 gives sector 1 and fraction (90 - 60) * 255 / 60 = 127.
			fraction = (h - sector * 60) * 255 / 60;
			p = (256 - s) * v / 256;
			q = (256 - fraction * s / 256) * v / 256;
			// With s = v = 255 and fraction 127, integer division gives p = 0, q = 129 and t =
			// 127, so sector 1 yields r 129, g 255, b 0.
			t = (256 - (256 - fraction) * s / 256) * v / 256;
			// Sector 5, and any sector outside 0 to 4 (h of 300 or more, or negative), falls
			// through to r = v, g = p, b = q.
			switch (sector)
			{
			case 0:
				*r = v;
				*g = t;
				*b = p;
				return;
			case 1:
				*r = q;
				*g = v;
				*b = p;
				return;
			case 2:
				*r = p;
				*g = v;
				*b = t;
				return;
			case 3:
				*r = p;
				*g = q;
				*b = v;
				return;
			case 4:
				*r = t;
				*g = p;
				*b = v;
				return;
			}
			*r = v;
			*g = p;
			*b = q;
		}
	}

	/// <summary>
	/// Stores howMany at offset 40 and copies that many ints from newValues to offset 44 onward.
	/// </summary>
	internal unsafe static void SetSuperAtomValues(SuperAtom* self, int* newValues, int howMany)
	{
		*(int*)((byte*)self + 40) = howMany;
		int limit = howMany + 2;
		// limit - 2 equals howMany, so the copy runs only when howMany > 0; zero or a negative
		// count stores the count and copies nothing.
		if (2 < limit)
		{
			int* target = (int*)((byte*)self + 44);
			int* source = newValues;
			int remaining = limit - 2;
			do
			{
				*target = *source;
				source++;
				target++;
				remaining--;
			}
			while (remaining != 0);
		}
	}

	/// <summary>
	/// Always runs DestroyCone; memory is freed only when bit 0 of flags is set, and the pointer is
	/// returned either way.
	/// </summary>
	internal unsafe static void* DeleteCone(Cone* self, uint flags)
	{
		DestroyCone(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return self;
	}

	/// <summary>
	/// Returns the first cone in the list at offset 8548 that ConeNearPoint matches against HIP within the
	/// tolerance at offset 8668, or null when the list is empty or nothing matches.
	/// </summary>
	internal unsafe static Cone* FindCone(SuperAtom* self, Vector3d HIP)
	{
		SuperAtom.Node* node = (SuperAtom.Node*)(*(int*)((byte*)self + 8548));
		if (node != null)
		{
			float* tolerance = (float*)((byte*)self + 8668);
			do
			{
				if (ConeNearPoint((Cone*)(*(int*)node), HIP, *tolerance))
				{
					return (Cone*)(*(int*)node);
				}
				// A node holds the cone pointer at offset 0 and the next node at offset 4; a null
				// next ends the search.
				node = (SuperAtom.Node*)(*(int*)((byte*)node + 4));
			}
			while (node != null);
		}
		return null;
	}

	/// <summary>
	/// True if any stored intersection point, checked by HasIndices against this atom's id at offset 384,
	/// refers to the given atom pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasIntersectionPoint(SuperAtom* self, int possibleAtom1, int possibleAtom2)
	{
		int count = *(int*)((byte*)self + 8424);
		int index = 0;
		if (0 < count)
		{
			int* atomId = (int*)((byte*)self + 384);
			int* entry = (int*)((byte*)self + 4424);
			do
			{
				// Entries are 32-bit pointers laid out contiguously from 4424; the range up to the
				// count at 8424 leaves room for 1000 of them.
				if (HasIndices((IntersectionPoint*)(*entry), *atomId, possibleAtom1, possibleAtom2))
				{
					return true;
				}
				index++;
				entry++;
			}
			while (index < count);
		}
		return false;
	}

	/// <summary>
	/// First intersection point that IsNear accepts for SCP, using the stored tolerance and
	/// subtractionAmount, or null when none match or the count is zero.
	/// </summary>
	internal unsafe static IntersectionPoint* FindIntersectionPoint(SuperAtom* self, Vector3d SCP, float subtractionAmount)
	{
		int count = *(int*)((byte*)self + 8424);
		int index = 0;
		if (0 < count)
		{
			// The tolerance at 8668 is the same field FindCone passes to ConeNearPoint.
			float* tolerance = (float*)((byte*)self + 8668);
			int* entry = (int*)((byte*)self + 4424);
			do
			{
				IntersectionPoint* point = (IntersectionPoint*)(*entry);
				if (IsNear(point, SCP, *tolerance, subtractionAmount))
				{
					return point;
				}
				index++;
				entry++;
			}
			while (index < count);
		}
		return null;
	}

	/// <summary>
	/// Same search as above, but the match test is IsAt, which takes no tolerance.
	/// </summary>
	internal unsafe static IntersectionPoint* FindIntersectionPoint(SuperAtom* self, Vector3d SCP)
	{
		int count = *(int*)((byte*)self + 8424);
		int index = 0;
		if (0 < count)
		{
			int* entry = (int*)((byte*)self + 4424);
			do
			{
				IntersectionPoint* point = (IntersectionPoint*)(*entry);
				if (IsAt(point, SCP))
				{
					return point;
				}
				index++;
				entry++;
			}
			while (index < count);
		}
		return null;
	}

	/// <summary>
	/// Frees every cone in the list and its node, and reduces the counter at offset 208 by one per
	/// node. It then zeroes the counts at 4388 and 8424. The list head at 8548 is advanced before
	/// each node is processed, so it ends as null.
	/// </summary>
	internal unsafe static void ClearCones(SuperAtom* self)
	{
		SuperAtom.Node* node = (SuperAtom.Node*)(*(int*)((byte*)self + 8548));
		if (node != null)
		{
			do
			{
				*(int*)((byte*)self + 8548) = *(int*)((byte*)node + 4);
				Cone* cone = (Cone*)(*(int*)node);
				if (cone != null)
				{
					// DestroyCone followed by delete matches what DeleteCone does when bit 0 of
					// flags is set.
					DestroyCone(cone);
					delete((void*)cone);
				}
				*(int*)node = 0;
				*(int*)((byte*)self + 208) = *(int*)((byte*)self + 208) - 1;
				delete((void*)node);
				node = (SuperAtom.Node*)(*(int*)((byte*)self + 8548));
			}
			while (node != null);
		}
		*(int*)((byte*)self + 4388) = 0;
		*(int*)((byte*)self + 8424) = 0;
	}

	/// <summary>
	/// Draws every intersection point in this atom's RGB colour. The count is read again on each
	/// pass, so DrawIntersectionPoint is expected not to change it.
	/// </summary>
	internal unsafe static void DrawIntersectionPoints(SuperAtom* self)
	{
		int index = 0;
		if (0 < *(int*)((byte*)self + 8424))
		{
			// The colour floats at 240, 244 and 248 are reapplied before each point is drawn.
			float* blue = (float*)((byte*)self + 248);
			float* green = (float*)((byte*)self + 244);
			float* red = (float*)((byte*)self + 240);
			int* entry = (int*)((byte*)self + 4424);
			do
			{
				glColor3f(*red, *green, *blue);
				DrawIntersectionPoint((IntersectionPoint*)(*entry));
				index++;
				entry++;
			}
			while (index < *(int*)((byte*)self + 8424));
		}
	}

	/// <summary>
	/// Zeroes the static scratch that DrawSphere overwrites for every vertex; no GL calls are made.
	/// </summary>
	internal unsafe static void ResetSphereVertex(SuperAtom* self)
	{
		sphereLowerLatitude = 0f;
		sphereUpperLatitude = 0f;
		sphereLongitude = 0f;
		sphereNormalX = 0f;
		sphereNormalY = 0f;
		sphereNormalZ = 0f;
		sphereVertexX = 0f;
		sphereVertexY = 0f;
		sphereVertexZ = 0f;
	}

	/// <summary>
	/// Builds display lists: seven spheres of radius 6 with detail falling from 18 down to 6, a
	/// radius-1 sphere at detail 66, and then two quadric shapes. The order matters, because FillSphereMesh
	/// fills the shared vertex arrays that DrawSphereMesh draws when it records each list. 4864 is GL_COMPILE.
	/// </summary>
	internal unsafe static void BuildDisplayLists()
	{
		FillSphereMesh(0f, 0f, 0f, 6f, 18);
		sphereList18 = glGenLists(1);
		glNewList(sphereList18, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 6f, 16);
		sphereList16 = glGenLists(1);
		glNewList(sphereList16, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 6f, 14);
		sphereList14 = glGenLists(1);
		glNewList(sphereList14, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 6f, 12);
		sphereList12 = glGenLists(1);
		glNewList(sphereList12, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 6f, 10);
		sphereList10 = glGenLists(1);
		glNewList(sphereList10, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 6f, 8);
		sphereList8 = glGenLists(1);
		glNewList(sphereList8, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 6f, 6);
		sphereList6 = glGenLists(1);
		glNewList(sphereList6, 4864u);
		DrawSphereMesh();
		glEndList();
		FillSphereMesh(0f, 0f, 0f, 1f, 66);
		unitSphereList = glGenLists(1);
		glNewList(unitSphereList, 4864u);
		DrawSphereMesh();
		glEndList();
		// The arrow head is a disk of radius 2.5 closing the base of a cone that narrows from 2.5
		// to 0 over a height of 2.
		quadric = gluNewQuadric();
		arrowHeadList = glGenLists(1);
		glNewList(arrowHeadList, 4864u);
		gluDisk(quadric, 0.0, 2.5, 20, 20);
		gluCylinder(quadric, 2.5, 0.0, 2.0, 20, 20);
		glEndList();
		cylinderList = glGenLists(1);
		glNewList(cylinderList, 4864u);
		// The cylinder has radius 0.8 and height 1, using the same quadric and 20 slices and
		// stacks.
		gluCylinder(quadric, 0.8, 0.8, 1.0, 20, 20);
		glEndList();
	}

	internal unsafe static void DrawSphereMesh()
	{
		// 32885 and 32884 enable the normal and vertex arrays; 5126 is GL_FLOAT, and stride 0
		// means the arrays are tightly packed.
		glEnableClientState(32885u);
		glEnableClientState(32884u);
		glNormalPointer(5126u, 0, (void*)sphereNormals);
		glVertexPointer(3, 5126u, 0, (void*)sphereVertices);
		// Mode 5 is GL_TRIANGLE_STRIP and 5125 is GL_UNSIGNED_INT; while a list is being compiled,
		// the array contents are copied into it, so the arrays can then be refilled for the next
		// size.
		glDrawElements(5u, sphereIndexCount, 5125u, (void*)sphereIndices);
		glDisableClientState(32884u);
		glDisableClientState(32885u);
	}

	internal unsafe static void SetIntegerPosition(SuperAtom* self, int newX, int newY, int newZ)
	{
		*(int*)((byte*)self + 368) = newX;
		*(int*)((byte*)self + 372) = newY;
		*(int*)((byte*)self + 376) = newZ;
	}

	/// <summary>
	/// Adds the three arguments to the float position rather than replacing it.
	/// </summary>
	internal unsafe static void MoveSuperAtom(SuperAtom* self, float newX, float newY, float newZ)
	{
		*(float*)((byte*)self + 252) = newX + *(float*)((byte*)self + 252);
		*(float*)((byte*)self + 256) = *(float*)((byte*)self + 256) + newY;
		*(float*)((byte*)self + 260) = *(float*)((byte*)self + 260) + newZ;
	}

	internal unsafe static void GetIntegerPosition(SuperAtom* self, int* readX, int* readY, int* readZ)
	{
		*readX = *(int*)((byte*)self + 368);
		*readY = *(int*)((byte*)self + 372);
		*readZ = *(int*)((byte*)self + 376);
	}

	internal unsafe static void ckg(SuperAtom* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ckh(SuperAtom* self)
	{
		// True when the byte at offset 309 is nonzero.
		return *(byte*)((byte*)self + 309) != 0;
	}

	/// <summary>
	/// Draws a sphere in immediate mode as one triangle strip per band of latitude, writing every
	/// normal and vertex through the shared static scratch fields.
	/// </summary>
	internal static void DrawSphere(float cx, float cy, float cz, float r, int p)
	{
		int stack = 0;
		// With p bands of longitude, p / 2 stacks of 2π / p each span -π/2 to π/2; p = 18 gives 9
		// stacks of 20 degrees.
		int stackCount = p / 2;
		if (0 < stackCount)
		{
			float segments = (float)p;
			do
			{
				// The constants are 2π and π/2 as floats; the lower latitude is stack * 2π / p -
				// π/2.
				sphereLowerLatitude = (float)((float)stack * 6.2831854820251465 / segments - 1.5707963705062866);
				int nextStack = stack + 1;
				sphereUpperLatitude = (float)((float)nextStack * 6.2831854820251465 / segments - 1.5707963705062866);
				glBegin(5u);
				int slice = 0;
				// Slices run from 0 to p inclusive, so the last column repeats the first at 2π and
				// closes the seam; p = 18 gives 38 vertices per strip.
				if (0 <= p)
				{
					do
					{
						sphereLongitude = (float)((float)slice * 6.2831854820251465 / segments);
						// Each slice emits the lower vertex and then the upper one, so the strip
						// zigzags between the two latitudes.
						float cosLower = (float)System.Math.Cos((double)sphereLowerLatitude);
						sphereNormalX = (float)((double)(float)System.Math.Cos((double)sphereLongitude) * (double)cosLower);
						sphereNormalY = (float)System.Math.Sin((double)sphereLowerLatitude);
						sphereNormalZ = (float)((double)(float)System.Math.Sin((double)sphereLongitude) * (double)cosLower);
						// The vertex is the unit normal scaled by r and moved to the centre (cx,
						// cy, cz).
						sphereVertexX = (float)((double)sphereNormalX * (double)r + cx);
						sphereVertexY = (float)((double)sphereNormalY * (double)r + cy);
						sphereVertexZ = (float)((double)sphereNormalZ * (double)r + cz);
						glNormal3f(sphereNormalX, sphereNormalY, sphereNormalZ);
						glVertex3f(sphereVertexX, sphereVertexY, sphereVertexZ);
						float cosUpper = (float)System.Math.Cos((double)sphereUpperLatitude);
						sphereNormalX = (float)((double)(float)System.Math.Cos((double)sphereLongitude) * (double)cosUpper);
						sphereNormalY = (float)System.Math.Sin((double)sphereUpperLatitude);
						sphereNormalZ = (float)((double)(float)System.Math.Sin((double)sphereLongitude) * (double)cosUpper);
						sphereVertexX = (float)((double)sphereNormalX * (double)r + cx);
						sphereVertexY = (float)((double)sphereNormalY * (double)r + cy);
						sphereVertexZ = (float)((double)sphereNormalZ * (double)r + cz);
						glNormal3f(sphereNormalX, sphereNormalY, sphereNormalZ);
						glVertex3f(sphereVertexX, sphereVertexY, sphereVertexZ);
						slice++;
					}
					while (slice <= p);
				}
				glEnd();
				stack = nextStack;
			}
			while (stack < stackCount);
		}
	}

	/// <summary>
	/// Compares the squared centre distance with the squared sum of radii, in double, so no square
	/// root is needed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SpheresOverlap(SuperAtom* self, Vector3d* toTestPos, float toTestRad)
	{
		double dy = (double)(*(float*)((byte*)self + 256)) - (double)(*(float*)((byte*)toTestPos + 4));
		double dx = (double)(*(float*)((byte*)self + 252)) - (double)(*(float*)toTestPos);
		double dz = (double)(*(float*)((byte*)self + 260)) - (double)(*(float*)((byte*)toTestPos + 8));
		double reach = (double)(*(float*)((byte*)self + 300)) + (double)toTestRad;
		// The test is strict: centres 3 apart with radii 1 and 2 give 9 < 9, which is false, so
		// spheres that only touch do not count.
		return dx * dx + dy * dy + dz * dz < reach * reach;
	}

	/// <summary>
	/// The atom is not read; the test uses only the two given centres and radii.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SpheresOverlap(SuperAtom* self, Vector3d* circlePoint, float newCircleRadius, Vector3d* currentCircleMiddle, float currentCircleRadius)
	{
		double dy = (double)(*(float*)((byte*)circlePoint + 4)) - (double)(*(float*)((byte*)currentCircleMiddle + 4));
		double dx = (double)(*(float*)circlePoint) - (double)(*(float*)currentCircleMiddle);
		double dz = (double)(*(float*)((byte*)circlePoint + 8)) - (double)(*(float*)((byte*)currentCircleMiddle + 8));
		double reach = (double)newCircleRadius + (double)currentCircleRadius;
		return dx * dx + dy * dy + dz * dz < reach * reach;
	}

	/// <summary>
	/// Appends newPosition to the ints at 388 unless it is already present. The write index is the
	/// count read before the scan: with [5, 9] and count 2, adding 7 writes offset 396 and sets the
	/// count to 3, while adding 9 returns at once.
	/// </summary>
	internal unsafe static void AddSuperAtomPosition(SuperAtom* self, int newPosition)
	{
		int index = 0;
		int count = *(int*)((byte*)self + 4388);
		if (0 < count)
		{
			int* position = (int*)((byte*)self + 388);
			do
			{
				if (*position == newPosition)
				{
					return;
				}
				index++;
				position++;
			}
			while (index < *(int*)((byte*)self + 4388));
		}
		*(int*)((byte*)self + 4 * count + 388) = newPosition;
		*(int*)((byte*)self + 4388) = *(int*)((byte*)self + 4388) + 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasSuperAtomPosition(SuperAtom* self, int newPosition)
	{
		// Same linear scan as AddSuperAtomPosition, without appending.
		int index = 0;
		int count = *(int*)((byte*)self + 4388);
		if (0 < count)
		{
			int* position = (int*)((byte*)self + 388);
			do
			{
				if (*position == newPosition)
				{
					return true;
				}
				index++;
				position++;
			}
			while (index < count);
		}
		return false;
	}

	/// <summary>
	/// Same pattern as DeleteCone: DestroyMass always runs, and memory is freed only when bit 0 is
	/// set.
	/// </summary>
	internal unsafe static void* DeleteMass(Mass* self, uint flags)
	{
		DestroyMass(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return self;
	}

	internal unsafe static std.vector_int* InitVector(std.vector_int* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static int* IntVectorAt(std.vector_int* self, uint _Pos)
	{
		// No bounds check; with first at 0x1000, position 3 gives 0x100C, so callers must keep
		// _Pos below IntVectorSize.
		return (int*)((int)(_Pos * 4u) + *(int*)self);
	}

	internal unsafe static void PushBack(std.vector_int* self, int* _Val)
	{
		int end = *(int*)((byte*)self + 4);
		bool inside;
		// Detects when _Val points into this vector's own elements, from first up to but not
		// including last.
		if (!((uint)_Val >= (uint)end) && !((uint)(*(int*)self) > (uint)_Val))
		{
			inside = true;
		}
		else
		{
			inside = false;
		}
		if (inside)
		{
			// Saves the element's index rather than its address: with first 0x1000 and _Val
			// 0x1008, the index is 2.
			int index = (int)_Val - *(int*)self >> 2;
			// When last has reached the end of storage, Reserve is called before the new slot at
			// last is written.
			if (end == *(int*)((byte*)self + 8))
			{
				Reserve(self, 1u);
			}
			// Re-derived from the current base, since Reserve may have reallocated the storage.
			int* source = (int*)(index * 4 + *(int*)self);
			// The new element goes at the old last, which then moves forward by 4 bytes.
			int* slot = (int*)(*(int*)((byte*)self + 4));
			int* slotCopy = slot;
			bool constructed = false;
			try
			{
				if (slot == (int*)null)
				{
					constructed = true;
				}
				else
				{
					*slot = *source;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slotCopy, (void*)slot);
				}
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
		}
		else
		{
			// Same capacity check for a value that lives outside the vector, which can be read
			// directly after Reserve.
			if (end == *(int*)((byte*)self + 8))
			{
				Reserve(self, 1u);
			}
			void* place = (void*)(*(int*)((byte*)self + 4));
			int* slot = (int*)place;
			bool constructed = false;
			try
			{
				if (place == null)
				{
					constructed = true;
				}
				else
				{
					*slot = *_Val;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, place);
				}
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
		}
	}

	internal unsafe static std.vector_float* InitVector(std.vector_float* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.vector_atom_ptr* InitVector(std.vector_atom_ptr* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}
}
