/*
 * Manages growable vectors of 4-byte pointers through their raw three-word headers: the begin
 * address at offset 0, the end of used slots at 4 and the end of capacity at 8. Sizes come from
 * the distance between two header words divided by the element width, growth sizing is capped at
 * 1073741823 elements, and element construction writes one 32-bit word into a slot. Iterators are
 * a single stored address that moves by a fixed byte stride for each element type. The file also
 * has string, stream-precision, GC-handle and GUID helpers, and reads the two loader reason fields
 * to tell whether managed code may run.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using boost;
using j;
using k;
using std;

internal partial class Module1
{
	/// <summary>
	/// Appends the pointer at _Val to the end of vector, growing storage through Reserve when the
	/// end word equals the capacity word. If _Val points into the vector's own used slots, its slot
	/// index is saved before Reserve and turned back into an address afterwards, because growth may
	/// move the storage. For example, with begin 0x1000 and _Val 0x1008 the index is 2; if the
	/// buffer moves to 0x2000, the value is read from 0x2008. The end word then rises by 4 bytes.
	/// </summary>
	internal unsafe static void PushBackVector3dPointer(vector_vector3d_ptr* vector, Vector3d** _Val)
	{
		// The end word is read once here and drives both the alias test and the full-capacity
		// test.
		uint last = *(uint*)((byte*)vector + 4);
		if ((uint)_Val < last && *(uint*)vector <= (uint)_Val)
		{
			// The byte offset is shifted right by 2 to count 4-byte slots, so the position
			// survives a reallocation.
			int index = ((int)_Val - *(int*)vector) >> 2;
			if (last == *(uint*)((byte*)vector + 8))
			{
				Reserve(vector, 1u);
			}
			// Rebuilt from the begin word as it stands after any Reserve, not from the old _Val
			// address.
			Vector3d** source = (Vector3d**)(index * 4 + *(int*)vector);
			// The new element goes into the first unused slot, which the end word addresses.
			Vector3d** target = (Vector3d**)(*(int*)((byte*)vector + 4));
			bool constructed = false;
			try
			{
				// A null slot address is skipped, so nothing is written through it.
				if (target != null)
				{
					*(uint*)target = *(uint*)source;
				}
				constructed = true;
			}
			finally
			{
				// The flag is set only after the copy, so the cleanup runs only if the copy did
				// not finish.
				if (!constructed)
				{
					delete((void*)target, (void*)target);
				}
			}
			*(uint*)((byte*)vector + 4) += 4u;
		}
		else
		{
			// This is the case where _Val is outside the used slots, so it stays valid across a
			// reallocation and can be read directly.
			if (last == *(uint*)((byte*)vector + 8))
			{
				Reserve(vector, 1u);
			}
			void* target = (void*)(*(int*)((byte*)vector + 4));
			bool constructed = false;
			try
			{
				if (target != null)
				{
					*(uint*)target = *(uint*)_Val;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(target, target);
				}
			}
			*(uint*)((byte*)vector + 4) += 4u;
		}
	}

	/// <summary>
	/// Allocates a GC handle that refers to null and stores its value as a 32-bit word in root. The
	/// handle stays allocated until DestroyGcRoot frees it.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static gcroot_Label* CreateGcRoot(gcroot_Label* root)
	{
		// Target is null, so the handle exists before any object is attached to it.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)root = (int)intPtr.ToPointer();
		return root;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the word that CreateGcRoot stored, frees it, and zeroes the word
	/// so the freed handle value does not stay in root.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void DestroyGcRoot(gcroot_Label* root)
	{
		IntPtr handle = new IntPtr(*(int*)root);
		GCHandle gCHandle = (GCHandle)handle;
		gCHandle.Free();
		*(int*)root = 0;
	}

	/// <summary>
	/// An all-zero header is an empty vector with no buffer, and the tidy routines below treat it
	/// that way.
	/// </summary>
	internal unsafe static vector_atom_ptr_ptr* InitVector(vector_atom_ptr_ptr* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)(IntPtr)vector + 4) = 0;
		*(int*)((byte*)(IntPtr)vector + 8) = 0;
		return vector;
	}

	/// <summary>
	/// Frees the buffer when the begin word is non-zero, after orphaning iterators, then zeroes all
	/// three words. The vector can then be reused as empty. The stored pointers are not followed,
	/// so the objects they point to are not released.
	/// </summary>
	internal unsafe static void TidyVector(vector_atom_ptr_ptr* vector)
	{
		if (*(int*)vector != 0)
		{
			OrphanIterators((_Container_base0*)vector);
			delete((void*)(*(int*)vector));
		}
		*(int*)vector = 0;
		*(int*)((byte*)(IntPtr)vector + 4) = 0;
		*(int*)((byte*)(IntPtr)vector + 8) = 0;
	}

	/// <summary>
	/// Elements are 12 bytes apart. For _Pos 3 this returns begin plus 36. The caller must keep
	/// _Pos below the size, because no check is made here.
	/// </summary>
	internal unsafe static Vector3d* GetVector3dAt(vector_vector3d* vector, uint _Pos)
	{
		return (Vector3d*)((int)(_Pos * 12u) + *(int*)vector);
	}

	/// <summary>
	/// The iterator's first word is the element address, so dereference and member access both
	/// return it unchanged.
	/// </summary>
	internal unsafe static vector_eln_backbone_data* Dereference(vector_axis_unchecked_iterator* iterator)
	{
		return (vector_eln_backbone_data*)(int)(*(uint*)iterator);
	}

	internal unsafe static vector_eln_backbone_data* MemberAccess(vector_axis_unchecked_iterator* iterator)
	{
		return (vector_eln_backbone_data*)(int)(*(uint*)iterator);
	}

	/// <summary>
	/// Orders two iterators by comparing their stored addresses as unsigned numbers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(vector_axis_iterator* iterator, vector_axis_iterator* _Right)
	{
		return *(uint*)iterator < *(uint*)_Right;
	}

	internal unsafe static ELNBackboneData* Dereference(vector_eln_backbone_data_iterator* iterator)
	{
		return (ELNBackboneData*)(int)(*(uint*)iterator);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(rj* iterator, rj* _Right)
	{
		return *(uint*)iterator < *(uint*)_Right;
	}

	/// <summary>
	/// Computes C = A·B for row-major matrices, using aCol, bCol and cCol as the row strides of A,
	/// B and C. The inner sum runs over bRow terms, so aCol must be at least bRow and C needs room
	/// for aRow rows of bCol entries. For a 2×3 A and a 3×2 B, C[1][0] = A[1][0]·B[0][0] +
	/// A[1][1]·B[1][0] + A[1][2]·B[2][0].
	/// </summary>
	internal unsafe static void MultiplyMatrices(double* A, double* B, double* C, int aRow, int aCol, int bRow, int bCol, int cRow, int cCol)
	{
		for (int row = 0; row < aRow; row++)
		{
			for (int col = 0; col < bCol; col++)
			{
				// Each output cell is zeroed before it accumulates, so C must not share storage
				// with A or B.
				double* target = C + row * cCol + col;
				*target = 0.0;
				for (int inner = 0; inner < bRow; inner++)
				{
					*target = B[inner * bCol + col] * A[row * aCol + inner] + *target;
				}
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(vector_string_const_iterator* iterator, vector_string_const_iterator* _Right)
	{
		return *(uint*)iterator < *(uint*)_Right;
	}

	internal unsafe static ELNBackboneRenderingModel** Dereference(vector_rendering_model_ptr_iterator* iterator)
	{
		return (ELNBackboneRenderingModel**)(int)(*(uint*)iterator);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorLess(vector_rendering_model_ptr_const_iterator* iterator, vector_rendering_model_ptr_const_iterator* _Right)
	{
		return *(uint*)iterator < *(uint*)_Right;
	}

	/// <summary>
	/// Tests whether _Ptr lies in the half-open range from begin to end. A pointer exactly at end
	/// counts as outside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsInside(vector_rendering_model_ptr* vector, ELNBackboneRenderingModel** _Ptr)
	{
		return (uint)_Ptr < *(uint*)((byte*)vector + 4) && *(uint*)vector <= (uint)_Ptr;
	}

	internal unsafe static void TidyVector(vector_rendering_model_ptr* vector)
	{
		if (*(int*)vector != 0)
		{
			OrphanIterators((_Container_base0*)vector);
			delete((void*)(*(int*)vector));
		}
		*(int*)vector = 0;
		*(int*)((byte*)(IntPtr)vector + 4) = 0;
		*(int*)((byte*)(IntPtr)vector + 8) = 0;
	}

	/// <summary>
	/// Pointer elements have no destructor, so this has nothing to do.
	/// </summary>
	internal unsafe static void DestroyRange(vector_rendering_model_ptr* vector, ELNBackboneRenderingModel** first, ELNBackboneRenderingModel** last)
	{
	}

	/// <summary>
	/// Gives the vector value an empty all-zero header. The allocator argument is not read.
	/// </summary>
	internal unsafe static vector_rendering_model_ptr_val* InitVectorValue(vector_rendering_model_ptr_val* value, allocator_rendering_model_ptr* _Al)
	{
		*(int*)value = 0;
		*(int*)((byte*)(IntPtr)value + 4) = 0;
		*(int*)((byte*)(IntPtr)value + 8) = 0;
		return value;
	}

	internal unsafe static void DestroyVectorValue(vector_rendering_model_ptr_val* value)
	{
	}

	/// <summary>
	/// The allocator holds no state, so initializing it returns the same pointer and stores
	/// nothing.
	/// </summary>
	internal unsafe static allocator_rendering_model_ptr* InitAllocator(allocator_rendering_model_ptr* allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal unsafe static allocator_rendering_model_ptr* CopyAllocator(allocator_rendering_model_ptr* allocator, allocator_rendering_model_ptr* other)
	{
		return allocator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsInside(vector_vector3d_ptr* vector, Vector3d** _Ptr)
	{
		return (uint)_Ptr < *(uint*)((byte*)vector + 4) && *(uint*)vector <= (uint)_Ptr;
	}

	internal unsafe static void TidyVector(vector_vector3d_ptr* vector)
	{
		if (*(int*)vector != 0)
		{
			OrphanIterators((_Container_base0*)vector);
			delete((void*)(*(int*)vector));
		}
		*(int*)vector = 0;
		*(int*)((byte*)(IntPtr)vector + 4) = 0;
		*(int*)((byte*)(IntPtr)vector + 8) = 0;
	}

	internal unsafe static void DestroyRange(vector_vector3d_ptr* vector, Vector3d** first, Vector3d** last)
	{
	}

	internal unsafe static vector_vector3d_ptr_val* InitVectorValue(vector_vector3d_ptr_val* value, allocator_vector3d_ptr* _Al)
	{
		*(int*)value = 0;
		*(int*)((byte*)(IntPtr)value + 4) = 0;
		*(int*)((byte*)(IntPtr)value + 8) = 0;
		return value;
	}

	internal unsafe static void DestroyVectorValue(vector_vector3d_ptr_val* value)
	{
	}

	internal unsafe static allocator_vector3d_ptr* InitAllocator(allocator_vector3d_ptr* allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal unsafe static allocator_vector3d_ptr* CopyAllocator(allocator_vector3d_ptr* allocator, allocator_vector3d_ptr* other)
	{
		return allocator;
	}

	/// <summary>
	/// Does the same as TidyVector for this vector type: frees the buffer if there is one, then
	/// zeroes the header.
	/// </summary>
	internal unsafe static void DestroyVector(vector_atom_ptr_ptr* vector)
	{
		if (*(int*)vector != 0)
		{
			OrphanIterators((_Container_base0*)vector);
			delete((void*)(*(int*)vector));
		}
		*(int*)vector = 0;
		*(int*)((byte*)(IntPtr)vector + 4) = 0;
		*(int*)((byte*)(IntPtr)vector + 8) = 0;
	}

	internal unsafe static vector_atom_ptr_ptr_val* InitVectorValue(vector_atom_ptr_ptr_val* value, allocator_atom_ptr_ptr* _Al)
	{
		*(int*)value = 0;
		*(int*)((byte*)(IntPtr)value + 4) = 0;
		*(int*)((byte*)(IntPtr)value + 8) = 0;
		return value;
	}

	internal unsafe static void DestroyVectorValue(vector_atom_ptr_ptr_val* value)
	{
	}

	internal unsafe static allocator_atom_ptr_ptr* InitAllocator(allocator_atom_ptr_ptr* allocator)
	{
		return allocator;
	}

	[SpecialName]
	internal unsafe static allocator_atom_ptr_ptr* CopyAllocator(allocator_atom_ptr_ptr* allocator, allocator_atom_ptr_ptr* other)
	{
		return allocator;
	}

	/// <summary>
	/// Only the element address is stored. The container pointer is not recorded in the iterator.
	/// </summary>
	internal unsafe static vector_axis_unchecked_iterator* InitIterator(vector_axis_unchecked_iterator* iterator, vector_eln_backbone_data* _Parg, _Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	/// <summary>
	/// Moves to the next element of this vector, whose elements are 16 bytes wide.
	/// </summary>
	internal unsafe static vector_axis_unchecked_iterator* Increment(vector_axis_unchecked_iterator* iterator)
	{
		*(int*)iterator += 16;
		return iterator;
	}

	/// <summary>
	/// Moves the stored address by 120 bytes per step. For _Off 2 it adds 240. A negative _Off
	/// wraps in unsigned arithmetic, which moves the address backward.
	/// </summary>
	internal unsafe static vector_eln_backbone_data_iterator* Advance(vector_eln_backbone_data_iterator* iterator, int _Off)
	{
		*(uint*)iterator += (uint)(120 * _Off);
		return iterator;
	}

	/// <summary>
	/// Adds -120·_Off modulo 2^32. For _Off 1 this is the same as subtracting 120.
	/// </summary>
	internal unsafe static vector_eln_backbone_data_iterator* Retreat(vector_eln_backbone_data_iterator* iterator, int _Off)
	{
		*(uint*)iterator += (uint)(-120 * _Off);
		return iterator;
	}

	internal unsafe static vector_rendering_model_ptr_iterator* InitIterator(vector_rendering_model_ptr_iterator* iterator, ELNBackboneRenderingModel** _Parg, _Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	/// <summary>
	/// Pointer elements are 4 bytes wide, so one step is 4 bytes.
	/// </summary>
	internal unsafe static vector_rendering_model_ptr_iterator* Increment(vector_rendering_model_ptr_iterator* iterator)
	{
		*(int*)iterator += 4;
		return iterator;
	}

	internal unsafe static ELNBackboneRenderingModel** Dereference(vector_rendering_model_ptr_const_iterator* iterator)
	{
		return (ELNBackboneRenderingModel**)(int)(*(uint*)iterator);
	}

	/// <summary>
	/// Performs no check and returns nothing.
	/// </summary>
	internal unsafe static void CheckCompatible(vector_rendering_model_ptr_const_iterator* iterator, vector_rendering_model_ptr_const_iterator* other)
	{
	}

	internal unsafe static dv* Increment(dv* iterator)
	{
		*(int*)iterator += 4;
		return iterator;
	}

	/// <summary>
	/// Capacity in elements is (capacity end − begin) / 4. For begin 0x1000 and capacity end 0x1020
	/// it is 8.
	/// </summary>
	internal unsafe static uint Capacity(vector_rendering_model_ptr* vector)
	{
		return (uint)((int)(*(uint*)((byte*)(IntPtr)vector + 8) - *(uint*)vector) >> 2);
	}

	/// <summary>
	/// Size uses the end word in place of the capacity word. An empty header gives 0.
	/// </summary>
	internal unsafe static uint Size(vector_rendering_model_ptr* vector)
	{
		return (uint)((int)(*(uint*)((byte*)(IntPtr)vector + 4) - *(uint*)vector) >> 2);
	}

	/// <summary>
	/// 1073741823 is 2^30 − 1, so a byte count of that many 4-byte elements still fits in 32 bits.
	/// </summary>
	internal unsafe static uint MaxSize(vector_rendering_model_ptr* vector)
	{
		return 1073741823u;
	}

	internal unsafe static void DestroyElements(vector_rendering_model_ptr* vector, ELNBackboneRenderingModel** _First, ELNBackboneRenderingModel** _Last)
	{
	}

	/// <summary>
	/// Proposes a new capacity of 1.5 times the current one, raised to _Count when that is larger.
	/// Capacity 8 gives 12, and with _Count 20 it gives 20. Capacity 0 gives 0, so _Count decides.
	/// If adding half would pass the maximum, grown becomes 0 and _Count is returned.
	/// </summary>
	internal unsafe static uint GrowTo(vector_rendering_model_ptr* vector, uint _Count)
	{
		uint capacity = (uint)((int)(*(uint*)((byte*)(IntPtr)vector + 8) - *(uint*)vector) >> 2);
		uint half = capacity >> 1;
		uint grown = (1073741823 - half >= capacity) ? (half + capacity) : 0u;
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// The element count is ignored, because the whole block is released through its address.
	/// </summary>
	internal unsafe static void Deallocate(allocator_rendering_model_ptr* allocator, ELNBackboneRenderingModel** _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static uint Capacity(vector_vector3d_ptr* vector)
	{
		return (uint)((int)(*(uint*)((byte*)(IntPtr)vector + 8) - *(uint*)vector) >> 2);
	}

	internal unsafe static uint MaxSize(vector_vector3d_ptr* vector)
	{
		return 1073741823u;
	}

	internal unsafe static void DestroyElements(vector_vector3d_ptr* vector, Vector3d** _First, Vector3d** _Last)
	{
	}

	internal unsafe static uint GrowTo(vector_vector3d_ptr* vector, uint _Count)
	{
		uint capacity = (uint)((int)(*(uint*)((byte*)(IntPtr)vector + 8) - *(uint*)vector) >> 2);
		uint half = capacity >> 1;
		uint grown = (1073741823 - half >= capacity) ? (half + capacity) : 0u;
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal unsafe static void Deallocate(allocator_vector3d_ptr* allocator, Vector3d** _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DestroyElements(vector_atom_ptr_ptr* vector, Atom*** _First, Atom*** _Last)
	{
	}

	internal unsafe static void Deallocate(allocator_atom_ptr_ptr* allocator, Atom*** _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Moves the stored address by 120 bytes per step, like Advance above.
	/// </summary>
	internal unsafe static rj* Advance(rj* iterator, int _Off)
	{
		*(uint*)iterator += (uint)(120 * _Off);
		return iterator;
	}

	internal unsafe static vector_rendering_model_ptr_const_iterator* InitIterator(vector_rendering_model_ptr_const_iterator* iterator, ELNBackboneRenderingModel** _Parg, _Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	internal unsafe static vector_rendering_model_ptr_const_iterator* Increment(vector_rendering_model_ptr_const_iterator* iterator)
	{
		*(int*)iterator += 4;
		return iterator;
	}

	/// <summary>
	/// Delegates to AllocateRenderingModels with the requested element count and a null second
	/// argument.
	/// </summary>
	internal unsafe static ELNBackboneRenderingModel** Allocate(allocator_rendering_model_ptr* allocator, uint _Count)
	{
		return AllocateRenderingModels(_Count, null);
	}

	internal unsafe static uint MaxSize(allocator_rendering_model_ptr* allocator)
	{
		return 1073741823u;
	}

	internal unsafe static Vector3d** Allocate(allocator_vector3d_ptr* allocator, uint _Count)
	{
		return AllocateVector3dPointers(_Count, null);
	}

	internal unsafe static uint MaxSize(allocator_vector3d_ptr* allocator)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Releases the block whose address is in Array[0], then the pointer array itself. The order
	/// matters: Array[0] must be read before Array is freed.
	/// </summary>
	internal unsafe static void FreeArray2D(double** Array)
	{
		DeallocateBytes((void*)(*(int*)Array));
		DeallocateBytes(Array);
	}

	/// <summary>
	/// Returns its argument unchanged. Moving a pointer is the same as copying it.
	/// </summary>
	internal unsafe static ELNBackboneRenderingModel** MoveValue(ELNBackboneRenderingModel** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the 32-bit pointer value from _Src into the slot at _Pdest, skipping a null slot. The
	/// finally block releases the slot only if the copy did not finish.
	/// </summary>
	internal unsafe static void ConstructElement(allocator_rendering_model_ptr* _Alval, ELNBackboneRenderingModel** _Pdest, ELNBackboneRenderingModel** _Src)
	{
		ELNBackboneRenderingModel** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(uint*)_Pdest = *(uint*)_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Pdest);
			}
		}
	}

	/// <summary>
	/// Same as ConstructElement, except that the placement address for cleanup is captured
	/// separately before the copy.
	/// </summary>
	internal unsafe static void ConstructElementCopy(allocator_rendering_model_ptr* _Alval, ELNBackboneRenderingModel** _Pdest, ELNBackboneRenderingModel** _Src)
	{
		void* place = (void*)_Pdest;
		ELNBackboneRenderingModel** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(uint*)_Pdest = *(uint*)_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	/// <summary>
	/// Passes a non-scalar tag to choose the element-wise overload of MoveBackward.
	/// </summary>
	internal unsafe static vector_eln_backbone_data* MoveBackward(vector_eln_backbone_data* _First, vector_eln_backbone_data* _Last, vector_eln_backbone_data* _Dest)
	{
		return MoveBackward(_First, _Last, _Dest, default(_Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// The vector's allocator sits at byte offset 12 inside its header, and that address is passed
	/// to the tagged UninitializedMove.
	/// </summary>
	internal unsafe static vector_eln_backbone_data* UninitializedMove(vector_axis* vector, vector_eln_backbone_data* _First, vector_eln_backbone_data* _Last, vector_eln_backbone_data* _Ptr)
	{
		return UninitializedMove(_First, _Last, _Ptr, (allocator_axis*)((byte*)(IntPtr)vector + 12), default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static Vector3d** MoveValue(Vector3d** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies one Vector3d pointer value into a slot, with the same null skip and failure cleanup
	/// as the rendering-model version.
	/// </summary>
	internal unsafe static void ConstructElement(allocator_vector3d_ptr* _Alval, Vector3d** _Pdest, Vector3d** _Src)
	{
		Vector3d** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(uint*)_Pdest = *(uint*)_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void ConstructElementCopy(allocator_vector3d_ptr* _Alval, Vector3d** _Pdest, Vector3d** _Src)
	{
		void* place = (void*)_Pdest;
		Vector3d** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(uint*)_Pdest = *(uint*)_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	/// <summary>
	/// Copies the pointers in [_First, _Last) to _Ptr with memmove, so overlapping ranges are
	/// handled, and returns the end of the copied destination. With _First 0x100 and _Last 0x10C, 3
	/// elements and 12 bytes are copied and _Ptr+12 is returned.
	/// </summary>
	internal unsafe static ELNBackboneRenderingModel** CopyPointerRange(vector_rendering_model_ptr* vector, ELNBackboneRenderingModel** _First, ELNBackboneRenderingModel** _Last, ELNBackboneRenderingModel** _Ptr)
	{
		// Shifting right then multiplying by 4 rounds the byte span down to whole 4-byte elements.
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (ELNBackboneRenderingModel**)((int)memmove(_Ptr, _First, byteCount) + (int)byteCount);
	}

	internal unsafe static void DestroyRange(ELNBackboneRenderingModel** _First, ELNBackboneRenderingModel** _Last, allocator_rendering_model_ptr* _Al)
	{
	}

	internal unsafe static vector_eln_backbone_data* MoveForward(vector_eln_backbone_data* _First, vector_eln_backbone_data* _Last, vector_eln_backbone_data* _Dest)
	{
		return MoveForward(_First, _Last, _Dest, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static Vector3d** CopyPointerRange(vector_vector3d_ptr* vector, Vector3d** _First, Vector3d** _Last, Vector3d** _Ptr)
	{
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Vector3d**)((int)memmove(_Ptr, _First, byteCount) + (int)byteCount);
	}

	internal unsafe static void DestroyRange(Vector3d** _First, Vector3d** _Last, allocator_vector3d_ptr* _Al)
	{
	}

	internal unsafe static void DestroyRange(Atom*** _First, Atom*** _Last, allocator_atom_ptr_ptr* _Al)
	{
	}

	/// <summary>
	/// Offset 0 and count uint.MaxValue are passed to Insert to ask for the whole of _Right.
	/// </summary>
	internal unsafe static @string* InsertString(@string* str, uint _Off, @string* _Right)
	{
		return Insert(str, _Off, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// The string's capacity is the word at byte offset 20.
	/// </summary>
	internal unsafe static uint StringCapacity(@string* str)
	{
		return (*(uint*)((byte*)(IntPtr)str + 20));
	}

	/// <summary>
	/// Constructs one pointer element in place at _Ptr from _Val. A null _Ptr is skipped, and the
	/// slot is released if the copy does not finish.
	/// </summary>
	internal unsafe static void ConstructAt(allocator_rendering_model_ptr* allocator, ELNBackboneRenderingModel** _Ptr, ELNBackboneRenderingModel** _Val)
	{
		void* place = (void*)_Ptr;
		ELNBackboneRenderingModel** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(uint*)_Ptr = *(uint*)_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void ConstructAt(allocator_vector3d_ptr* allocator, Vector3d** _Ptr, Vector3d** _Val)
	{
		void* place = (void*)_Ptr;
		Vector3d** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(uint*)_Ptr = *(uint*)_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static ELNBackboneRenderingModel** ForwardArgument(ELNBackboneRenderingModel** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Has the same effect as ConstructAt. The value is read through _Val and written into the
	/// slot.
	/// </summary>
	internal unsafe static void ConstructAtMoved(allocator_rendering_model_ptr* allocator, ELNBackboneRenderingModel** _Ptr, ELNBackboneRenderingModel** _Val)
	{
		ELNBackboneRenderingModel** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(uint*)_Ptr = *(uint*)_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Ptr);
			}
		}
	}

	internal unsafe static ELNBackboneRenderingModel** UncheckedArgument(ELNBackboneRenderingModel** _Arg)
	{
		return _Arg;
	}

	internal unsafe static vector_eln_backbone_data* UninitializedMove(vector_eln_backbone_data* _First, vector_eln_backbone_data* _Last, vector_eln_backbone_data* _Dest, allocator_axis* _Al)
	{
		return UninitializedMove(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static Vector3d** ForwardArgument(Vector3d** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructAtMoved(allocator_vector3d_ptr* allocator, Vector3d** _Ptr, Vector3d** _Val)
	{
		Vector3d** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(uint*)_Ptr = *(uint*)_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Ptr);
			}
		}
	}

	internal unsafe static Vector3d** UncheckedArgument(Vector3d** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator argument is not used. The copy is a memmove of whole elements, and the result
	/// is the end of the destination.
	/// </summary>
	internal unsafe static ELNBackboneRenderingModel** CopyPointerRange(ELNBackboneRenderingModel** _First, ELNBackboneRenderingModel** _Last, ELNBackboneRenderingModel** _Dest, allocator_rendering_model_ptr* _Al)
	{
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (ELNBackboneRenderingModel**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// Returns a scalar tag so that callers pick the overloads taking _Scalar_ptr_iterator_tag,
	/// such as the empty DestroyRange below.
	/// </summary>
	internal unsafe static _Scalar_ptr_iterator_tag PointerCategory(ELNBackboneRenderingModel** first, ELNBackboneRenderingModel** last)
	{
		return default(_Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyRange(ELNBackboneRenderingModel** _First, ELNBackboneRenderingModel** _Last, allocator_rendering_model_ptr* _Al, _Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	/// <summary>
	/// Moves each 16-byte element of [_First, _Last) to _Dest by taking over its three header
	/// words. The source words are then zeroed so that destroying the source cannot free the buffer
	/// it gave away. Bytes 12 to 15 of each element are not copied. An element that is already at
	/// its destination is skipped. The return value is the end of the destination.
	/// </summary>
	internal unsafe static vector_eln_backbone_data* MoveForward(vector_eln_backbone_data* _First, vector_eln_backbone_data* _Last, vector_eln_backbone_data* _Dest, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				if (_Dest != _First)
				{
					// The destination's existing buffer is released before its header is
					// overwritten, so that buffer is not lost.
					TidyVector(_Dest);
					SwapIterators((_Container_base0*)_Dest, (_Container_base0*)_First);
					*(int*)_Dest = *(int*)_First;
					*(int*)((byte*)_Dest + 4) = *(int*)((byte*)_First + 4);
					*(int*)((byte*)_Dest + 8) = *(int*)((byte*)_First + 8);
					*(int*)_First = 0;
					*(int*)((byte*)_First + 4) = 0;
					*(int*)((byte*)_First + 8) = 0;
				}
				// Both cursors move by the 16-byte element width in step.
				_Dest = (vector_eln_backbone_data*)((byte*)_Dest + 16);
				_First = (vector_eln_backbone_data*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	internal unsafe static Vector3d** CopyPointerRange(Vector3d** _First, Vector3d** _Last, Vector3d** _Dest, allocator_vector3d_ptr* _Al)
	{
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Vector3d**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// Vector3d pointer ranges also count as scalar, so the tagged overloads for plain pointers are
	/// used.
	/// </summary>
	internal unsafe static _Scalar_ptr_iterator_tag PointerCategory(Vector3d** first, Vector3d** last)
	{
		return default(_Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyRange(Vector3d** _First, Vector3d** _Last, allocator_vector3d_ptr* _Al, _Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static _Scalar_ptr_iterator_tag PointerCategory(Atom*** first, Atom*** last)
	{
		return default(_Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyRange(Atom*** _First, Atom*** _Last, allocator_atom_ptr_ptr* _Al, _Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	/// <summary>
	/// Writes the pointer value into a possibly null placement address and releases the slot if the
	/// write does not finish.
	/// </summary>
	internal unsafe static void ConstructPointer(ELNBackboneRenderingModel** _Ptr, ELNBackboneRenderingModel** _Val)
	{
		void* place = (void*)_Ptr;
		ELNBackboneRenderingModel** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(uint*)_Ptr = *(uint*)_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal unsafe static void ConstructPointer(Vector3d** _Ptr, Vector3d** _Val)
	{
		void* place = (void*)_Ptr;
		Vector3d** target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(uint*)_Ptr = *(uint*)_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	/// <summary>
	/// Takes over _Right's buffer: it tidies vector, swaps iterator ownership, copies the three
	/// header words, then zeroes _Right's header so that only vector owns the buffer. Assigning a
	/// vector to itself does nothing.
	/// </summary>
	internal unsafe static vector_eln_backbone_data* MoveAssign(vector_eln_backbone_data* vector, vector_eln_backbone_data* _Right)
	{
		if (vector != _Right)
		{
			TidyVector(vector);
			SwapIterators((_Container_base0*)vector, (_Container_base0*)_Right);
			*(int*)vector = *(int*)_Right;
			*(int*)((byte*)(IntPtr)vector + 4) = *(int*)((byte*)(IntPtr)_Right + 4);
			*(int*)((byte*)(IntPtr)vector + 8) = *(int*)((byte*)(IntPtr)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)(IntPtr)_Right + 4) = 0;
			*(int*)((byte*)(IntPtr)_Right + 8) = 0;
		}
		return vector;
	}

	/// <summary>
	/// Builds a range over a zero-terminated byte string, stopping before the terminator. For "ab"
	/// the end is arr+2. An empty string gives begin equal to end.
	/// </summary>
	internal unsafe static iterator_range* ConstructLiteralRange(iterator_range* range, av* arr)
	{
		av* end = arr;
		// The first byte is tested before the loop, so an empty string never moves the end past
		// arr.
		if (*(sbyte*)arr != 0)
		{
			do
			{
				end = (av*)((byte*)end + 1);
			}
			while (*(sbyte*)end != 0);
		}
		int length = (int)end - (int)arr;
		*(int*)range = (int)arr;
		*(int*)((byte*)(IntPtr)range + 4) = length + (int)arr;
		return range;
	}

	/// <summary>
	/// The null result carries only its type, which fills the value-type parameter of the
	/// six-argument CopyPointerRange.
	/// </summary>
	internal unsafe static ELNBackboneRenderingModel** ValueTypeOf(ELNBackboneRenderingModel** iterator)
	{
		return null;
	}

	/// <summary>
	/// The allocator, value-type and tag parameters only select this overload. The work is a
	/// memmove of whole 4-byte elements.
	/// </summary>
	internal unsafe static ELNBackboneRenderingModel** CopyPointerRange(ELNBackboneRenderingModel** _First, ELNBackboneRenderingModel** _Last, ELNBackboneRenderingModel** _Dest, allocator_rendering_model_ptr* __unnamed003, ELNBackboneRenderingModel** __unnamed004, _Scalar_ptr_iterator_tag __unnamed005)
	{
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (ELNBackboneRenderingModel**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
	}

	internal unsafe static vector_eln_backbone_data* ForwardArgument(vector_eln_backbone_data* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Vector3d** ValueTypeOf(Vector3d** iterator)
	{
		return null;
	}

	internal unsafe static Vector3d** CopyPointerRange(Vector3d** _First, Vector3d** _Last, Vector3d** _Dest, allocator_vector3d_ptr* __unnamed003, Vector3d** __unnamed004, _Scalar_ptr_iterator_tag __unnamed005)
	{
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Vector3d**)((int)memmove(_Dest, _First, byteCount) + (int)byteCount);
	}

	internal unsafe static ELNBackboneData* MoveBackward(ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Dest)
	{
		return MoveBackward(_First, _Last, _Dest, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static ELNBackboneData* UninitializedMove(vector_eln_backbone_data* vector, ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Ptr)
	{
		return UninitializedMove(_First, _Last, _Ptr, (allocator_eln_backbone_data*)((byte*)(IntPtr)vector + 12), default(_Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// The pointer argument is never read. It only selects the overload, and int sets precision 6.
	/// </summary>
	internal unsafe static void SetStreamPrecision(ios_base* stream, int* __unnamed001)
	{
		SetPrecision(stream, 6L);
	}

	/// <summary>
	/// The float overload sets precision 9.
	/// </summary>
	internal unsafe static void SetStreamPrecision(ios_base* stream, float* __unnamed001)
	{
		SetPrecision(stream, 9L);
	}

	internal unsafe static ELNBackboneData* UninitializedMove(ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Dest, allocator_eln_backbone_data* _Al)
	{
		return UninitializedMove(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// These return the same precisions as SetStreamPrecision for each type.
	/// </summary>
	internal unsafe static long GetStreamPrecision(int* value)
	{
		return 6L;
	}

	internal unsafe static long GetStreamPrecision(float* value)
	{
		return 9L;
	}

	/// <summary>
	/// Calls Append with offset 0 and count uint.MaxValue to take all of _Right.
	/// </summary>
	internal unsafe static @string* CopyAssignString(@string* str, @string* _Right)
	{
		return Append(str, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Puts str in an empty state first: 15 in the capacity word at offset 20, 0 in the length word
	/// at offset 16, and a zero first byte. AssignString then starts from consistent fields.
	/// </summary>
	internal unsafe static @string* ConstructString(@string* str, sbyte* _Ptr, uint _Count)
	{
		*(int*)((byte*)(IntPtr)str + 20) = 15;
		*(int*)((byte*)(IntPtr)str + 16) = 0;
		*(sbyte*)str = 0;
		AssignString(str, _Ptr, _Count);
		return str;
	}

	/// <summary>
	/// Appends the whole of _Right to str.
	/// </summary>
	internal unsafe static @string* AppendString(@string* str, @string* _Right)
	{
		return Append(str, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// uint.MaxValue in __native_dllmain_reason means no loader call is in progress.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// Reason 1 is process attach and reason 0 is process detach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessAttach()
	{
		return __native_dllmain_reason == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessDetach()
	{
		return __native_dllmain_reason == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Managed code may run outside any loader call, or whenever __native_vcclrit_reason holds a
	/// value. Inside a loader call it is refused only during process attach or detach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// Throws, keeping the primary failure and the later nested one as two separate exceptions.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the module uninitializer's handler list.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads a native GUID field by field: a 32-bit value, two 16-bit values at offsets 4 and 6,
	/// and eight bytes at offsets 8 to 15, in the order the Guid constructor takes them.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		Guid result = new Guid((*(uint*)guid), *(ushort*)((byte*)(IntPtr)guid + 4), *(ushort*)((byte*)(IntPtr)guid + 6), *(byte*)((byte*)(IntPtr)guid + 8), *(byte*)((byte*)(IntPtr)guid + 9), *(byte*)((byte*)(IntPtr)guid + 10), *(byte*)((byte*)(IntPtr)guid + 11), *(byte*)((byte*)(IntPtr)guid + 12), *(byte*)((byte*)(IntPtr)guid + 13), *(byte*)((byte*)(IntPtr)guid + 14), *(byte*)((byte*)(IntPtr)guid + 15));
		return result;
	}
}
