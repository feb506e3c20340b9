/*
 * Computes normal modes of an elastic network. ElasticNetworkModes builds a 1-based Hessian from
 * atom coordinates and a distance cutoff, and Tridiagonalize reduces it with Householder
 * reflections. TridiagonalQL then finds the eigenvalues and eigenvectors with implicit-shift QL
 * sweeps that call Pythagoras, and SortEigenAscending puts the pairs in order. Alongside are
 * helpers that handle objects by raw byte offsets: lists are three 32-bit address fields (first,
 * last, end of storage), with an allocator at offset 12 where one is passed, and iterators are one
 * address. Strings are 28 bytes, with length at offset 16 and capacity at offset 20. The append
 * routines follow one pattern: an index is taken before any Reserve, the element is built at last,
 * and last advances by the element size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The iterator is a single 32-bit field holding the element address, so the equality tests
	/// below compare addresses only.
	/// </summary>
	internal unsafe static std.vector_distance_info_iterator* InitIterator(std.vector_distance_info_iterator* iterator, DistanceInfo* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEquals(std.vector_distance_info_const_iterator* iterator, std.vector_distance_info_const_iterator* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}

	internal unsafe static std.vector_distance_info_const_iterator* InitIterator(std.vector_distance_info_const_iterator* iterator, DistanceInfo* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(std.vector_distance_info_const_iterator* iterator, std.vector_distance_info_const_iterator* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	internal unsafe static void CheckCompatible(std.vector_distance_info_const_iterator* iterator, std.vector_distance_info_const_iterator* other)
	{
	}

	internal unsafe static int* MoveValue(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one int into _Pdest. A null destination writes nothing but still counts as
	/// constructed. The flag lets the finally block call delete only when the copy throws, and the
	/// element constructions below repeat this pattern.
	/// </summary>
	internal unsafe static void ConstructElementCopy(std.allocator_int* _Alval, int* _Pdest, int* _Src)
	{
		int* place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)place, (void*)_Pdest);
			}
		}
	}

	internal unsafe static DistanceInfo* UninitializedCopy(std.vector_distance_info* vector, DistanceInfo* _First, DistanceInfo* _Last, DistanceInfo* _Ptr)
	{
		// The allocator sits at byte offset 12 of the list, after its first, last and end fields.
		return UninitializedCopy(_First, _Last, _Ptr, (std.allocator_distance_info*)((byte*)vector + 12), default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static void ConstructAtMoved(std.allocator_int* allocator, int* _Ptr, int* _Val)
	{
		int* place = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_Val;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)place, (void*)_Ptr);
			}
		}
	}

	internal unsafe static DistanceInfo* UninitializedCopy(DistanceInfo* _First, DistanceInfo* _Last, DistanceInfo* _Dest, std.allocator_distance_info* _Al)
	{
		return UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static DistanceInfo* ForwardArgument(DistanceInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static int* Unfancy(int* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Writes the flag straight into byte offset 770 of the model. The setters that follow work the
	/// same way, each at its own fixed offset, with no check of the pointer.
	/// </summary>
	internal unsafe static void SetUsingNMR(ElasticNetworkModel* model, [MarshalAs(UnmanagedType.U1)] bool setUsingNMR)
	{
		*(bool*)((byte*)model + 770) = setUsingNMR;
	}

	internal unsafe static void eee(ElasticNetworkModel* model, [MarshalAs(UnmanagedType.U1)] bool state)
	{
		*(bool*)((byte*)model + 652) = state;
	}

	internal unsafe static void eef(ElasticNetworkModel* model, int newAmount)
	{
		*(int*)((byte*)model + 620) = newAmount;
	}

	internal unsafe static void eeg(SuperAtom* atom, [MarshalAs(UnmanagedType.U1)] bool newState)
	{
		*(bool*)((byte*)atom + 8) = newState;
	}

	internal unsafe static void eeh(SuperAtom* atom, [MarshalAs(UnmanagedType.U1)] bool newState)
	{
		*(bool*)atom = newState;
	}

	internal unsafe static void een(SuperAtom* atom, double value)
	{
		*(double*)((byte*)atom + 8672) = value;
	}

	/// <summary>
	/// Returns sqrt(a² + b²) by factoring out the larger magnitude, so the squaring cannot overflow
	/// or underflow. For a = 3 and b = 4 the ratio is 0.75, and sqrt(1.5625) * 4 = 5. When both
	/// inputs are zero it returns 0 without dividing.
	/// </summary>
	internal static double Pythagoras(double a, double b)
	{
		double absA = Math.Abs(a);
		double absB = Math.Abs(b);
		double result;
		if (absA > absB)
		{
			// The ratio is stored in the shared static pythagorasRatio and not in a local, so any other reader
			// of pythagorasRatio sees it change.
			pythagorasRatio = absB / absA;
			result = Math.Sqrt(pythagorasRatio * pythagorasRatio + 1.0) * absA;
		}
		else
		{
			if (absB != 0.0)
			{
				pythagorasRatio = absA / absB;
				result = Math.Sqrt(pythagorasRatio * pythagorasRatio + 1.0) * absB;
			}
			else
			{
				result = 0.0;
			}
		}
		return result;
	}

	/// <summary>
	/// Householder reduction of a symmetric n x n matrix to tridiagonal form. The matrix is stored
	/// 1-based in a with row stride n + 1, so a holds (n+1)² doubles and row 0 and column 0 are
	/// unused. On return d[1..n] holds the diagonal, e[i] holds the element below the diagonal in
	/// row i (e[1] = 0), and a is overwritten with the orthogonal transform that TridiagonalQL then
	/// rotates. Only the lower triangle is read.
	/// </summary>
	internal unsafe static void Tridiagonalize(double* a, int n, double* d, double* e)
	{
		int stride = n + 1;
		// Rows are reduced from the last one up. Row i is done once a reflection built from
		// a[i][1..l] zeroes the entries left of its subdiagonal.
		for (int i = n; i >= 2; i--)
		{
			int l = i - 1;
			double h = 0.0;
			double scale = 0.0;
			// For i = 2 only one element lies left of the diagonal, so no reflection is needed and
			// d[2] stays 0.
			if (l > 1)
			{
				// Scaling by the sum of magnitudes keeps the sum of squares h from overflowing. A
				// zero sum means the row is already reduced: h stays 0 and no reflection is built.
				for (int k = 1; k <= l; k++)
				{
					scale = Math.Abs(a[i * stride + k]) + scale;
				}
				if (scale == 0.0)
				{
					e[i] = a[i * stride + l];
				}
				else
				{
					for (int k = 1; k <= l; k++)
					{
						double scaled = a[i * stride + k] / scale;
						a[i * stride + k] = scaled;
						h = scaled * scaled + h;
					}
					double f = a[i * stride + l];
					// g takes the sign opposite to f so that f - g adds magnitudes instead of
					// cancelling. e[i] = g * scale undoes the scaling. h becomes H = |u|²/2 for
					// the reflection vector u, which is stored in place of row i.
					double g = (f >= 0.0) ? (-Math.Sqrt(h)) : Math.Sqrt(h);
					e[i] = g * scale;
					h -= g * f;
					a[i * stride + l] = f - g;
					f = 0.0;
					// u / H is kept in column i above the diagonal for the second phase. e[j]
					// collects p = A u / H using only lower-triangle entries, and f ends as u·p.
					for (int j = 1; j <= l; j++)
					{
						a[j * stride + i] = a[i * stride + j] / h;
						g = 0.0;
						for (int k = 1; k <= j; k++)
						{
							g = a[j * stride + k] * a[i * stride + k] + g;
						}
						for (int k = j + 1; k <= l; k++)
						{
							g = a[i * stride + k] * a[k * stride + j] + g;
						}
						e[j] = g / h;
						f = a[i * stride + j] * e[j] + f;
					}
					// hh = u·p / (2H). The loop below replaces e[j] with q = p - hh u and applies
					// A - q uᵀ - u qᵀ to the lower triangle only.
					double hh = f / (h + h);
					for (int j = 1; j <= l; j++)
					{
						f = a[i * stride + j];
						g = e[j] - hh * f;
						e[j] = g;
						for (int k = 1; k <= j; k++)
						{
							a[j * stride + k] = a[j * stride + k] - (e[k] * f + a[i * stride + k] * g);
						}
					}
				}
			}
			else
			{
				e[i] = a[i * stride + l];
			}
			// d[i] holds H for now, and a zero marks a row with no reflection. The second loop
			// reads this before d[i] is overwritten with the diagonal.
			d[i] = h;
		}
		// Row 1 has nothing left of its diagonal, so d[1] = 0 makes the second phase skip it, and
		// e[1] is 0.
		d[1] = 0.0;
		e[1] = 0.0;
		// Second phase, from the first row down: applies each stored reflection whose d[i] is
		// nonzero to build the transform in a. It then reads the tridiagonal diagonal element
		// a[i][i] into d[i] before that entry becomes 1 and row and column i are cleared to the
		// identity pattern.
		for (int i = 1; i <= n; i++)
		{
			int l = i - 1;
			if (d[i] != 0.0)
			{
				for (int j = 1; j <= l; j++)
				{
					double g = 0.0;
					for (int k = 1; k <= l; k++)
					{
						g = a[i * stride + k] * a[k * stride + j] + g;
					}
					for (int k = 1; k <= l; k++)
					{
						a[k * stride + j] = a[k * stride + j] - a[k * stride + i] * g;
					}
				}
			}
			d[i] = a[i * stride + i];
			a[i * stride + i] = 1.0;
			for (int j = 1; j <= l; j++)
			{
				a[i * stride + j] = 0.0;
				a[j * stride + i] = 0.0;
			}
		}
	}

	/// <summary>
	/// QL with implicit shifts on the tridiagonal matrix Tridiagonalize leaves: d[1..n] the diagonal and
	/// e[2..n] the subdiagonal. On return d holds the eigenvalues, unsorted, and column k of z (the
	/// transform from Tridiagonalize, same 1-based stride) the eigenvector of d[k]; e is used up.
	/// </summary>
	internal unsafe static void TridiagonalQL(double* d, double* e, int n, double* z)
	{
		int stride = n + 1;
		// Shifts the subdiagonal down so that e[i] couples d[i] and d[i+1]. Setting e[n] = 0 stops
		// the split search at n.
		for (int i = 2; i <= n; i++)
		{
			e[i - 1] = e[i];
		}
		e[n] = 0.0;
		// Each l is iterated until its eigenvalue splits off. m is the first index from l on with
		// a negligible e[m], or n if there is none, and m == l means d[l] has converged.
		for (int l = 1; l <= n; l++)
		{
			int iterations = 0;
			int m;
			do
			{
				// An off-diagonal element too small to change the sum of its neighbours on the
				// diagonal splits the matrix there.
				for (m = l; m < n; m++)
				{
					double dd = Math.Abs(d[m]) + Math.Abs(d[m + 1]);
					if (Math.Abs(e[m]) + dd == dd)
					{
						break;
					}
				}
				if (m != l)
				{
					// Allows 30 sweeps per eigenvalue. The 31st attempt throws and leaves d, e and
					// z partly updated.
					if (iterations++ == 30)
					{
						throw new InvalidOperationException("Too many iterations in the QL step");
					}
					// The shift is the eigenvalue of the leading 2x2 block nearer to d[l].
					double g = (d[l + 1] - d[l]) / (2.0 * e[l]);
					double r = Pythagoras(g, 1.0);
					// Adding r with the sign of g keeps the denominator from cancelling. Example:
					// d[l] = 0, d[l+1] = 2 and e[l] = 1 give g = 1 and r = √2, so the added term
					// is 1/(1 + √2) ≈ 0.414.
					g = d[m] - d[l] + e[l] / (g + ((g >= 0.0) ? Math.Abs(r) : -Math.Abs(r)));
					double s = 1.0;
					double c = 1.0;
					double p = 0.0;
					int i;
					// Rotations run from m - 1 back to l, each one zeroing the element the
					// previous rotation pushed out. p collects the total change to the diagonal so
					// that d[l] can take it at the end.
					for (i = m - 1; i >= l; i--)
					{
						double f = s * e[i];
						double b = c * e[i];
						e[i + 1] = (r = Pythagoras(f, g));
						// A zero rotation means the matrix split early; the shift is taken back and
						// the step starts again.
						if (r == 0.0)
						{
							d[i + 1] -= p;
							e[m] = 0.0;
							break;
						}
						s = f / r;
						c = g / r;
						g = d[i + 1] - p;
						r = (d[i] - g) * s + 2.0 * c * b;
						d[i + 1] = g + (p = s * r);
						g = c * r - b;
						// The same rotation is applied to columns i and i + 1 of z over all n
						// rows, which keeps the columns of z the eigenvectors of the current d.
						for (int k = 1; k <= n; k++)
						{
							f = z[k * stride + i + 1];
							z[k * stride + i + 1] = s * z[k * stride + i] + c * f;
							z[k * stride + i] = c * z[k * stride + i] - s * f;
						}
					}
					// i >= l can only hold after the break above, because a completed loop leaves
					// i = l - 1. In that case continue goes to the while test, where m != l
					// repeats the split search.
					if (r == 0.0 && i >= l)
					{
						continue;
					}
					// Finishes the sweep: d[l] takes the accumulated change, e[l] takes the new
					// coupling, and e[m] is cleared.
					d[l] -= p;
					e[l] = g;
					e[m] = 0.0;
				}
			}
			while (m != l);
		}
	}

	/// <summary>
	/// Normal modes of the elastic network of count atoms, atom i at coordinates[3i..3i+2]: a
	/// spring joins every two atoms no farther apart than cutoff. For each spring, with r the
	/// vector between its atoms, the 3N x 3N Hessian gets -r r^T / |r|^2 in the two off-diagonal
	/// blocks and r r^T / |r|^2 added to the two diagonal ones. It is laid out 1-based in a, as Tridiagonalize
	/// reads it; on return d[1..3N] holds the eigenvalues ascending and column k of a the
	/// eigenvector of d[k]. e takes 3N + 1 doubles of work space.
	/// </summary>
	internal unsafe static void ElasticNetworkModes(double* coordinates, int count, double cutoff, double* a, double* d, double* e)
	{
		// a needs (3N + 1)² doubles, and d and e need 3N + 1 each, because all three are indexed
		// 1-based.
		int n = 3 * count;
		int stride = n + 1;
		for (int index = 0; index < stride * stride; index++)
		{
			a[index] = 0.0;
		}
		double* r = stackalloc double[3];
		// Each unordered pair of atoms is visited once. The distance test is inclusive, so atoms
		// exactly cutoff apart are joined. Two atoms at the same point give squared = 0, and the
		// division below then yields NaN.
		for (int i = 0; i < count; i++)
		{
			for (int j = i + 1; j < count; j++)
			{
				double squared = 0.0;
				for (int k = 0; k < 3; k++)
				{
					r[k] = coordinates[3 * j + k] - coordinates[3 * i + k];
					squared += r[k] * r[k];
				}
				if (squared > cutoff * cutoff)
				{
					continue;
				}
				// Row 3i + k + 1 is coordinate k of atom i, and column 3j + l + 1 is coordinate l
				// of atom j. Off-diagonal blocks are assigned because each pair comes once, while
				// diagonal blocks sum over all springs. Example: atoms at (0,0,0) and (1,0,0) with
				// cutoff 2 give r = (1,0,0), which sets a[1][4] = a[4][1] = -1 and a[1][1] =
				// a[4][4] = 1. The eigenvalues are then five zeros and 2.
				for (int k = 0; k < 3; k++)
				{
					for (int l = 0; l < 3; l++)
					{
						double value = r[k] * r[l] / squared;
						a[(3 * i + k + 1) * stride + 3 * j + l + 1] = -value;
						a[(3 * j + k + 1) * stride + 3 * i + l + 1] = -value;
						a[(3 * i + k + 1) * stride + 3 * i + l + 1] += value;
						a[(3 * j + k + 1) * stride + 3 * j + l + 1] += value;
					}
				}
			}
		}
		// The order of these three calls matters. Tridiagonalize turns a into the transform that
		// TridiagonalQL rotates into eigenvectors, and the sort then moves the columns of a
		// together with d.
		Tridiagonalize(a, n, d, e);
		TridiagonalQL(d, e, n, a);
		SortEigenAscending(d, a, n);
	}

	/// <summary>
	/// Selection sort of d[1..n] that swaps the matching columns of v (1-based, stride n + 1) with
	/// each exchange. Example: d = 3, 1, 2 swaps positions 1 and 2, then 2 and 3, giving 1, 2, 3.
	/// Because the test is &lt;=, the last of equal values is chosen, so tied eigenvalues can have
	/// their columns exchanged. With n of 1 or less nothing changes.
	/// </summary>
	internal unsafe static void SortEigenAscending(double* d, double* v, int n)
	{
		int stride = n + 1;
		for (int i = 1; i < n; i++)
		{
			int smallest = i;
			double value = d[i];
			for (int k = i + 1; k <= n; k++)
			{
				if (d[k] <= value)
				{
					smallest = k;
					value = d[k];
				}
			}
			if (smallest != i)
			{
				d[smallest] = d[i];
				d[i] = value;
				for (int row = 1; row <= n; row++)
				{
					double swap = v[row * stride + i];
					v[row * stride + i] = v[row * stride + smallest];
					v[row * stride + smallest] = swap;
				}
			}
		}
	}

	/// <summary>
	/// Copy-constructs a CoordData: three doubles at offsets 0, 8 and 16, then the int list at
	/// offset 24 copied through InitVector. This matches the 40-byte stride the coord-data list
	/// uses.
	/// </summary>
	[SpecialName]
	internal unsafe static FileHandle.CoordData* InitCoordData(FileHandle.CoordData* self, FileHandle.CoordData* other)
	{
		*(double*)self = *(double*)other;
		*(double*)((byte*)self + 8) = *(double*)((byte*)other + 8);
		*(double*)((byte*)self + 16) = *(double*)((byte*)other + 16);
		InitVector((std.vector_int*)((byte*)self + 24), (std.vector_int*)((byte*)other + 24));
		return self;
	}

	internal unsafe static void efl(boost.ro* self)
	{
		efp((boost.rr*)((byte*)self + 8));
	}

	/// <summary>
	/// Tears down the stream member at byte offset 96, the output-stream part first and then its
	/// ios base.
	/// </summary>
	internal unsafe static void Destruct(std.rs* self)
	{
		std.rs* member = (std.rs*)((byte*)self + 96);
		DestroyOstream(member);
		DestroyIos((std.basic_ios*)member);
	}

	/// <summary>
	/// Makes only the int list at offset 24 empty by zeroing its three fields. The three doubles
	/// are left as they were.
	/// </summary>
	internal unsafe static FileHandle.CoordData* InitCoordData(FileHandle.CoordData* self)
	{
		int* list = (int*)((byte*)self + 24);
		list[0] = 0;
		list[1] = 0;
		list[2] = 0;
		return self;
	}

	/// <summary>
	/// Only empties line. If the capacity at offset 20 is 16 or more, the text is on the heap at
	/// the address in the first field and is freed. Capacity 15, length 0 and a terminator then
	/// restore the empty short form.
	/// </summary>
	internal unsafe static void ProcessLine(FileHandle* self, std.@string* line, [MarshalAs(UnmanagedType.U1)] bool amIAnAtom)
	{
		if (16u <= (uint)(*(int*)((byte*)line + 20)))
		{
			delete((void*)(*(int*)line));
		}
		*(int*)((byte*)line + 20) = 15;
		*(int*)((byte*)line + 16) = 0;
		*(sbyte*)line = 0;
	}

	internal unsafe static std.map_string_floats_iterator* InitIterator(std.map_string_floats_iterator* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The key/value pair sits at byte offset 12 of the node whose address the iterator holds.
	/// </summary>
	internal unsafe static std.pair_string_floats* Dereference(std.map_string_floats_iterator* self)
	{
		return (std.pair_string_floats*)(*(int*)self + 12);
	}

	internal unsafe static std.pair_string_int* Dereference(std.map_string_int_iterator* self)
	{
		return (std.pair_string_int*)(*(int*)self + 12);
	}

	/// <summary>
	/// Appends a copy of *_Val. If _Val points inside the list's own storage, its index is taken
	/// before Reserve can move the buffer, and the source is found again from the new first
	/// address. Example: first at 1000 and _Val at 1008 give index 2; after a move to 2000, the
	/// value is read from 2008.
	/// </summary>
	internal unsafe static void PushBack(std.vector_float* self, float* _Val)
	{
		int* fields = (int*)self;
		uint oldLast = (uint)fields[1];
		if ((uint)_Val < oldLast && (uint)fields[0] <= (uint)_Val)
		{
			int index = ((int)_Val - fields[0]) >> 2;
			// Reserve runs only when last has reached the end of storage, asking for room for one
			// more.
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			float* source = (float*)(index * 4 + fields[0]);
			float* slot = (float*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*slot = *source;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			// last moves on by one float only after the slot has been filled.
			fields[1] += 4;
		}
		else
		{
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			float* slot = (float*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*slot = *_Val;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 4;
		}
	}

	/// <summary>
	/// Copy-assigns the floats of _Right after orphaning existing iterators; self-assignment does
	/// nothing. An empty source clears the list. A source that fits in the current size is copied
	/// over it. One that fits in the capacity overwrites the live part and the rest is appended
	/// after it. A larger one gets a new buffer sized exactly to it, after the old buffer is freed.
	/// </summary>
	internal unsafe static std.vector_float* AssignVector(std.vector_float* self, std.vector_float* _Right)
	{
		if (self != _Right)
		{
			OrphanIterators((std._Container_base0*)self);
			int* fields = (int*)self;
			int* rightFields = (int*)_Right;
			int rightLast = rightFields[1];
			int rightFirst = rightFields[0];
			int count = (rightLast - rightFirst) >> 2;
			if (count == 0)
			{
				Clear(self);
			}
			else
			{
				int first = fields[0];
				int size = (fields[1] - first) >> 2;
				if ((uint)count <= (uint)size)
				{
					memmove((void*)first, (void*)rightFirst, (uint)(((rightLast - rightFirst) >> 2) << 2));
					fields[1] = ((rightFields[1] - rightFields[0]) >> 2) * 4 + fields[0];
				}
				else if ((uint)count <= (uint)((fields[2] - first) >> 2))
				{
					// Example: size 2, capacity 5 and a source of 4. The first 2 floats overwrite
					// the live ones, the last 2 (8 bytes) go to the old last, and last moves 8
					// bytes on.
					float* middle = (float*)(size * 4 + rightFirst);
					CopyRange((float*)rightFirst, middle, (float*)first);
					float* destination = (float*)fields[1];
					uint byteCount = (uint)(((rightFields[1] - (int)middle) >> 2) * 4);
					fields[1] = (int)memmove((void*)destination, (void*)middle, byteCount) + (int)byteCount;
				}
				else
				{
					// The old buffer is freed before Buy asks for one sized to the source count.
					if (first != 0)
					{
						delete((void*)first);
					}
					uint capacity = (uint)((rightFields[1] - rightFields[0]) >> 2);
					if (Buy(self, capacity))
					{
						fields[1] = (int)UninitializedCopy(self, (float*)rightFields[0], (float*)rightFields[1], (float*)fields[0]);
					}
				}
			}
		}
		return self;
	}

	/// <summary>
	/// No range check is made: the address is first + 4 * _Pos, which is valid only for _Pos below
	/// the size.
	/// </summary>
	internal unsafe static float* At(std.vector_float* self, uint _Pos)
	{
		return (float*)((int)(_Pos * 4u) + *(int*)self);
	}

	/// <summary>
	/// Same steps as the copying PushBack. For a float, moving is the same as copying.
	/// </summary>
	internal unsafe static void PushBackMoved(std.vector_float* self, float* _Val)
	{
		int* fields = (int*)self;
		uint oldLast = (uint)fields[1];
		if ((uint)_Val < oldLast && (uint)fields[0] <= (uint)_Val)
		{
			int index = ((int)_Val - fields[0]) >> 2;
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			float* source = (float*)(index * 4 + fields[0]);
			float* slot = (float*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*slot = *source;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 4;
		}
		else
		{
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			float* slot = (float*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*slot = *_Val;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 4;
		}
	}

	/// <summary>
	/// An empty list has all three fields set to 0.
	/// </summary>
	internal unsafe static std.vector_eln_backbone_data* InitVector(std.vector_eln_backbone_data* self)
	{
		int* fields = (int*)self;
		fields[0] = 0;
		fields[1] = 0;
		fields[2] = 0;
		return self;
	}

	/// <summary>
	/// Same append as PushBack, for 120-byte ELNBackboneData records copied through CopyElnBackboneData.
	/// </summary>
	internal unsafe static void PushBack(std.vector_eln_backbone_data* self, ELNBackboneData* _Val)
	{
		int* fields = (int*)self;
		uint oldLast = (uint)fields[1];
		if ((uint)_Val < oldLast && (uint)fields[0] <= (uint)_Val)
		{
			// Dividing by 120 gives the element index, so an address inside an element maps to
			// that element's start.
			int index = ((int)_Val - fields[0]) / 120;
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			ELNBackboneData* source = (ELNBackboneData*)(index * 120 + fields[0]);
			ELNBackboneData* slot = (ELNBackboneData*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					CopyElnBackboneData(slot, source);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 120;
		}
		else
		{
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			ELNBackboneData* slot = (ELNBackboneData*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					CopyElnBackboneData(slot, _Val);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 120;
		}
	}

	internal unsafe static std.vector_axis* InitVector(std.vector_axis* self)
	{
		int* fields = (int*)self;
		fields[0] = 0;
		fields[1] = 0;
		fields[2] = 0;
		return self;
	}

	/// <summary>
	/// Each element is a 16-byte nested list, so element _Pos starts at first + 16 * _Pos.
	/// </summary>
	internal unsafe static std.vector_eln_backbone_data* At(std.vector_axis* self, uint _Pos)
	{
		return (std.vector_eln_backbone_data*)((int)(_Pos * 16u) + *(int*)self);
	}

	/// <summary>
	/// Same append as PushBack, for nested 16-byte lists copied through InitVector.
	/// </summary>
	internal unsafe static void PushBack(std.vector_axis* self, std.vector_eln_backbone_data* _Val)
	{
		int* fields = (int*)self;
		uint oldLast = (uint)fields[1];
		if ((uint)_Val < oldLast && (uint)fields[0] <= (uint)_Val)
		{
			int index = ((int)_Val - fields[0]) >> 4;
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			std.vector_eln_backbone_data* source = (std.vector_eln_backbone_data*)(index * 16 + fields[0]);
			std.vector_eln_backbone_data* slot = (std.vector_eln_backbone_data*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					InitVector(slot, source);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 16;
		}
		else
		{
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			std.vector_eln_backbone_data* slot = (std.vector_eln_backbone_data*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					InitVector(slot, _Val);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 16;
		}
	}

	internal unsafe static std.vector_string* InitVector(std.vector_string* self)
	{
		int* fields = (int*)self;
		fields[0] = 0;
		fields[1] = 0;
		fields[2] = 0;
		return self;
	}

	/// <summary>
	/// Frees this list's own strings and buffer, then takes over _Right's buffer, leaving _Right
	/// empty. Self-assignment leaves the list as it is.
	/// </summary>
	internal unsafe static std.vector_string* MoveAssignVector(std.vector_string* self, std.vector_string* _Right)
	{
		int* fields = (int*)self;
		int* rightFields = (int*)_Right;
		if (self != _Right)
		{
			// TidyVector must run before the fields are overwritten, or the old buffer's address
			// would be lost. The fields of _Right are zeroed afterwards so the buffer has one
			// owner.
			TidyVector(self);
			SwapIterators((std._Container_base0*)self, (std._Container_base0*)_Right);
			fields[0] = rightFields[0];
			fields[1] = rightFields[1];
			fields[2] = rightFields[2];
			rightFields[0] = 0;
			rightFields[1] = 0;
			rightFields[2] = 0;
		}
		return self;
	}

	internal unsafe static std.vector_string_iterator* Begin(std.vector_string* self, std.vector_string_iterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.vector_string_iterator* End(std.vector_string* self, std.vector_string_iterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static uint Size(std.vector_string* self)
	{
		// Counts elements from the byte span at 28 bytes per string, so a span of 84 gives 3.
		return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 28);
	}

	internal unsafe static std.@string* At(std.vector_string* self, uint _Pos)
	{
		return (std.@string*)((int)(_Pos * 28u) + *(int*)self);
	}

	/// <summary>
	/// Appends a copy of a 28-byte string. The slot is first set to the empty short form (capacity
	/// 15, length 0, terminator), and only then does AssignString copy into it.
	/// </summary>
	internal unsafe static void PushBack(std.vector_string* self, std.@string* _Val)
	{
		int* fields = (int*)self;
		uint oldLast = (uint)fields[1];
		if ((uint)_Val < oldLast && (uint)fields[0] <= (uint)_Val)
		{
			int index = ((int)_Val - fields[0]) / 28;
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			std.@string* source = (std.@string*)(index * 28 + fields[0]);
			std.@string* slot = (std.@string*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*(int*)((byte*)slot + 20) = 15;
					*(int*)((byte*)slot + 16) = 0;
					*(sbyte*)slot = 0;
					// Offset 0 and uint.MaxValue ask for the whole source string.
					AssignString(slot, source, 0u, uint.MaxValue);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 28;
		}
		else
		{
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			std.@string* slot = (std.@string*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*(int*)((byte*)slot + 20) = 15;
					*(int*)((byte*)slot + 16) = 0;
					*(sbyte*)slot = 0;
					AssignString(slot, _Val, 0u, uint.MaxValue);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 28;
		}
	}

	/// <summary>
	/// Copy-assign for a list of 12-byte Vector3d entries, with the same three size cases as AssignVector.
	/// </summary>
	internal unsafe static std.vector_vector3d* AssignVector(std.vector_vector3d* self, std.vector_vector3d* _Right)
	{
		if (self != _Right)
		{
			OrphanIterators((std._Container_base0*)self);
			int* fields = (int*)self;
			int* rightFields = (int*)_Right;
			int rightLast = rightFields[1];
			int rightFirst = rightFields[0];
			int count = (rightLast - rightFirst) / 12;
			if (count == 0)
			{
				Clear(self);
			}
			else
			{
				int first = fields[0];
				int size = (fields[1] - first) / 12;
				if ((uint)count <= (uint)size)
				{
					CopyRange((Vector3d*)rightFirst, (Vector3d*)rightLast, (Vector3d*)first);
					// last becomes first + count * 12.
					fields[1] = (rightFields[1] - rightFields[0]) / 12 * 12 + fields[0];
				}
				else if ((uint)count <= (uint)((fields[2] - first) / 12))
				{
					// Example: size 2, capacity at least 3 and a source of 3. Two entries
					// overwrite the live ones, and UninitializedCopy constructs the third at the
					// old last.
					Vector3d* middle = (Vector3d*)(size * 12 + rightFirst);
					CopyRange((Vector3d*)rightFirst, middle, (Vector3d*)first);
					fields[1] = (int)UninitializedCopy(self, middle, (Vector3d*)rightFields[1], (Vector3d*)fields[1]);
				}
				else
				{
					if (first != 0)
					{
						delete((void*)first);
					}
					uint capacity = (uint)((rightFields[1] - rightFields[0]) / 12);
					if (Buy(self, capacity))
					{
						fields[1] = (int)UninitializedCopy(self, (Vector3d*)rightFields[0], (Vector3d*)rightFields[1], (Vector3d*)fields[0]);
					}
				}
			}
		}
		return self;
	}

	internal unsafe static std.dm* InitVector(std.dm* self)
	{
		int* fields = (int*)self;
		fields[0] = 0;
		fields[1] = 0;
		fields[2] = 0;
		return self;
	}

	internal unsafe static std.hb* InitVector(std.hb* self)
	{
		int* fields = (int*)self;
		fields[0] = 0;
		fields[1] = 0;
		fields[2] = 0;
		return self;
	}

	internal unsafe static std.rt* End(std.hb* self, std.rt* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.vector_coord_data* InitVector(std.vector_coord_data* self)
	{
		int* fields = (int*)self;
		fields[0] = 0;
		fields[1] = 0;
		fields[2] = 0;
		return self;
	}

	/// <summary>
	/// Counts elements at 40 bytes per CoordData, so a span of 120 gives 3.
	/// </summary>
	internal unsafe static uint Size(std.vector_coord_data* self)
	{
		return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 40);
	}

	internal unsafe static FileHandle.CoordData* At(std.vector_coord_data* self, uint _Pos)
	{
		return (FileHandle.CoordData*)((int)(_Pos * 40u) + *(int*)self);
	}

	/// <summary>
	/// Appends a 40-byte CoordData: three doubles followed by an embedded list copied through InitVector.
	/// </summary>
	internal unsafe static void PushBack(std.vector_coord_data* self, FileHandle.CoordData* _Val)
	{
		int* fields = (int*)self;
		uint oldLast = (uint)fields[1];
		if ((uint)_Val < oldLast && (uint)fields[0] <= (uint)_Val)
		{
			int index = ((int)_Val - fields[0]) / 40;
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			FileHandle.CoordData* source = (FileHandle.CoordData*)(index * 40 + fields[0]);
			FileHandle.CoordData* slot = (FileHandle.CoordData*)fields[1];
			bool constructed = false;
			try
			{
				if (slot != null)
				{
					*(double*)slot = *(double*)source;
					*(double*)((byte*)slot + 8) = *(double*)((byte*)source + 8);
					*(double*)((byte*)slot + 16) = *(double*)((byte*)source + 16);
					InitVector((std.vector_int*)((byte*)slot + 24), (std.vector_int*)((byte*)source + 24));
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)slot, (void*)slot);
				}
			}
			fields[1] += 40;
		}
		else
		{
			if ((int)oldLast == fields[2])
			{
				Reserve(self, 1u);
			}
			// When the source lies outside the buffer, the copy goes through ConstructElementCopy
			// with the allocator at offset 12.
			ConstructElementCopy((std.allocator_coord_data*)((byte*)self + 12), (FileHandle.CoordData*)fields[1], _Val);
			fields[1] += 40;
		}
	}

	/// <summary>
	/// Frees the separate storage only when the size field at offset 8 exceeds 8 and the storage
	/// address in the first field is nonzero. At 8 or less, nothing is freed.
	/// </summary>
	internal unsafe static void FreeIsAnyOf(boost.algorithm.detail.is_any_ofF* buffer)
	{
		if ((uint)(*(int*)((byte*)buffer + 8)) > 8u)
		{
			uint storage = (uint)(*(int*)buffer);
			if (storage != 0u)
			{
				DeallocateBytes(storage);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(std.vector_string_const_iterator* iterator, std.vector_string_const_iterator* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEquals(std.vector_string_const_iterator* iterator, std.vector_string_const_iterator* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}

	/// <summary>
	/// Unlike the routines above, this one is 0-based and row-major: A is m x n and Atranspose is n
	/// x m. Example: m = 2, n = 3 moves A[2] (row 0, column 2) to Atranspose[4] (row 2, column 0).
	/// </summary>
	internal unsafe static void Transpose(double* A, double* Atranspose, int m, int n)
	{
		for (int row = 0; row < m; row++)
		{
			for (int column = 0; column < n; column++)
			{
				Atranspose[column * m + row] = A[row * n + column];
			}
		}
	}

	/// <summary>
	/// An iterator holding address 0.
	/// </summary>
	internal unsafe static std.rt* InitIterator(std.rt* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}
}
