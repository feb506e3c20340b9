using System;
using System.Runtime.InteropServices;

/// <summary>
/// The static fields and the functions that the other Module1 pieces call and do not hold: the C++
/// library internals (allocation, string, vector and tree work, locale and stream wrappers) and the
/// program's own helpers. Addresses are kept in 32-bit words, as everywhere in Module1.
/// </summary>
internal partial class Module1
{
	internal unsafe static GLUquadric* quadric;
	internal static uint cylinderList;
	internal static uint arrowHeadList;
	internal static uint sphereList16;
	internal static uint sphereList14;
	internal static uint sphereList12;
	internal static uint sphereList10;
	internal static uint sphereList8;
	internal static uint sphereList6;
	internal static uint unitSphereList;
	internal static uint sphereList18;
	internal static float baseRadius;
	internal static float overlayScale;

	/// <summary>
	/// The sphere mesh that FillSphereMesh fills and DrawSphereMesh draws: the index count, the indices, and the vertex
	/// and normal arrays of three floats a vertex.
	/// </summary>
	internal static int sphereIndexCount;
	internal unsafe static uint* sphereIndices;
	internal unsafe static float* sphereVertices;
	internal unsafe static float* sphereNormals;

	internal static float sphereVertexZ;
	internal static float sphereVertexY;
	internal static float sphereVertexX;
	internal static float sphereNormalZ;
	internal static float sphereNormalY;
	internal static float sphereNormalX;
	internal static float sphereLongitude;
	internal static float sphereUpperLatitude;
	internal static float sphereLowerLatitude;
	internal static double pythagorasRatio;
	internal static float IOD;
	internal static int ScreenWidth;
	internal static int ScreenHeight;
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	/// <summary>
	/// Fills the shared mesh with a sphere of radius r at (cx,cy,cz), walked as DrawSphere walks it: p/2
	/// latitude strips of p+1 slices, each slice giving a lower and an upper vertex. The strips
	/// follow each other in one triangle strip; the last vertex of a strip and the first of the
	/// next lie on the same point, so the joining triangles have no area.
	/// </summary>
	internal unsafe static void FillSphereMesh(float cx, float cy, float cz, float r, int p)
	{
		int stackCount = p / 2;
		int count = (stackCount > 0 && p >= 0) ? stackCount * (p + 1) * 2 : 0;
		delete(sphereIndices);
		delete(sphereVertices);
		delete(sphereNormals);
		sphereIndices = (uint*)@new((uint)(count * 4));
		sphereVertices = (float*)@new((uint)(count * 12));
		sphereNormals = (float*)@new((uint)(count * 12));
		sphereIndexCount = count;
		int index = 0;
		for (int stack = 0; stack < stackCount; stack++)
		{
			for (int slice = 0; slice <= p; slice++)
			{
				for (int side = 0; side < 2; side++)
				{
					double latitude = (stack + side) * 6.2831854820251465 / p - 1.5707963705062866;
					double longitude = slice * 6.2831854820251465 / p;
					float* normal = sphereNormals + index * 3;
					normal[0] = (float)(Math.Cos(longitude) * Math.Cos(latitude));
					normal[1] = (float)Math.Sin(latitude);
					normal[2] = (float)(Math.Sin(longitude) * Math.Cos(latitude));
					float* vertex = sphereVertices + index * 3;
					vertex[0] = normal[0] * r + cx;
					vertex[1] = normal[1] * r + cy;
					vertex[2] = normal[2] * r + cz;
					sphereIndices[index] = (uint)index;
					index++;
				}
			}
		}
	}

	/// <summary>
	/// The C++ allocator's _Allocate: room for count elements of the given size, or an exception
	/// when the byte count passes 32 bits.
	/// </summary>
	internal unsafe static void* AllocateElements(uint count, uint size)
	{
		if (count != 0u && uint.MaxValue / size < count)
		{
			throw new OutOfMemoryException();
		}
		return @new(count * size);
	}

	internal unsafe static SpringDirect** AllocateSpringDirects(uint _Count, int __unnamed001)
	{
		return (SpringDirect**)AllocateElements(_Count, 4u);
	}

	internal unsafe static int* AllocateInts(uint _Count, int __unnamed001)
	{
		return (int*)AllocateElements(_Count, 4u);
	}

	internal unsafe static double* AllocateDoubles(uint _Count, int __unnamed001)
	{
		return (double*)AllocateElements(_Count, 8u);
	}

	internal unsafe static BackboneData* AllocateBackboneData(uint _Count, BackboneData* __unnamed001)
	{
		return (BackboneData*)AllocateElements(_Count, 44u);
	}

	internal unsafe static std.map_string_vector3d_node._Node* AllocateNameVectorNodes(uint _Count, int __unnamed001)
	{
		return (std.map_string_vector3d_node._Node*)AllocateElements(_Count, 56u);
	}

	internal unsafe static std.map_string_floats_node._Node* AllocateNameFloatsNodes(uint _Count, int __unnamed001)
	{
		return (std.map_string_floats_node._Node*)AllocateElements(_Count, 60u);
	}

	internal unsafe static std.map_string_int_node._Node* AllocateNameIntNodes(uint _Count, int __unnamed001)
	{
		return (std.map_string_int_node._Node*)AllocateElements(_Count, 48u);
	}

	internal unsafe static char* AllocateWideChars(uint _Count, int __unnamed001)
	{
		return (char*)AllocateElements(_Count, 2u);
	}

	internal unsafe static float* AllocateFloats(uint _Count, int __unnamed001)
	{
		return (float*)AllocateElements(_Count, 4u);
	}

	internal unsafe static std.map_int_node._Node* AllocateIntNodes(uint _Count, int __unnamed001)
	{
		return (std.map_int_node._Node*)AllocateElements(_Count, 32u);
	}

	internal unsafe static ELNBackboneRenderingModel** AllocateRenderingModels(uint _Count, ELNBackboneRenderingModel** __unnamed001)
	{
		return (ELNBackboneRenderingModel**)AllocateElements(_Count, 4u);
	}

	internal unsafe static Vector3d** AllocateVector3dPointers(uint _Count, Vector3d** __unnamed001)
	{
		return (Vector3d**)AllocateElements(_Count, 4u);
	}

	internal unsafe static void* AllocateBytes(uint _Count)
	{
		return @new(_Count);
	}

	internal unsafe static void DeallocateBytes(void* _Ptr)
	{
		delete(_Ptr);
	}

	internal unsafe static void DeallocateBytes(uint _Ptr)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// _Container_base0 keeps no iterator list, so orphaning and swapping its iterators do
	/// nothing.
	/// </summary>
	internal unsafe static void OrphanIterators(std._Container_base0* self)
	{
	}

	internal unsafe static void SwapIterators(std._Container_base0* self, std._Container_base0* _Right)
	{
	}

	/// <summary>
	/// Where the characters of a string are: inline below capacity 16, else at the stored address.
	/// </summary>
	internal unsafe static sbyte* StringText(std.@string* self)
	{
		return (16u <= self->_Myres) ? self->_Bx._Ptr : (sbyte*)self;
	}

	/// <summary>
	/// Sets the length and writes the terminator after it.
	/// </summary>
	internal unsafe static void StringSetLength(std.@string* self, uint _Newsize)
	{
		self->_Mysize = _Newsize;
		StringText(self)[_Newsize] = 0;
	}

	/// <summary>
	/// Makes room for _Newsize characters, keeping the first _Oldlen: the new capacity is the size
	/// rounded up to 16n - 1, or one and a half times the old one when that is larger.
	/// </summary>
	internal unsafe static void StringCopy(std.@string* self, uint _Newsize, uint _Oldlen)
	{
		uint newres = _Newsize | 15u;
		if (StringMaxSize(self) < newres)
		{
			newres = _Newsize;
		}
		else if (self->_Myres / 2u > newres / 3u && self->_Myres <= StringMaxSize(self) - self->_Myres / 2u)
		{
			newres = self->_Myres + self->_Myres / 2u;
		}
		sbyte* text = (sbyte*)@new(newres + 1u);
		if (0u < _Oldlen)
		{
			memmove(text, StringText(self), _Oldlen);
		}
		TidyString(self);
		self->_Bx._Ptr = text;
		self->_Myres = newres;
		StringSetLength(self, _Oldlen);
	}

	/// <summary>
	/// Ensures room for _Newsize characters (the old text is not kept) and tells whether there is
	/// anything to write.
	/// </summary>
	internal unsafe static bool StringGrow(std.@string* self, uint _Newsize)
	{
		if (StringMaxSize(self) < _Newsize)
		{
			throw new ArgumentOutOfRangeException("_Newsize", "string too long");
		}
		if (self->_Myres < _Newsize)
		{
			StringCopy(self, _Newsize, self->_Mysize);
		}
		else if (_Newsize == 0u)
		{
			StringSetLength(self, 0u);
		}
		return 0u < _Newsize;
	}

	/// <summary>
	/// Assigns _Count characters from _Ptr, which may lie inside the string itself.
	/// </summary>
	internal unsafe static std.@string* AssignString(std.@string* self, sbyte* _Ptr, uint _Count)
	{
		if (IsInside(self, _Ptr))
		{
			return AssignString(self, self, (uint)(_Ptr - StringText(self)), _Count);
		}
		if (StringGrow(self, _Count))
		{
			memmove(StringText(self), _Ptr, _Count);
			StringSetLength(self, _Count);
		}
		return self;
	}

	/// <summary>
	/// Assigns up to _Count characters of _Right from _Roff on; uint.MaxValue takes the rest.
	/// </summary>
	internal unsafe static std.@string* AssignString(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		if (_Right->_Mysize < _Roff)
		{
			throw new ArgumentOutOfRangeException("_Roff", "invalid string position");
		}
		uint count = Math.Min(_Count, _Right->_Mysize - _Roff);
		if (self == _Right)
		{
			memmove(StringText(self), StringText(self) + _Roff, count);
			StringSetLength(self, count);
		}
		else if (StringGrow(self, count))
		{
			memmove(StringText(self), StringText(_Right) + _Roff, count);
			StringSetLength(self, count);
		}
		return self;
	}

	internal unsafe static std.@string* AssignString(std.@string* self, uint _Count, sbyte _Ch)
	{
		if (StringGrow(self, _Count))
		{
			for (uint index = 0u; index < _Count; index++)
			{
				StringText(self)[index] = _Ch;
			}
			StringSetLength(self, _Count);
		}
		return self;
	}

	internal unsafe static std.@string* AssignString(std.@string* self, std.string_iterator _First, std.string_iterator _Last)
	{
		return AssignString(self, _First._Ptr, (uint)(_Last._Ptr - _First._Ptr));
	}

	/// <summary>
	/// Appends _Count copies of _Ch.
	/// </summary>
	internal unsafe static std.@string* Append(std.@string* self, uint _Count, sbyte _Ch)
	{
		uint oldSize = self->_Mysize;
		if (StringMaxSize(self) - oldSize < _Count)
		{
			throw new ArgumentOutOfRangeException("_Count", "string too long");
		}
		if (self->_Myres < oldSize + _Count)
		{
			StringCopy(self, oldSize + _Count, oldSize);
		}
		for (uint index = 0u; index < _Count; index++)
		{
			StringText(self)[oldSize + index] = _Ch;
		}
		StringSetLength(self, oldSize + _Count);
		return self;
	}

	/// <summary>
	/// Appends up to _Count characters of _Right from _Roff on.
	/// </summary>
	internal unsafe static std.@string* Append(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		return Insert(self, self->_Mysize, _Right, _Roff, _Count);
	}

	/// <summary>
	/// Inserts up to _Count characters of _Right from _Roff on at _Off; _Right may be the string
	/// itself.
	/// </summary>
	internal unsafe static std.@string* Insert(std.@string* self, uint _Off, std.@string* _Right, uint _Roff, uint _Count)
	{
		if (self->_Mysize < _Off || _Right->_Mysize < _Roff)
		{
			throw new ArgumentOutOfRangeException("_Off", "invalid string position");
		}
		uint count = Math.Min(_Count, _Right->_Mysize - _Roff);
		uint oldSize = self->_Mysize;
		if (StringMaxSize(self) - oldSize < count)
		{
			throw new ArgumentOutOfRangeException("_Count", "string too long");
		}
		if (count == 0u)
		{
			return self;
		}
		sbyte* copy = (sbyte*)@new(count);
		memmove(copy, StringText(_Right) + _Roff, count);
		if (self->_Myres < oldSize + count)
		{
			StringCopy(self, oldSize + count, oldSize);
		}
		sbyte* text = StringText(self);
		memmove(text + _Off + count, text + _Off, oldSize - _Off);
		memmove(text + _Off, copy, count);
		delete(copy);
		StringSetLength(self, oldSize + count);
		return self;
	}

	/// <summary>
	/// Compares _N0 characters of the string from _Off with _Count characters at _Ptr: a negative,
	/// zero or positive result, the shorter text first when one is the start of the other.
	/// </summary>
	internal unsafe static int Compare(std.@string* self, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		if (self->_Mysize < _Off)
		{
			throw new ArgumentOutOfRangeException("_Off", "invalid string position");
		}
		uint length = Math.Min(_N0, self->_Mysize - _Off);
		int answer = CompareBytes(StringText(self) + _Off, _Ptr, Math.Min(length, _Count));
		if (answer != 0)
		{
			return answer;
		}
		return (length < _Count) ? -1 : ((length == _Count) ? 0 : 1);
	}

	/// <summary>
	/// First position at or after _Off where the _Count characters at _Ptr stand, or uint.MaxValue.
	/// </summary>
	internal unsafe static uint Find(std.@string* self, sbyte* _Ptr, uint _Off, uint _Count)
	{
		uint size = self->_Mysize;
		if (_Count == 0u)
		{
			return (_Off <= size) ? _Off : uint.MaxValue;
		}
		if (_Off < size && _Count <= size - _Off)
		{
			sbyte* text = StringText(self);
			for (uint position = _Off; position <= size - _Count; position++)
			{
				if (CompareBytes(text + position, _Ptr, _Count) == 0)
				{
					return position;
				}
			}
		}
		return uint.MaxValue;
	}

	/// <summary>
	/// Last position at or before _Off where the _Count characters at _Ptr stand, or uint.MaxValue.
	/// </summary>
	internal unsafe static uint ReverseFind(std.@string* self, sbyte* _Ptr, uint _Off, uint _Count)
	{
		uint size = self->_Mysize;
		if (_Count == 0u)
		{
			return (_Off < size) ? _Off : size;
		}
		if (_Count <= size)
		{
			sbyte* text = StringText(self);
			for (long position = Math.Min(_Off, size - _Count); position >= 0; position--)
			{
				if (CompareBytes(text + position, _Ptr, _Count) == 0)
				{
					return (uint)position;
				}
			}
		}
		return uint.MaxValue;
	}

	/// <summary>
	/// Wide string assignment: up to _Count two-byte characters of _Right from _Roff on, inline up
	/// to 7 characters as ConstructWideString and DestroyWideString keep them.
	/// </summary>
	internal unsafe static std.wstring* AssignWideString(std.wstring* self, std.wstring* _Right, uint _Roff, uint _Count)
	{
		uint rightSize = WideStringSize(_Right);
		if (rightSize < _Roff)
		{
			throw new ArgumentOutOfRangeException("_Roff", "invalid string position");
		}
		uint count = Math.Min(_Count, rightSize - _Roff);
		char* source = (8u <= *(uint*)((byte*)_Right + 20)) ? (char*)(*(int*)_Right) : (char*)_Right;
		char* copy = AllocateWideChars(count + 1u, 0);
		memmove(copy, source + _Roff, count * 2u);
		DestroyWideString(self);
		if (7u < count)
		{
			*(int*)self = (int)AllocateWideChars(count + 1u, 0);
			*(int*)((byte*)self + 20) = (int)count;
		}
		StringSetLength(self, count);
		memmove((8u <= *(uint*)((byte*)self + 20)) ? (char*)(*(int*)self) : (char*)self, copy, count * 2u);
		delete(copy);
		return self;
	}

	/// <summary>
	/// Grows a vector (first, last and end words) so that _Count more elements fit: to one and a
	/// half times its capacity, or to what is needed when that is more, as _Reserve does. Elements
	/// move with memmove, or are built anew by construct and ended by destroy when those are given.
	/// </summary>
	internal unsafe static void GrowVector<T>(int* vector, uint _Count, delegate*<T*, T*, void> construct, delegate*<T*, void> destroy) where T : unmanaged
	{
		uint elementSize = (uint)sizeof(T);
		uint size = (uint)(vector[1] - vector[0]) / elementSize;
		uint capacity = (uint)(vector[2] - vector[0]) / elementSize;
		uint maxSize = uint.MaxValue / elementSize;
		if (maxSize - _Count < size)
		{
			throw new ArgumentOutOfRangeException("_Count", "vector<T> too long");
		}
		if (size + _Count <= capacity)
		{
			return;
		}
		uint grown = (maxSize - capacity / 2u < capacity) ? 0u : (capacity + capacity / 2u);
		if (grown < size + _Count)
		{
			grown = size + _Count;
		}
		T* storage = (T*)AllocateElements(grown, elementSize);
		T* first = (T*)vector[0];
		if (construct == null)
		{
			memmove(storage, first, size * elementSize);
		}
		else
		{
			for (uint index = 0u; index < size; index++)
			{
				construct(storage + index, first + index);
				destroy(first + index);
			}
		}
		delete(first);
		vector[0] = (int)storage;
		vector[1] = (int)(storage + size);
		vector[2] = (int)(storage + grown);
	}

	/// <summary>
	/// Builds vector into a copy of _Right with storage for exactly its elements, copied by
	/// construct, or with memmove when construct is null.
	/// </summary>
	internal unsafe static void CopyVector<T>(int* vector, int* _Right, delegate*<T*, T*, void> construct) where T : unmanaged
	{
		vector[0] = 0;
		vector[1] = 0;
		vector[2] = 0;
		uint count = (uint)(_Right[1] - _Right[0]) / (uint)sizeof(T);
		if (count != 0u)
		{
			T* storage = (T*)AllocateElements(count, (uint)sizeof(T));
			vector[0] = (int)storage;
			vector[1] = (int)CopyRange((T*)_Right[0], (T*)_Right[1], storage, construct);
			vector[2] = vector[1];
		}
	}

	/// <summary>
	/// Copies [_First, _Last) into the storage at _Dest, building each element with construct when
	/// it is given, and returns the end of the copy.
	/// </summary>
	internal unsafe static T* CopyRange<T>(T* _First, T* _Last, T* _Dest, delegate*<T*, T*, void> construct) where T : unmanaged
	{
		if (construct == null)
		{
			uint byteCount = (uint)((byte*)_Last - (byte*)_First);
			return (T*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
		}
		for (; _First != _Last; _First++, _Dest++)
		{
			construct(_Dest, _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Takes storage for exactly _Capacity elements in an empty vector, as _Buy does; false when
	/// none is asked for.
	/// </summary>
	internal unsafe static bool BuyVector(int* vector, uint _Capacity, uint _Size)
	{
		vector[0] = 0;
		vector[1] = 0;
		vector[2] = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		vector[0] = (int)AllocateElements(_Capacity, _Size);
		vector[1] = vector[0];
		vector[2] = vector[0] + (int)(_Capacity * _Size);
		return true;
	}

	internal unsafe static void Reserve(std.vector_int* self, uint _Count)
	{
		GrowVector<int>((int*)self, _Count, null, null);
	}

	internal unsafe static void Reserve(std.vector_double* self, uint _Count)
	{
		GrowVector<double>((int*)self, _Count, null, null);
	}

	internal unsafe static void Reserve(std.vector_float* self, uint _Count)
	{
		GrowVector<float>((int*)self, _Count, null, null);
	}

	internal unsafe static void Reserve(vector_vector3d_ptr* self, uint _Count)
	{
		GrowVector<int>((int*)self, _Count, null, null);
	}

	internal unsafe static void Reserve(std.vector_backbone_data* self, uint _Count)
	{
		GrowVector<BackboneData>((int*)self, _Count, &CopyBackboneData, &DestroyBackbone);
	}

	internal unsafe static void Reserve(std.vector_vector_double* self, uint _Count)
	{
		GrowVector<std.vector_double>((int*)self, _Count, &Construct, &Destroy);
	}

	internal unsafe static void Reserve(std.vector_eln_backbone_data* self, uint _Count)
	{
		GrowVector<ELNBackboneData>((int*)self, _Count, &Construct, &Destroy);
	}

	internal unsafe static void Reserve(std.vector_axis* self, uint _Count)
	{
		GrowVector<std.vector_eln_backbone_data>((int*)self, _Count, &Construct, &TidyVector);
	}

	internal unsafe static void Reserve(std.vector_string* self, uint _Count)
	{
		GrowVector<std.@string>((int*)self, _Count, &Construct, &Destroy);
	}

	internal unsafe static void Reserve(std.vector_coord_data* self, uint _Count)
	{
		GrowVector<FileHandle.CoordData>((int*)self, _Count, &Construct, &Destroy);
	}

	internal unsafe static std.vector_int* InitVector(std.vector_int* self, std.vector_int* _Right)
	{
		CopyVector<int>((int*)self, (int*)_Right, null);
		return self;
	}

	internal unsafe static std.vector_double* InitVector(std.vector_double* self, std.vector_double* _Right)
	{
		CopyVector<double>((int*)self, (int*)_Right, null);
		return self;
	}

	internal unsafe static std.vector_eln_backbone_data* InitVector(std.vector_eln_backbone_data* self, std.vector_eln_backbone_data* _Right)
	{
		CopyVector<ELNBackboneData>((int*)self, (int*)_Right, &Construct);
		return self;
	}

	/// <summary>
	/// Vector assignment: the old elements end and the vector becomes a copy of _Right.
	/// </summary>
	internal unsafe static void AssignVector(std.vector_backbone_data* self, std.vector_backbone_data* _Right)
	{
		if (self != _Right)
		{
			TidyBackboneVector(self);
			CopyVector<BackboneData>((int*)self, (int*)_Right, &CopyBackboneData);
		}
	}

	internal unsafe static void Clear(std.vector_float* self)
	{
		*(int*)((byte*)self + 4) = *(int*)self;
	}

	internal unsafe static void Clear(std.vector_distance_info* self)
	{
		*(int*)((byte*)self + 4) = *(int*)self;
	}

	internal unsafe static void Clear(std.vector_vector3d* self)
	{
		*(int*)((byte*)self + 4) = *(int*)self;
	}

	internal unsafe static void Clear(std.vector_atom_ptr* self)
	{
		*(int*)((byte*)self + 4) = *(int*)self;
	}

	internal unsafe static bool Buy(std.vector_float* self, uint _Capacity)
	{
		return BuyVector((int*)self, _Capacity, 4u);
	}

	internal unsafe static bool Buy(std.vector_atom_ptr* self, uint _Capacity)
	{
		return BuyVector((int*)self, _Capacity, 4u);
	}

	internal unsafe static bool Buy(std.vector_distance_info* self, uint _Capacity)
	{
		return BuyVector((int*)self, _Capacity, 8u);
	}

	internal unsafe static bool Buy(std.vector_vector3d* self, uint _Capacity)
	{
		return BuyVector((int*)self, _Capacity, 12u);
	}

	internal unsafe static int* UninitializedCopy(std.vector_int_iterator _First, std.vector_int_iterator _Last, int* _Dest, std.allocator_int* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<int>((int*)*(int*)&_First, (int*)*(int*)&_Last, _Dest, null);
	}

	internal unsafe static SpringDirect** UninitializedCopy(std.vector_spring_direct_ptr_iterator _First, std.vector_spring_direct_ptr_iterator _Last, SpringDirect** _Dest, std.allocator_spring_direct_ptr* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return (SpringDirect**)CopyRange<int>((int*)*(int*)&_First, (int*)*(int*)&_Last, (int*)_Dest, null);
	}

	internal unsafe static float* UninitializedCopy(std.vector_float_iterator _First, std.vector_float_iterator _Last, float* _Dest, std.allocator_float* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<float>(_First._Ptr, _Last._Ptr, _Dest, null);
	}

	internal unsafe static DistanceInfo* UninitializedCopy(DistanceInfo* _First, DistanceInfo* _Last, DistanceInfo* _Dest, std.allocator_distance_info* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<DistanceInfo>(_First, _Last, _Dest, null);
	}

	internal unsafe static DistanceInfo* CopyRange(DistanceInfo* _First, DistanceInfo* _Last, DistanceInfo* _Dest)
	{
		return CopyRange<DistanceInfo>(_First, _Last, _Dest, null);
	}

	internal unsafe static std.vector_double* UninitializedMove(std.vector_double* _First, std.vector_double* _Last, std.vector_double* _Dest, std.allocator_vector_double* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<std.vector_double>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static std.vector_eln_backbone_data* UninitializedCopy(std.vector_axis_iterator _First, std.vector_axis_iterator _Last, std.vector_eln_backbone_data* _Dest, std.allocator_axis* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<std.vector_eln_backbone_data>((std.vector_eln_backbone_data*)*(int*)&_First, (std.vector_eln_backbone_data*)*(int*)&_Last, _Dest, &Construct);
	}

	internal unsafe static std.@string* UninitializedCopy(std.vector_string_const_iterator _First, std.vector_string_const_iterator _Last, std.@string* _Dest, std.allocator_string* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<std.@string>((std.@string*)*(int*)&_First, (std.@string*)*(int*)&_Last, _Dest, &Construct);
	}

	internal unsafe static std.@string* UninitializedCopy(std.@string* _First, std.@string* _Last, std.@string* _Dest, std.allocator_string* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<std.@string>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static Vector3d* UninitializedCopy(std.vector_vector3d_const_iterator _First, std.vector_vector3d_const_iterator _Last, Vector3d* _Dest, std.allocator_vector3d* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<Vector3d>((Vector3d*)*(int*)&_First, (Vector3d*)*(int*)&_Last, _Dest, null);
	}

	internal unsafe static Vector3d* UninitializedCopy(Vector3d* _First, Vector3d* _Last, Vector3d* _Dest, std.allocator_vector3d* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<Vector3d>(_First, _Last, _Dest, null);
	}

	internal unsafe static ELNBackboneData* UninitializedMove(ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Dest, std.allocator_eln_backbone_data* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<ELNBackboneData>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static std.vector_eln_backbone_data* UninitializedMove(std.vector_eln_backbone_data* _First, std.vector_eln_backbone_data* _Last, std.vector_eln_backbone_data* _Dest, std.allocator_axis* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<std.vector_eln_backbone_data>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static std.@string* UninitializedMove(std.@string* _First, std.@string* _Last, std.@string* _Dest, std.allocator_string* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<std.@string>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static Vector3d* UninitializedMove(Vector3d* _First, Vector3d* _Last, Vector3d* _Dest, std.allocator_vector3d* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<Vector3d>(_First, _Last, _Dest, null);
	}

	internal unsafe static FileHandle.CoordData* UninitializedMove(FileHandle.CoordData* _First, FileHandle.CoordData* _Last, FileHandle.CoordData* _Dest, std.allocator_coord_data* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<FileHandle.CoordData>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static boost.ru* UninitializedMove(boost.ru* _First, boost.ru* _Last, boost.ru* _Dest, std.ry* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<boost.ru>(_First, _Last, _Dest, null);
	}

	internal unsafe static BackboneData* UninitializedMove(BackboneData* _First, BackboneData* _Last, BackboneData* _Dest, std.allocator_backbone_data* _Al, BackboneData* __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		return CopyRange<BackboneData>(_First, _Last, _Dest, &CopyBackboneData);
	}

	internal unsafe static std.vector_eln_backbone_data* UninitializedMove(std.vector_eln_backbone_data* _First, std.vector_eln_backbone_data* _Last, std.vector_eln_backbone_data* _Dest, std.allocator_axis* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<std.vector_eln_backbone_data>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static ELNBackboneData* UninitializedMove(ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Dest, std.allocator_eln_backbone_data* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		return CopyRange<ELNBackboneData>(_First, _Last, _Dest, &Construct);
	}

	internal unsafe static Vector3d* CopyRange(Vector3d* _First, Vector3d* _Last, Vector3d* _Dest)
	{
		return CopyRange<Vector3d>(_First, _Last, _Dest, null);
	}

	internal unsafe static float* UninitializedCopy(std.vector_float* self, float* _First, float* _Last, float* _Ptr)
	{
		return CopyRange<float>(_First, _Last, _Ptr, null);
	}

	internal unsafe static float* CopyRange(float* _First, float* _Last, float* _Dest)
	{
		return CopyRange(_First, _Last, _Dest, default(std._Scalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Moves [_First, _Last) backward so that it ends at _Dest, each element assigned by
	/// MoveAssign, and returns the new start.
	/// </summary>
	internal unsafe static std.vector_eln_backbone_data* MoveBackward(std.vector_eln_backbone_data* _First, std.vector_eln_backbone_data* _Last, std.vector_eln_backbone_data* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		while (_First != _Last)
		{
			MoveAssign(--_Dest, --_Last);
		}
		return _Dest;
	}

	internal unsafe static ELNBackboneData* MoveBackward(ELNBackboneData* _First, ELNBackboneData* _Last, ELNBackboneData* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		uint byteCount = (uint)((byte*)_Last - (byte*)_First);
		return (ELNBackboneData*)memmove((byte*)_Dest - byteCount, _First, byteCount);
	}

	internal unsafe static void ConstructRange(std.vector_float* self, float* _First, float* _Last, std.input_iterator_tag __unnamed003)
	{
		InsertRange(self, *(std.vector_float_iterator*)((byte*)self + 4), _First, _Last, default(std.forward_iterator_tag));
	}

	/// <summary>
	/// Inserts the floats [_First, _Last) before _Where, growing the storage when they do not fit.
	/// </summary>
	internal unsafe static void InsertRange(std.vector_float* self, std.vector_float_iterator _Where, float* _First, float* _Last, std.forward_iterator_tag __unnamed004)
	{
		uint count = (uint)(_Last - _First);
		uint offset = (uint)(_Where._Ptr - self->_Myfirst);
		float* copy = AllocateFloats(count, 0);
		memmove(copy, _First, count * 4u);
		Reserve(self, count);
		float* where = self->_Myfirst + offset;
		memmove(where + count, where, (uint)(self->_Mylast - where) * 4u);
		memmove(where, copy, count * 4u);
		self->_Mylast = self->_Mylast + count;
		delete(copy);
	}

	internal unsafe static void DestroyElements(std.vector_vector_double* self, std.vector_double* _First, std.vector_double* _Last)
	{
		for (; _First != _Last; _First++)
		{
			TidyVector(_First);
		}
	}

	internal unsafe static void DestroyRange(Axis* _First, Axis* _Last, std.allocator_axis* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		for (std.vector_eln_backbone_data* element = (std.vector_eln_backbone_data*)_First; element != (std.vector_eln_backbone_data*)_Last; element++)
		{
			TidyVector(element);
		}
	}

	internal unsafe static void DestroyRange(Bond* _First, Bond* _Last, std.allocator_coord_data* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		for (FileHandle.CoordData* element = (FileHandle.CoordData*)_First; element != (FileHandle.CoordData*)_Last; element++)
		{
			Destroy(element);
		}
	}

	internal unsafe static void TidyVector(std.vector_string* self)
	{
		if (*(int*)self != 0)
		{
			for (std.@string* element = (std.@string*)*(int*)self; element != (std.@string*)*(int*)((byte*)self + 4); element++)
			{
				Destroy(element);
			}
			delete((void*)*(int*)self);
		}
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void TidyVector(std.hb* self)
	{
		delete((void*)*(int*)self);
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// Copies a BackboneData in place: its Vector3d, its name string at 12 and the word at 40.
	/// </summary>
	internal unsafe static void CopyBackboneData(BackboneData* _Pdest, BackboneData* _Src)
	{
		*(Vector3d*)_Pdest = *(Vector3d*)_Src;
		Construct((std.@string*)((byte*)_Pdest + 12), (std.@string*)((byte*)_Src + 12));
		*(int*)((byte*)_Pdest + 40) = *(int*)((byte*)_Src + 40);
	}

	internal unsafe static void ConstructElement(std.allocator_backbone_data* _Alval, BackboneData* _Pdest, BackboneData* _Src)
	{
		CopyBackboneData(_Pdest, _Src);
	}

	/// <summary>
	/// Builds a BackboneData in place from _Src, taking over _Src's name.
	/// </summary>
	internal unsafe static void ConstructElementMoved(std.allocator_backbone_data* _Alval, BackboneData* _Pdest, BackboneData* _Src)
	{
		*(Vector3d*)_Pdest = *(Vector3d*)_Src;
		MoveConstructString((std.@string*)((byte*)_Pdest + 12), (std.@string*)((byte*)_Src + 12));
		*(int*)((byte*)_Pdest + 40) = *(int*)((byte*)_Src + 40);
	}

	/// <summary>
	/// An ELNBackboneData holds plain values only, so a copy is the 120 bytes and ending one
	/// releases nothing.
	/// </summary>
	internal unsafe static void CopyElnBackboneData(ELNBackboneData* _Pdest, ELNBackboneData* _Src)
	{
		*_Pdest = *_Src;
	}

	internal unsafe static void DestroyElnBackboneData(ELNBackboneData* self)
	{
	}

	/// <summary>
	/// The pair of a name and its float list: ending it releases both.
	/// </summary>
	internal unsafe static void DestroyPair(std.pair_string_floats_value* self)
	{
		Destroy((std.@string*)self);
		DestroyFloatVector((std.vector_float*)((byte*)self + 28));
	}

	internal unsafe static void ConstructPair(std.pair_string_floats* _Pdest, std.pair_string_floats* _Src)
	{
		InitPair((std.pair_string_floats_value*)_Pdest, (std.@string*)_Src, (std.vector_float*)((byte*)_Src + 28));
	}

	/// <summary>
	/// Builds the pair from copies of the name and the float list.
	/// </summary>
	internal unsafe static void InitPair(std.pair_string_floats_value* self, std.@string* _Val1, std.vector_float* _Val2)
	{
		Construct((std.@string*)self, _Val1);
		CopyVector<float>((int*)((byte*)self + 28), (int*)_Val2, null);
	}

	/// <summary>
	/// Builds the pair by taking over the name and the float list.
	/// </summary>
	internal unsafe static void InitPairMoved(std.pair_string_floats_value* self, std.@string* _Val1, std.vector_float* _Val2)
	{
		MoveConstructString((std.@string*)self, _Val1);
		MoveConstructVector((std.vector_float*)((byte*)self + 28), _Val2);
	}

	/// <summary>
	/// The pair of a name and a number: copied, or built by taking over the name.
	/// </summary>
	internal unsafe static void ConstructPair(std.allocator_pair_string_int* _Alval, std.pair_string_int* _Pdest, std.pair_string_int* _Src)
	{
		Construct((std.@string*)_Pdest, (std.@string*)_Src);
		*(int*)((byte*)_Pdest + 28) = *(int*)((byte*)_Src + 28);
	}

	internal unsafe static void ConstructPairMoved(std.allocator_pair_string_int* _Alval, std.pair_string_int* _Pdest, std.pair_string_int* _Src)
	{
		MoveConstructString((std.@string*)_Pdest, (std.@string*)_Src);
		*(int*)((byte*)_Pdest + 28) = *(int*)((byte*)_Src + 28);
	}

	/// <summary>
	/// The pair of a name and a Vector3d.
	/// </summary>
	internal unsafe static void ConstructPair(std.allocator_pair_string_vector3d* _Alval, std.pair_string_vector3d* _Pdest, std.pair_string_vector3d* _Src)
	{
		Construct((std.@string*)_Pdest, (std.@string*)_Src);
		*(Vector3d*)((byte*)_Pdest + 28) = *(Vector3d*)((byte*)_Src + 28);
	}

	/// <summary>
	/// Red-black trees as the C++ library lays them out: each node holds its left, parent and right
	/// at 0, 4 and 8, its value from 12, then a colour byte (0 red, 1 black) and a byte set only on
	/// the head. The tree keeps the head at 4 and the count at 8; the head's parent is the root and
	/// its left and right the smallest and largest nodes.
	/// </summary>
	internal unsafe static int* TreeLink(int node, int offset)
	{
		return (int*)(node + offset);
	}

	internal unsafe static bool TreeIsNil(int node, int colorOffset)
	{
		return *(sbyte*)(node + colorOffset + 1) != 0;
	}

	/// <summary>
	/// The next node in key order; past the largest comes the head.
	/// </summary>
	internal unsafe static int TreeNext(int node, int colorOffset)
	{
		if (TreeIsNil(node, colorOffset))
		{
			return node;
		}
		if (!TreeIsNil(*TreeLink(node, 8), colorOffset))
		{
			node = *TreeLink(node, 8);
			while (!TreeIsNil(*TreeLink(node, 0), colorOffset))
			{
				node = *TreeLink(node, 0);
			}
			return node;
		}
		int parent;
		while (!TreeIsNil(parent = *TreeLink(node, 4), colorOffset) && node == *TreeLink(parent, 8))
		{
			node = parent;
		}
		return parent;
	}

	/// <summary>
	/// The previous node in key order; before the head comes the largest.
	/// </summary>
	internal unsafe static int TreePrevious(int node, int colorOffset)
	{
		if (TreeIsNil(node, colorOffset))
		{
			return *TreeLink(node, 8);
		}
		if (!TreeIsNil(*TreeLink(node, 0), colorOffset))
		{
			node = *TreeLink(node, 0);
			while (!TreeIsNil(*TreeLink(node, 8), colorOffset))
			{
				node = *TreeLink(node, 8);
			}
			return node;
		}
		int parent;
		while (!TreeIsNil(parent = *TreeLink(node, 4), colorOffset) && node == *TreeLink(parent, 0))
		{
			node = parent;
		}
		return TreeIsNil(node, colorOffset) ? node : parent;
	}

	/// <summary>
	/// Turns the subtree at node left (side 8) or right (side 0) about its child on that side.
	/// </summary>
	internal unsafe static void TreeRotate(int head, int node, int side, int colorOffset)
	{
		int other = 8 - side;
		int child = *TreeLink(node, side);
		*TreeLink(node, side) = *TreeLink(child, other);
		if (!TreeIsNil(*TreeLink(child, other), colorOffset))
		{
			*TreeLink(*TreeLink(child, other), 4) = node;
		}
		*TreeLink(child, 4) = *TreeLink(node, 4);
		if (node == *TreeLink(head, 4))
		{
			*TreeLink(head, 4) = child;
		}
		else
		{
			int parent = *TreeLink(node, 4);
			*TreeLink(parent, (node == *TreeLink(parent, other)) ? other : side) = child;
		}
		*TreeLink(child, other) = node;
		*TreeLink(node, 4) = child;
	}

	/// <summary>
	/// A new tree head: linked to itself, black, marked as the head.
	/// </summary>
	internal unsafe static int TreeBuyHead(uint _Size, int colorOffset)
	{
		int head = (int)@new(_Size);
		*TreeLink(head, 0) = head;
		*TreeLink(head, 4) = head;
		*TreeLink(head, 8) = head;
		*(sbyte*)(head + colorOffset) = 1;
		*(sbyte*)(head + colorOffset + 1) = 1;
		return head;
	}

	/// <summary>
	/// A new red node of the tree whose head is given, linked to the head on all sides.
	/// </summary>
	internal unsafe static int TreeBuyNode(int head, uint _Size, int colorOffset)
	{
		int node = (int)@new(_Size);
		*TreeLink(node, 0) = head;
		*TreeLink(node, 4) = head;
		*TreeLink(node, 8) = head;
		*(sbyte*)(node + colorOffset) = 0;
		*(sbyte*)(node + colorOffset + 1) = 0;
		return node;
	}

	/// <summary>
	/// The first node whose key is not less than that of the value at key, or the head.
	/// </summary>
	internal unsafe static int TreeLowerBound(void* tree, void* key, int colorOffset, delegate*<void*, void*, bool> less)
	{
		int head = *(int*)((byte*)tree + 4);
		int where = head;
		for (int node = *TreeLink(head, 4); !TreeIsNil(node, colorOffset); )
		{
			if (less((void*)(node + 12), key))
			{
				node = *TreeLink(node, 8);
			}
			else
			{
				where = node;
				node = *TreeLink(node, 0);
			}
		}
		return where;
	}

	/// <summary>
	/// Links a new node into the tree, keeping the red-black rules, and returns it; when its key is
	/// there already the new node is ended by destroy and freed, and the node that has the key is
	/// returned.
	/// </summary>
	internal unsafe static int TreeInsert(void* tree, int newNode, int colorOffset, delegate*<void*, void*, bool> less, delegate*<void*, void> destroy)
	{
		int head = *(int*)((byte*)tree + 4);
		void* value = (void*)(newNode + 12);
		int where = head;
		bool addLeft = true;
		for (int node = *TreeLink(head, 4); !TreeIsNil(node, colorOffset); node = *TreeLink(node, addLeft ? 0 : 8))
		{
			where = node;
			addLeft = less(value, (void*)(node + 12));
		}
		int before = where;
		if (addLeft)
		{
			before = (where == *TreeLink(head, 0)) ? head : TreePrevious(where, colorOffset);
		}
		if (before != head && !less((void*)(before + 12), value))
		{
			if (destroy != null)
			{
				destroy(value);
			}
			delete((void*)newNode);
			return before;
		}
		*(int*)((byte*)tree + 8) = *(int*)((byte*)tree + 8) + 1;
		*TreeLink(newNode, 4) = where;
		if (where == head)
		{
			*TreeLink(head, 0) = newNode;
			*TreeLink(head, 4) = newNode;
			*TreeLink(head, 8) = newNode;
		}
		else
		{
			*TreeLink(where, addLeft ? 0 : 8) = newNode;
			if (where == *TreeLink(head, addLeft ? 0 : 8))
			{
				*TreeLink(head, addLeft ? 0 : 8) = newNode;
			}
		}
		for (int node = newNode; *(sbyte*)(*TreeLink(node, 4) + colorOffset) == 0; )
		{
			int parent = *TreeLink(node, 4);
			int grandParent = *TreeLink(parent, 4);
			int side = (parent == *TreeLink(grandParent, 0)) ? 0 : 8;
			int uncle = *TreeLink(grandParent, 8 - side);
			if (*(sbyte*)(uncle + colorOffset) == 0)
			{
				*(sbyte*)(parent + colorOffset) = 1;
				*(sbyte*)(uncle + colorOffset) = 1;
				*(sbyte*)(grandParent + colorOffset) = 0;
				node = grandParent;
				continue;
			}
			if (node == *TreeLink(parent, 8 - side))
			{
				node = parent;
				TreeRotate(head, node, 8 - side, colorOffset);
			}
			*(sbyte*)(*TreeLink(node, 4) + colorOffset) = 1;
			*(sbyte*)(grandParent + colorOffset) = 0;
			TreeRotate(head, grandParent, side, colorOffset);
		}
		*(sbyte*)(*TreeLink(head, 4) + colorOffset) = 1;
		return newNode;
	}

	/// <summary>
	/// Key order of the trees: the names of the pairs, or the int keys.
	/// </summary>
	internal unsafe static bool NameLess(void* _Left, void* _Right)
	{
		return StringLess((std.@string*)_Left, (std.@string*)_Right);
	}

	internal unsafe static bool IntLess(void* _Left, void* _Right)
	{
		return *(int*)_Left < *(int*)_Right;
	}

	internal unsafe static void DestroyName(void* _Val)
	{
		Destroy((std.@string*)_Val);
	}

	internal unsafe static void DestroyNamedFloats(void* _Val)
	{
		DestroyPair((std.pair_string_floats_value*)_Val);
	}

	internal unsafe static int LowerBound(std.map_string_vector3d* self, std.@string* _Keyval)
	{
		return TreeLowerBound(self, _Keyval, 52, &NameLess);
	}

	internal unsafe static void InsertNode(std.map_string_vector3d* self, std.map_string_vector3d_iterator* result, std.map_string_vector3d_const_iterator _Where, std.map_string_vector3d_node._Node* _Node)
	{
		*(int*)result = TreeInsert(self, (int)_Node, 52, &NameLess, &DestroyName);
	}

	internal unsafe static std.map_string_vector3d_node._Node* BuyNode(std.map_string_vector3d_val* self, std.pair_string_vector3d* _Val)
	{
		int node = TreeBuyNode(*(int*)((byte*)self + 4), 56u, 52);
		ConstructPair(null, (std.pair_string_vector3d*)(node + 12), _Val);
		return (std.map_string_vector3d_node._Node*)node;
	}

	/// <summary>
	/// Ends every node of the map from its root (the head's parent), then its head.
	/// </summary>
	internal unsafe static void DestroyTree(std.map_string_vector3d* self)
	{
		EraseTree(self, (std.map_string_vector3d_node._Node*)*TreeLink((int)self->_Myhead, 4));
		delete(self->_Myhead);
		self->_Myhead = null;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void Increment(std.map_string_vector3d_unchecked_iterator* self)
	{
		*(int*)self = TreeNext(*(int*)self, 52);
	}

	internal unsafe static void Decrement(std.map_string_vector3d_unchecked_iterator* self)
	{
		*(int*)self = TreePrevious(*(int*)self, 52);
	}

	internal unsafe static void Increment(std.map_string_floats_unchecked_iterator* self)
	{
		*(int*)self = TreeNext(*(int*)self, 56);
	}

	internal unsafe static void Decrement(std.map_string_floats_unchecked_iterator* self)
	{
		*(int*)self = TreePrevious(*(int*)self, 56);
	}

	internal unsafe static void Increment(std.map_string_int_unchecked_iterator* self)
	{
		*(int*)self = TreeNext(*(int*)self, 44);
	}

	internal unsafe static void Decrement(std.map_string_int_unchecked_iterator* self)
	{
		*(int*)self = TreePrevious(*(int*)self, 44);
	}

	internal unsafe static void Increment(std.map_int_unchecked_iterator* self)
	{
		*(int*)self = TreeNext(*(int*)self, 28);
	}

	internal unsafe static void Decrement(std.map_int_unchecked_iterator* self)
	{
		*(int*)self = TreePrevious(*(int*)self, 28);
	}

	internal unsafe static void DestroyTree(std.map_string_floats* self)
	{
		EraseTree(self, (std.map_string_floats_node._Node*)*TreeLink(*(int*)((byte*)self + 4), 4));
		delete((void*)*(int*)((byte*)self + 4));
	}

	internal unsafe static void DestroyTree(std.map_string_int* self)
	{
		EraseTree(self, (std.map_string_int_node._Node*)*TreeLink(*(int*)((byte*)self + 4), 4));
		delete((void*)*(int*)((byte*)self + 4));
	}

	internal unsafe static void DestroyTree(std.map_int* self)
	{
		EraseTree(self, (std.map_int_node._Node*)*TreeLink(*(int*)((byte*)self + 4), 4));
		delete((void*)*(int*)((byte*)self + 4));
	}

	/// <summary>
	/// Builds the tree as a copy of _Right, node by node in key order.
	/// </summary>
	internal unsafe static void CopyTree(std.map_string_floats* self, std.map_string_floats* _Right)
	{
		*(int*)((byte*)self + 4) = TreeBuyHead(60u, 56);
		*(int*)((byte*)self + 8) = 0;
		int head = *(int*)((byte*)_Right + 4);
		for (int node = *TreeLink(head, 0); node != head; node = TreeNext(node, 56))
		{
			TreeInsert(self, (int)BuyNode((std.map_string_floats_val*)self, (std.pair_string_floats*)(node + 12)), 56, &NameLess, &DestroyNamedFloats);
		}
	}

	internal unsafe static void CopyTree(std.map_string_int* self, std.map_string_int* _Right)
	{
		*(int*)((byte*)self + 4) = TreeBuyHead(48u, 44);
		*(int*)((byte*)self + 8) = 0;
		int head = *(int*)((byte*)_Right + 4);
		for (int node = *TreeLink(head, 0); node != head; node = TreeNext(node, 44))
		{
			TreeInsert(self, (int)BuyNode((std.map_string_int_val*)self, (std.pair_string_int*)(node + 12)), 44, &NameLess, &DestroyName);
		}
	}

	internal unsafe static void InsertNode(std.map_string_floats* self, std.map_string_floats_iterator* result, std.map_string_floats_const_iterator _Where, std.map_string_floats_node._Node* _Node)
	{
		*(int*)result = TreeInsert(self, (int)_Node, 56, &NameLess, &DestroyNamedFloats);
	}

	internal unsafe static std.map_string_floats_node._Node* BuyNode(std.map_string_floats_val* self, std.pair_string_floats* _Val)
	{
		int node = TreeBuyNode(*(int*)((byte*)self + 4), 60u, 56);
		ConstructPair((std.pair_string_floats*)(node + 12), _Val);
		return (std.map_string_floats_node._Node*)node;
	}

	internal unsafe static void InsertNode(std.map_string_int* self, std.map_string_int_iterator* result, std.map_string_int_const_iterator _Where, std.map_string_int_node._Node* _Node)
	{
		*(int*)result = TreeInsert(self, (int)_Node, 44, &NameLess, &DestroyName);
	}

	internal unsafe static std.map_string_int_node._Node* BuyNode(std.map_string_int_val* self, std.pair_string_int* _Val)
	{
		int node = TreeBuyNode(*(int*)((byte*)self + 4), 48u, 44);
		ConstructPair(null, (std.pair_string_int*)(node + 12), _Val);
		return (std.map_string_int_node._Node*)node;
	}

	internal unsafe static void InsertNode(std.map_int* self, std.map_int_iterator* result, std.map_int_const_iterator _Where, std.map_int_node._Node* _Node)
	{
		*(int*)result = TreeInsert(self, (int)_Node, 28, &IntLess, null);
	}

	internal unsafe static std.map_int_node._Node* BuyNode(std.map_int_val* self, std.pair_int* _Val)
	{
		int node = TreeBuyNode(*(int*)((byte*)self + 4), 32u, 28);
		*(std.pair_int*)(node + 12) = *_Val;
		return (std.map_int_node._Node*)node;
	}

	internal unsafe static std.map_int_node._Node* LowerBound(std.map_int* self, int* _Keyval)
	{
		return (std.map_int_node._Node*)TreeLowerBound(self, _Keyval, 28, &IntLess);
	}

	/// <summary>
	/// The locale, stream and exception wrappers that hand on to the C++ runtime.
	/// </summary>
	internal unsafe static int LocaleInitialize()
	{
		return (int)LocaleInit();
	}

	internal unsafe static std.locale._Locimp* GlobalLocale()
	{
		return GetGlobalLocale();
	}

	internal unsafe static void FacetIncref(int facet)
	{
		FacetIncref((std.locale.facet*)facet);
	}

	/// <summary>
	/// Counts one more user of the facet; the count is the word after its table pointer.
	/// </summary>
	internal unsafe static void FacetIncref(std.locale.facet* facet)
	{
		uint* refs = (uint*)((byte*)facet + 4);
		if (*refs < uint.MaxValue)
		{
			*refs = *refs + 1u;
		}
	}

	internal unsafe static void FacetRelease(std.locale.facet* facet)
	{
		std.locale.facet* unused = FacetDecref(facet);
		if (unused != null)
		{
			delete(unused);
		}
	}

	internal unsafe static void DestroyException(std.exception* self)
	{
		ExceptionDestruct(self);
	}

	internal unsafe static std.ctype* UseCtype(std.locale* _Loc)
	{
		std.locale.facet* facet = null;
		GetCtypeCategory(&facet, _Loc);
		return (std.ctype*)facet;
	}

	internal unsafe static bool CtypeIsClass(std.ctype* self, short _Maskval, sbyte _Ch)
	{
		return CtypeIs(self, _Maskval, _Ch);
	}

	internal unsafe static std.codecvt* UseCodecvt(std.locale* _Loc)
	{
		std.locale.facet* facet = null;
		GetCodecvtCategory(&facet, _Loc);
		return (std.codecvt*)facet;
	}

	internal unsafe static bool AlwaysNoconv(std.codecvt_base* self)
	{
		return CodecvtAlwaysNoconv(self);
	}

	internal unsafe static sbyte* Eback(std.basic_streambuf* self)
	{
		return StreambufEback(self);
	}

	internal unsafe static sbyte* Gptr(std.basic_streambuf* self)
	{
		return StreambufGptr(self);
	}

	internal unsafe static void GetDecrement(std.basic_streambuf* self)
	{
		StreambufGetDecrement(self);
	}

	internal unsafe static void InitStreambuf(std.basic_streambuf* self)
	{
		StreambufInit(self);
	}

	/// <summary>
	/// Reads next from the one-byte put-back slot at 72.
	/// </summary>
	internal unsafe static void SetBackBuffer(std.basic_filebuf* self)
	{
		sbyte* slot = (sbyte*)self + 72;
		StreambufSetGet((std.basic_streambuf*)self, slot, slot, slot + 1);
	}

	/// <summary>
	/// Attaches the C file at 84 with no conversion facet at 68.
	/// </summary>
	internal unsafe static void InitFilebuf(std.basic_filebuf* self, _iobuf* _File, std.basic_filebuf._Initfl _Which)
	{
		StreambufInit((std.basic_streambuf*)self);
		*(int*)((byte*)self + 68) = 0;
		*(int*)((byte*)self + 84) = (int)_File;
	}

	internal unsafe static void DestroyIos(std.basic_ios* self)
	{
		IosDestruct(self);
	}

	internal unsafe static void DestroyOstream(std.rs* self)
	{
		OstreamDestruct((std.basic_ostream*)self);
	}

	internal unsafe static void SetFlags(std.ios_base* self, int _Newfmtflags, int _Mask)
	{
		IosSetFlags(self, _Newfmtflags, _Mask);
	}

	internal unsafe static void SetPrecision(std.ios_base* self, long _Newprecision)
	{
		IosPrecision(self, _Newprecision);
	}

	/// <summary>
	/// A character set keeps up to 8 characters inline and more on the heap, as FreeIsAnyOf releases it.
	/// </summary>
	internal unsafe static void DestroyIsAnyOf(boost.token_finderF* self)
	{
		FreeIsAnyOf((boost.algorithm.detail.is_any_ofF*)self);
	}

	internal unsafe static void efp(boost.rr* self)
	{
	}

	/// <summary>
	/// Sorts the characters [first, last) of a set, so that membership can be looked up in order.
	/// </summary>
	internal unsafe static void SortCharacters(sbyte* first, sbyte* last, int count)
	{
		for (sbyte* next = first + 1; next < last; next++)
		{
			sbyte value = *next;
			sbyte* hole = next;
			for (; hole > first && hole[-1] > value; hole--)
			{
				*hole = hole[-1];
			}
			*hole = value;
		}
	}

	/// <summary>
	/// Takes the next token of a split: the characters from *next up to the first one of the set in
	/// the finder (kept as InitIsAnyOf keeps it), which it steps over. True when there was nothing left.
	/// </summary>
	internal unsafe static bool NextToken(boost.token_finderF* finder, std.string_iterator* next, std.string_iterator end, std.@string* token)
	{
		if (next->_Ptr == end._Ptr)
		{
			return true;
		}
		uint setSize = *(uint*)((byte*)finder + 8);
		sbyte* set = (setSize <= 8u) ? (sbyte*)finder : (sbyte*)(*(int*)finder);
		sbyte* position = next->_Ptr;
		while (position != end._Ptr && memchr(set, *position, setSize) == null)
		{
			position++;
		}
		AssignString(token, next->_Ptr, (uint)(position - next->_Ptr));
		next->_Ptr = (position == end._Ptr) ? position : position + 1;
		return false;
	}

	/// <summary>
	/// Two split positions are equal when both are done, or both stand at the same place.
	/// </summary>
	internal unsafe static bool SplitPositionsEqual(boost.split_iterator* f1, boost.split_iterator* f2)
	{
		bool end1 = *(bool*)((byte*)f1 + 76);
		bool end2 = *(bool*)((byte*)f2 + 76);
		if (end1 || end2)
		{
			return end1 == end2;
		}
		return *(int*)((byte*)f1 + 68) == *(int*)((byte*)f2 + 68) && *(int*)((byte*)f1 + 72) == *(int*)((byte*)f2 + 72);
	}

	/// <summary>
	/// Whether the point lies inside the atom's sphere: centre at 252, radius at 300.
	/// </summary>
	internal unsafe static bool ContainsPoint(Atom* self, Vector3d toBeTested)
	{
		float radius = *(float*)((byte*)self + 300);
		return Vector3dDistanceSquared((Vector3d*)((byte*)self + 252), &toBeTested) < radius * radius;
	}

	/// <summary>
	/// Whether the cone's point at 76 lies within the tolerance of HIP on every axis.
	/// </summary>
	internal unsafe static bool ConeNearPoint(Cone* self, Vector3d HIP, float tolerance)
	{
		return Vector3dNearlyEquals((Vector3d*)((byte*)self + 76), &HIP, tolerance);
	}

	/// <summary>
	/// Whether SCP comes within the tolerance of the intersection point, once subtractionAmount is
	/// taken off the distance.
	/// </summary>
	internal unsafe static bool IsNear(IntersectionPoint* self, Vector3d SCP, float tolerance, float subtractionAmount)
	{
		return Vector3dDistance((Vector3d*)self, &SCP) - subtractionAmount < tolerance;
	}

	internal unsafe static bool IsAt(IntersectionPoint* self, Vector3d SCP)
	{
		return Vector3dEquals((Vector3d*)self, &SCP);
	}

	/// <summary>
	/// The point of the spherical coordinates that Vector3dToSpherical gives: radius, angle from +z,
	/// and angle in the x-y plane.
	/// </summary>
	internal unsafe static void Vector3dFromSpherical(Vector3d* self, SphericalCoords sph)
	{
		float* coords = (float*)&sph;
		double planar = coords[0] * Math.Sin(coords[1]);
		Vector3dInit(self, (float)(planar * Math.Cos(coords[2])), (float)(planar * Math.Sin(coords[2])), (float)(coords[0] * Math.Cos(coords[1])));
	}

	/// <summary>
	/// Splits list[top..bottom] around the distance of its first entry, as quicksort's partition:
	/// entries up to the returned index have distances no greater than those after it, and the
	/// index is below bottom, so both parts shrink. The distance is the float at 0 of each 8-byte
	/// entry.
	/// </summary>
	internal unsafe static float Partition(DistanceInfo* list, float top, float bottom)
	{
		long* entries = (long*)list;
		float pivot = *(float*)(entries + (int)top);
		int low = (int)top - 1;
		int high = (int)bottom + 1;
		while (true)
		{
			while (*(float*)(entries + ++low) < pivot)
			{
			}
			while (*(float*)(entries + --high) > pivot)
			{
			}
			if (low >= high)
			{
				return high;
			}
			long swap = entries[low];
			entries[low] = entries[high];
			entries[high] = swap;
		}
	}

	internal unsafe static float Partition(std.vector_distance_info* list, float top, float bottom)
	{
		return Partition((DistanceInfo*)*(int*)list, top, bottom);
	}

	/// <summary>
	/// Maps a window point onto the arcball: scaled to [-1, 1] by the factors at 24 and 28, then
	/// onto the unit sphere, or onto its rim when it lies outside.
	/// </summary>
	internal unsafe static void ArcBallMapToSphere(ArcBall_t* self, Tuple2f_t* _New_Pt, Tuple3f_t* _New_Vec)
	{
		float* scale = (float*)self;
		float* point = (float*)_New_Pt;
		float* vector = (float*)_New_Vec;
		double x = point[0] * scale[6] - 1.0;
		double y = 1.0 - point[1] * scale[7];
		double length = x * x + y * y;
		if (length > 1.0)
		{
			double norm = 1.0 / Math.Sqrt(length);
			vector[0] = (float)(x * norm);
			vector[1] = (float)(y * norm);
			vector[2] = 0f;
		}
		else
		{
			vector[0] = (float)x;
			vector[1] = (float)y;
			vector[2] = (float)Math.Sqrt(1.0 - length);
		}
	}

	internal unsafe static void DestroyMass(Mass* self)
	{
	}
}
