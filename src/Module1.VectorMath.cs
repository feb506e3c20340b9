internal partial class Module1
{
  /// <summary>
  /// Subtracts component by component in double; the float at offset 0 is x, 4 is y and 8 is z. The
  /// sum of squares is narrowed to float before the root, so the precision is float even though the
  /// differences are double.
  /// </summary>
  internal static unsafe float Vector3dDistance(Vector3d* vector, Vector3d* toDo)
  {
    double dy = (double)*(float*)((nint)toDo + 4) - *(float*)((nint)vector + 4);
    double dx = (double)*(float*)toDo - *(float*)vector;
    double dz = (double)*(float*)((nint)toDo + 8) - *(float*)((nint)vector + 8);
    return (float)System.Math.Sqrt((float)(dx * dx + dy * dy + dz * dz));
  }

  /// <summary>
  /// Same sum of squared differences as Vector3dDistanceSquared, but returned as double without
  /// narrowing. Callers comparing against a squared threshold can skip the square root this way.
  /// </summary>
  internal static unsafe double Vector3dDistanceSquaredPrecise(Vector3d* vector, Vector3d* toDo)
  {
    double dy = (double)*(float*)((nint)toDo + 4) - *(float*)((nint)vector + 4);
    double dx = (double)*(float*)toDo - *(float*)vector;
    double dz = (double)*(float*)((nint)toDo + 8) - *(float*)((nint)vector + 8);
    return dx * dx + dy * dy + dz * dz;
  }

  internal static unsafe float Vector3dDistanceSquared(Vector3d* vector, Vector3d* toDo)
  {
    double dy = (double)*(float*)((nint)toDo + 4) - *(float*)((nint)vector + 4);
    double dx = (double)*(float*)toDo - *(float*)vector;
    double dz = (double)*(float*)((nint)toDo + 8) - *(float*)((nint)vector + 8);
    return (float)(dx * dx + dy * dy + dz * dz);
  }

  /// <summary>
  /// Computes direction − 2(direction·normal)·normal, the mirror of direction about the plane whose
  /// normal is normal; normal is expected to be unit length. For example, direction (1,−1,0) and
  /// normal (0,1,0) give val = −2, so the result is (1,1,0). Each output component reads only its
  /// own component of direction, so result may be the same pointer as direction.
  /// </summary>
  internal static unsafe Vector3d* Vector3dReflect(Vector3d* vector, Vector3d* result, Vector3d* direction, Vector3d* normal)
  {
    float val = (float)((double)*(float*)direction * *(float*)normal + (double)*(float*)((nint)direction + 4) * *(float*)((nint)normal + 4) + (double)*(float*)((nint)direction + 8) * *(float*)((nint)normal + 8)) * 2f;
    *(float*)result = (float)(0.0 - (float)((double)(float)((double)*(float*)normal * val) - *(float*)direction));
    *(float*)((nint)result + 4) = (float)(0.0 - (float)((double)(float)((double)val * *(float*)((nint)normal + 4)) - *(float*)((nint)direction + 4)));
    *(float*)((nint)result + 8) = (float)(0.0 - (float)((double)(float)((double)*(float*)((nint)normal + 8) * val) - *(float*)((nint)direction + 8)));
    return result;
  }

  /// <summary>
  /// True only when every component differs by strictly less than threshold. A threshold of zero
  /// therefore never matches, not even for identical vectors.
  /// </summary>
  internal static unsafe bool Vector3dNearlyEquals(Vector3d* vector1, Vector3d* vector2, float threshold)
  {
    if (System.Math.Abs((float)((double)*(float*)vector1 - *(float*)vector2)) < threshold && System.Math.Abs((float)((double)*(float*)((nint)vector1 + 4) - *(float*)((nint)vector2 + 4))) < threshold && System.Math.Abs((float)((double)*(float*)((nint)vector1 + 8) - *(float*)((nint)vector2 + 8))) < threshold)
      return true;
    return false;
  }

  /// <summary>
  /// Exact float comparison of x, y and z. A NaN component never equals itself, so such a vector
  /// compares unequal even to itself.
  /// </summary>
  internal static unsafe bool Vector3dEquals(Vector3d* toBeTested1, Vector3d* toBeTested2)
  {
    if (*(float*)toBeTested1 != *(float*)toBeTested2 || *(float*)((nint)toBeTested1 + 4) != *(float*)((nint)toBeTested2 + 4) || *(float*)((nint)toBeTested1 + 8) != *(float*)((nint)toBeTested2 + 8))
      return false;
    return true;
  }

  /// <summary>
  /// Divides in place by the Euclidean length. A zero vector has length 0 and is left unchanged
  /// rather than becoming NaN.
  /// </summary>
  internal static unsafe void Vector3dNormalize(Vector3d* vector)
  {
    double y = *(float*)((nint)vector + 4);
    double x = *(float*)vector;
    double z = *(float*)((nint)vector + 8);
    float length = (float)System.Math.Sqrt((float)(x * x + y * y + z * z));
    if (length != 0f)
    {
      *(float*)vector = (float)((double)*(float*)vector / length);
      *(float*)((nint)vector + 4) = (float)((double)*(float*)((nint)vector + 4) / length);
      *(float*)((nint)vector + 8) = (float)((double)*(float*)((nint)vector + 8) / length);
    }
  }

  internal static unsafe float Vector3dLength(Vector3d* vector)
  {
    double y = *(float*)((nint)vector + 4);
    double x = *(float*)vector;
    double z = *(float*)((nint)vector + 8);
    return (float)System.Math.Sqrt((float)(x * x + y * y + z * z));
  }

  /// <summary>
  /// Returns the squared length without the square root, which is cheaper when only ordering or
  /// comparison against a squared bound matters.
  /// </summary>
  internal static unsafe float Vector3dLengthSquared(Vector3d* vector)
  {
    double y = *(float*)((nint)vector + 4);
    double x = *(float*)vector;
    double z = *(float*)((nint)vector + 8);
    return (float)((float)(x * x) + y * y + z * z);
  }

  /// <summary>
  /// Returns the angle in radians as acos(a·b / (|a||b|)). For (1,0,0) and (0,1,0) the dot product
  /// is 0, so the result is acos(0) = π/2. If either input has zero length the divisor is zero and
  /// the result is NaN.
  /// </summary>
  internal static unsafe float Vector3dAngle(Vector3d* first, Vector3d* second)
  {
    double firstY = *(float*)((nint)first + 4);
    double firstX = *(float*)first;
    double firstZ = *(float*)((nint)first + 8);
    float firstLength = (float)System.Math.Sqrt((float)(firstX * firstX + firstY * firstY + firstZ * firstZ));
    double secondY = *(float*)((nint)second + 4);
    double secondX = *(float*)second;
    double secondZ = *(float*)((nint)second + 8);
    float secondLength = (float)System.Math.Sqrt((float)(secondY * secondY + secondX * secondX + secondZ * secondZ));
    float dot = (float)((double)*(float*)((nint)second + 4) * *(float*)((nint)first + 4) + (double)*(float*)first * *(float*)second + (double)*(float*)((nint)second + 8) * *(float*)((nint)first + 8));
    return (float)System.Math.Acos((float)((double)dot / (float)((double)secondLength * firstLength)));
  }

  internal static unsafe float Vector3dDot(Vector3d* first, Vector3d* second)
  {
    return (float)((double)*(float*)((nint)first + 4) * *(float*)((nint)second + 4) + (double)*(float*)first * *(float*)second + (double)*(float*)((nint)first + 8) * *(float*)((nint)second + 8));
  }

  /// <summary>
  /// Standard right-handed cross product. Each component is written as soon as it is computed, so
  /// result must not point at first or second. Later components read values that an earlier write
  /// would already have replaced.
  /// </summary>
  internal static unsafe Vector3d* Vector3dCross(Vector3d* result, Vector3d* first, Vector3d* second)
  {
    *(float*)result = (float)((double)*(float*)((nint)first + 4) * *(float*)((nint)second + 8) - (double)*(float*)((nint)first + 8) * *(float*)((nint)second + 4));
    *(float*)((nint)result + 4) = (float)((double)*(float*)((nint)first + 8) * *(float*)second - (double)*(float*)first * *(float*)((nint)second + 8));
    *(float*)((nint)result + 8) = (float)((double)*(float*)((nint)second + 4) * *(float*)first - (double)*(float*)second * *(float*)((nint)first + 4));
    return result;
  }

  /// <summary>
  /// Fills result with radius at offset 0, polar angle from the +z axis at offset 4, and azimuth at
  /// offset 8.
  /// </summary>
  internal static unsafe SphericalCoords* Vector3dToSpherical(Vector3d* vector, SphericalCoords* result)
  {
    *(float*)((nint)result + 8) = 0f;
    double y = *(float*)((nint)vector + 4);
    double x = *(float*)vector;
    double xSquared = x * x;
    double z = *(float*)((nint)vector + 8);
    float radius = (float)System.Math.Sqrt((float)(y * y + xSquared + z * z));
    *(float*)result = radius;
    // planar is the length of the projection onto the x-y plane, used as the divisor for the
    // azimuth.
    float planar = (float)System.Math.Sqrt((float)(y * y + xSquared));
    *(float*)((nint)result + 4) = (float)System.Math.Acos((float)((double)*(float*)((nint)vector + 8) / radius));
    // asin alone covers only −π/2..π/2, so for negative x the angle is mirrored as π − asin. For
    // example, (−1,0,0) gives radius 1, polar π/2 and azimuth π − 0 = π. A vector on the z axis
    // has planar 0, and y/planar is then NaN.
    if (*(float*)vector >= 0f)
      *(float*)((nint)result + 8) = (float)System.Math.Asin((float)((double)*(float*)((nint)vector + 4) / planar));
    else
      *(float*)((nint)result + 8) = (float)(3.141592653589793 - (float)System.Math.Asin((float)((double)*(float*)((nint)vector + 4) / planar)));
    return result;
  }

  /// <summary>
  /// Maps each component from −1..1 to 0..1 through (v + 1) / 2: −1 becomes 0, 0 becomes 0.5 and 1
  /// becomes 1.
  /// </summary>
  internal static unsafe Vector3d* Vector3dToUnitRange(Vector3d* vector, Vector3d* result)
  {
    *(float*)result = (float)((*(float*)vector + 1D) * 0.5);
    *(float*)((nint)result + 4) = (float)((*(float*)((nint)vector + 4) + 1D) * 0.5);
    *(float*)((nint)result + 8) = (float)((*(float*)((nint)vector + 8) + 1D) * 0.5);
    return result;
  }

  /// <summary>
  /// Exposes the vector as a float array of x, y, z in memory order, without copying.
  /// </summary>
  internal static unsafe float* Vector3dValues(Vector3d* vector)
  {
    return (float*)vector;
  }

  internal static unsafe SphericalCoords* SphericalCoordsInit(SphericalCoords* coords)
  {
    *(float*)coords = 0f;
    *(float*)((nint)coords + 4) = 0f;
    *(float*)((nint)coords + 8) = 0f;
    return coords;
  }

  /// <summary>
  /// fabsf, fabs and abs all widen to double, take the absolute value and narrow back, which is
  /// exact for any float.
  /// </summary>
  internal static float fabsf(float _X)
  {
    return (float)System.Math.Abs((double)_X);
  }

  internal static float fabs(float _X)
  {
    return (float)System.Math.Abs((double)_X);
  }

  /// <summary>
  /// Sets x, y and z to zero and w to 1, the homogeneous form of the origin point.
  /// </summary>
  internal static unsafe Vector4d* Vector4dInit(Vector4d* vector)
  {
    *(float*)vector = 0f;
    *(float*)((nint)vector + 4) = 0f;
    *(float*)((nint)vector + 8) = 0f;
    *(float*)((nint)vector + 12) = 1f;
    return vector;
  }

  internal static unsafe Vector4d* Vector4dInit(Vector4d* vector, float newX, float newY, float newZ, float newW)
  {
    *(float*)vector = newX;
    *(float*)((nint)vector + 4) = newY;
    *(float*)((nint)vector + 8) = newZ;
    *(float*)((nint)vector + 12) = newW;
    return vector;
  }

  /// <summary>
  /// Multiplies all four components, including w, by scale.
  /// </summary>
  internal static unsafe Vector4d* Vector4dScale(Vector4d* vector, Vector4d* result, float scale)
  {
    *(float*)result = (float)((double)(*(float*)vector) * (double)scale);
    *(float*)((nint)result + 4) = (float)((double)(*(float*)((nint)vector + 4)) * (double)scale);
    *(float*)((nint)result + 8) = (float)((double)(*(float*)((nint)vector + 8)) * (double)scale);
    *(float*)((nint)result + 12) = (float)((double)(*(float*)((nint)vector + 12)) * (double)scale);
    return result;
  }

  /// <summary>
  /// Stores vector − other component by component. Each component is read just before its own
  /// write, so result may alias either input.
  /// </summary>
  internal static unsafe Vector4d* Vector4dSubtract(Vector4d* vector, Vector4d* result, Vector4d* other)
  {
    *(float*)result = (float)((double)(*(float*)vector) - (double)(*(float*)other));
    *(float*)((nint)result + 4) = (float)((double)(*(float*)((nint)vector + 4)) - (double)(*(float*)((nint)other + 4)));
    *(float*)((nint)result + 8) = (float)((double)(*(float*)((nint)vector + 8)) - (double)(*(float*)((nint)other + 8)));
    *(float*)((nint)result + 12) = (float)((double)(*(float*)((nint)vector + 12)) - (double)(*(float*)((nint)other + 12)));
    return result;
  }

  internal static unsafe Vector4d* Vector4dAdd(Vector4d* vector, Vector4d* result, Vector4d* other)
  {
    *(float*)result = (float)((double)(*(float*)other) + (double)(*(float*)vector));
    *(float*)((nint)result + 4) = (float)((double)(*(float*)((nint)other + 4)) + (double)(*(float*)((nint)vector + 4)));
    *(float*)((nint)result + 8) = (float)((double)(*(float*)((nint)other + 8)) + (double)(*(float*)((nint)vector + 8)));
    *(float*)((nint)result + 12) = (float)((double)(*(float*)((nint)other + 12)) + (double)(*(float*)((nint)vector + 12)));
    return result;
  }

  /// <summary>
  /// Returns false only when all four components are exactly equal; any difference, or any NaN
  /// component, yields true.
  /// </summary>
  internal static unsafe bool Vector4dNotEquals(Vector4d* vector, Vector4d* other)
  {
    if (*(float*)vector == *(float*)other && *(float*)((nint)vector + 4) == *(float*)((nint)other + 4) && *(float*)((nint)vector + 8) == *(float*)((nint)other + 8) && *(float*)((nint)vector + 12) == *(float*)((nint)other + 12))
      return false;
    return true;
  }

  /// <summary>
  /// Index 0–3 selects x, y, z or w; any other index returns 0 instead of reading past the four
  /// floats.
  /// </summary>
  internal static unsafe float Vector4dComponent(Vector4d* vector, uint index)
  {
    switch (index)
    {
      case 0u:
        return *(float*)vector;
      case 1u:
        return *(float*)((nint)vector + 4);
      case 2u:
        return *(float*)((nint)vector + 8);
      case 3u:
        return *(float*)((nint)vector + 12);
      default:
        return 0f;
    }
  }

  /// <summary>
  /// All four components are read into locals before any write, so result may be the same pointer
  /// as vector.
  /// </summary>
  internal static unsafe Vector4d* Vector4dNegate(Vector4d* vector, Vector4d* result)
  {
    float x = -*(float*)vector;
    float y = -*(float*)((nint)vector + 4);
    float z = -*(float*)((nint)vector + 8);
    float w = -*(float*)((nint)vector + 12);
    *(float*)result = x;
    *(float*)((nint)result + 4) = y;
    *(float*)((nint)result + 8) = z;
    *(float*)((nint)result + 12) = w;
    return result;
  }

  /// <summary>
  /// Same strict per-component test as Vector3dNearlyEquals, extended to w.
  /// </summary>
  internal static unsafe bool Vector4dNearlyEquals(Vector4d* vector1, Vector4d* vector2, float threshold)
  {
    if (System.Math.Abs((float)((double)*(float*)vector1 - *(float*)vector2)) < threshold && System.Math.Abs((float)((double)*(float*)((nint)vector1 + 4) - *(float*)((nint)vector2 + 4))) < threshold && System.Math.Abs((float)((double)*(float*)((nint)vector1 + 8) - *(float*)((nint)vector2 + 8))) < threshold && System.Math.Abs((float)((double)*(float*)((nint)vector1 + 12) - *(float*)((nint)vector2 + 12))) < threshold)
      return true;
    return false;
  }

  /// <summary>
  /// Normalizes over all four components, w included. A zero-length vector is left as it is.
  /// </summary>
  internal static unsafe void Vector4dNormalize(Vector4d* vector)
  {
    double y = *(float*)((nint)vector + 4);
    double x = *(float*)vector;
    double z = *(float*)((nint)vector + 8);
    double w = *(float*)((nint)vector + 12);
    float length = (float)System.Math.Sqrt((float)(x * x + y * y + z * z + w * w));
    if (length != 0f)
    {
      *(float*)vector = (float)((double)*(float*)vector / length);
      *(float*)((nint)vector + 4) = (float)((double)*(float*)((nint)vector + 4) / length);
      *(float*)((nint)vector + 8) = (float)((double)*(float*)((nint)vector + 8) / length);
      *(float*)((nint)vector + 12) = (float)((double)*(float*)((nint)vector + 12) / length);
    }
  }

  internal static unsafe float Vector4dLength(Vector4d* vector)
  {
    double y = *(float*)((nint)vector + 4);
    double x = *(float*)vector;
    double z = *(float*)((nint)vector + 8);
    double w = *(float*)((nint)vector + 12);
    return (float)System.Math.Sqrt((float)(x * x + y * y + z * z + w * w));
  }

  internal static unsafe float Vector4dDot(Vector4d* first, Vector4d* second)
  {
    return (float)((double)*(float*)((nint)first + 4) * *(float*)((nint)second + 4) + (double)*(float*)first * *(float*)second + (double)*(float*)((nint)first + 8) * *(float*)((nint)second + 8) + (double)*(float*)((nint)first + 12) * *(float*)((nint)second + 12));
  }

  /// <summary>
  /// Zeroes all sixteen floats, a 4×4 matrix of 64 bytes.
  /// </summary>
  internal static unsafe Matrix2d* MatrixInit(Matrix2d* matrix)
  {
    uint count = 16u;
    long index = 0L;
    do
    {
      *(float*)(index * 4 + (nint)matrix) = 0f;
      index++;
    }
    while ((ulong)index < (ulong)count);
    return matrix;
  }

  /// <summary>
  /// Copies sixteen doubles from newVals into the matrix, narrowing each to float. newVals must
  /// hold at least sixteen values.
  /// </summary>
  internal static unsafe Matrix2d* MatrixInit(Matrix2d* matrix, double* newVals)
  {
    for (int index = 0; index < 16; index++)
    {
      *(float*)(index * 4 + (nint)matrix) = (float)newVals[index];
    }
    return matrix;
  }

  /// <summary>
  /// Returns a pointer to float number index. Rows are sixteen bytes, so index 5 is row 1, column
  /// 1, at byte 20.
  /// </summary>
  internal static unsafe float* MatrixElement(Matrix2d* matrix, int index)
  {
    return (float*)(index * 4 + (nint)matrix);
  }

  internal static unsafe void MatrixClear(Matrix2d* matrix)
  {
    uint count = 16u;
    long index = 0L;
    do
    {
      *(float*)(index * 4 + (nint)matrix) = 0f;
      index++;
    }
    while ((ulong)index < (ulong)count);
  }

  /// <summary>
  /// After clearing, bytes 0, 20, 40 and 60 are elements 0, 5, 10 and 15, the main diagonal of the
  /// 4×4 matrix.
  /// </summary>
  internal static unsafe void MatrixSetIdentity(Matrix2d* matrix)
  {
    uint count = 16u;
    long index = 0L;
    do
    {
      *(float*)(index * 4 + (nint)matrix) = 0f;
      index++;
    }
    while ((ulong)index < (ulong)count);
    *(float*)matrix = 1f;
    *(float*)((nint)matrix + 20) = 1f;
    *(float*)((nint)matrix + 40) = 1f;
    *(float*)((nint)matrix + 60) = 1f;
  }

  /// <summary>
  /// Builds the rotation about the axis (x,y,z) by theta radians from the axis-angle formula.
  /// Row-major element [r][c] sits at byte r*16 + c*4.
  /// </summary>
  internal static unsafe void MatrixSetRotation(Matrix2d* matrix, float x, float y, float z, float theta)
  {
    double dx = x;
    double dy = y;
    double dz = z;
    float length = (float)System.Math.Sqrt((float)(dy * dy + dx * dx + dz * dz));
    // An axis shorter than 1e-6 cannot be normalized reliably, so the matrix is left untouched in
    // that case.
    if (!(length < 1E-06))
    {
      x = (float)((double)x / length);
      y = (float)((double)y / length);
      z = (float)((double)z / length);
      // For an axis of (0,0,1) and a theta of π/2, cos ≈ 0 and sin = 1. That makes [0][1] = −1 and
      // [1][0] = 1, so x turns toward y.
      float cos = (float)System.Math.Cos((double)theta);
      float sin = (float)System.Math.Sin((double)theta);
      float oneMinusCos = (float)(1.0 - cos);
      // Products such as x·y·(1−cos) and z·sin are shared by the symmetric element pairs, which is
      // why they are computed once.
      double xFactor = (double)oneMinusCos * x;
      *(float*)matrix = (float)(x * xFactor + cos);
      double xy = y * xFactor;
      double zSin = (double)sin * z;
      *(float*)((nint)matrix + 4) = (float)(xy - zSin);
      double xz = z * xFactor;
      double ySin = (double)sin * y;
      *(float*)((nint)matrix + 8) = (float)(ySin + xz);
      *(float*)((nint)matrix + 12) = 0f;
      *(float*)((nint)matrix + 16) = (float)(zSin + xy);
      double yFactor = (double)oneMinusCos * y;
      *(float*)((nint)matrix + 20) = (float)(y * yFactor + cos);
      double yz = z * yFactor;
      double xSin = (double)sin * x;
      *(float*)((nint)matrix + 24) = (float)(yz - xSin);
      *(float*)((nint)matrix + 28) = 0f;
      *(float*)((nint)matrix + 32) = (float)(xz - ySin);
      *(float*)((nint)matrix + 36) = (float)(xSin + yz);
      *(float*)((nint)matrix + 40) = (float)((double)oneMinusCos * z * z + cos);
      *(float*)((nint)matrix + 44) = 0f;
    }
  }

  /// <summary>
  /// Each row is four floats, sixteen bytes. A row whose squared length falls below 0.9 counts as
  /// degenerate, and the matrix is reset to the identity before false is returned; values above one always
  /// pass.
  /// </summary>
  internal static unsafe bool MatrixHasUnitRows(Matrix2d* matrix)
  {
    for (int row = 0; row < 4; row++)
    {
      // values points at the start of row number row, four floats long.
      float* values = (float*)((nint)matrix + row * 16);
      // PowInt(v, 2) is v*v. A row of (0.9,0,0,0) sums to 0.81, falls below 0.9 and triggers the
      // reset.
      float sum = (float)((double)PowInt(values[1], 2) + (double)PowInt(values[0], 2) + PowInt(values[2], 2) + PowInt(values[3], 2));
      if (System.Math.Abs(sum) < 0.9)
      {
        MatrixSetIdentity(matrix);
        return false;
      }
    }
    return true;
  }

  internal static unsafe void MatrixSetRow(Matrix2d* matrix, int which, Vector3d* vals)
  {
    // which selects a row by its sixteen-byte offset. The three vector components fill columns 0–2
    // and column 3 is set to zero.
    Matrix2d* row = (Matrix2d*)((nint)matrix + which * 16);
    *(float*)row = *(float*)vals;
    *(float*)((nint)row + 4) = *(float*)((nint)vals + 4);
    *(float*)((nint)row + 8) = *(float*)((nint)vals + 8);
    *(float*)((nint)row + 12) = 0f;
  }

  internal static float abs(float _X)
  {
    return (float)System.Math.Abs((double)_X);
  }

  /// <summary>
  /// Exponentiation by squaring over the bits of |_Y|. For 3^5 (binary 101), bit 1 gives a result
  /// of 3; _X is squared to 9, whose bit is 0, then to 81, whose bit is 1, giving a result of 243.
  /// An exponent of 0 leaves the result at 1.
  /// </summary>
  internal static float PowInt(float _X, int _Y)
  {
    uint exponent = ((_Y < 0) ? ((uint)(-_Y)) : ((uint)_Y));
    float _CxZero = 1f;
    while (true)
    {
      if ((exponent & 1) != 0)
      {
        _CxZero = (float)((double)_CxZero * _X);
      }
      exponent >>= 1;
      if (exponent == 0)
      {
        break;
      }
      double square = _X;
      _X = (float)(square * square);
    }
    // For a negative exponent the power is computed for |_Y| and then inverted, so PowInt(2, −2) =
    // 1/4 = 0.25.
    if (_Y < 0)
    {
      return (float)(1.0 / (double)_CxZero);
    }
    return (float)(double)_CxZero;
  }

  /// <summary>
  /// Thin alias that forwards to PowInt.
  /// </summary>
  internal static float pow(float _X, int _Y)
  {
    return PowInt(_X, _Y);
  }

  /// <summary>
  /// SphereSorterInit and SphereSorterRelease do no work; the first only hands back its pointer.
  /// </summary>
  internal static unsafe SphereSorter* SphereSorterInit(SphereSorter* sorter)
  {
    return sorter;
  }

  internal static unsafe void SphereSorterRelease(SphereSorter* sorter)
  {
  }

  /// <summary>
  /// Same squared distance as Vector3dDistanceSquared, computed in double and narrowed to float.
  /// </summary>
  internal static unsafe float AtomDistanceSquared(Vector3d* moving_point, Vector3d* atomCoord)
  {
    double dy = (double)*(float*)((nint)moving_point + 4) - *(float*)((nint)atomCoord + 4);
    double dx = (double)*(float*)moving_point - *(float*)atomCoord;
    double dz = (double)*(float*)((nint)moving_point + 8) - *(float*)((nint)atomCoord + 8);
    return (float)(dx * dx + dy * dy + dz * dz);
  }

  /// <summary>
  /// Quicksort over the range top..bottom. The left part up to pivot is sorted by recursion, while
  /// the right part is handled by looping with top = pivot + 1 instead of a second recursive call,
  /// which limits recursion to one branch per split.
  /// </summary>
  internal static unsafe void SortDistances(DistanceInfo* list, float top, float bottom)
  {
    if (top < bottom)
    {
      do
      {
        float pivot = Partition(list, top, bottom);
        SortDistances(list, top, pivot);
        top = pivot + 1f;
      }
      while (top < bottom);
    }
  }

  /// <summary>
  /// Same loop-and-recurse quicksort over the vector container, using the Partition overload for
  /// that container.
  /// </summary>
  internal static unsafe void SortDistances(std.vector_distance_info* list, float top, float bottom)
  {
    if (top < bottom)
    {
      do
      {
        float pivot = Partition(list, top, bottom);
        SortDistances(list, top, pivot);
        top = pivot + 1f;
      }
      while (top < bottom);
    }
  }

  /// <summary>
  /// The vector is three words: first element at offset 0, one-past-last at offset 4 and capacity
  /// end at offset 8. It is full when last equals capacity end.
  /// </summary>
  internal static unsafe void IntVectorPushBack(std.vector_int* vector, int* _Val)
  {
    uint last = (uint)(*(int*)((nint)vector + 4));
    bool full = (int)last == *(int*)((nint)vector + 8);
    int* source = _Val;
    // If _Val points inside the vector's own storage, it is saved as an index because Reserve may
    // move the storage. source is then rebuilt from the new base after growth.
    if ((nuint)_Val < last && (uint)(*(int*)vector) <= (nuint)_Val)
    {
      nint index = ((nint)_Val - *(int*)vector) >> 2;
      if (full)
        Reserve(vector, 1u);
      source = (int*)(index * 4 + *(int*)vector);
    }
    else if (full)
    {
      Reserve(vector, 1u);
    }
    // The new element is written at the old one-past-last position, and last then advances by one
    // int (four bytes).
    int* target = (int*)(*(int*)((nint)vector + 4));
    bool stored = false;
    try
    {
      if (target != null)
        *target = *source;
      stored = true;
    }
    finally
    {
      if (!stored)
        delete((void*)target, (void*)target);
    }
    *(int*)((nint)vector + 4) += 4;
  }

  /// <summary>
  /// Makes a hold a copy of _Right's eight-byte elements. Assigning a vector to itself does
  /// nothing.
  /// </summary>
  internal static unsafe std.vector_distance_info* DistanceVectorAssign(std.vector_distance_info* a, std.vector_distance_info* _Right)
  {
    if (a != _Right)
    {
      OrphanIterators((std._Container_base0*)a);
      int rightLast = *(int*)((nint)_Right + 4);
      int rightFirst = *(int*)_Right;
      int rightCount = (rightLast - rightFirst) >> 3;
      // An empty source just clears a.
      if (rightCount == 0)
      {
        Clear(a);
      }
      else
      {
        int first = *(int*)a;
        int count = (*(int*)((nint)a + 4) - first) >> 3;
        // When _Right fits within a's current size, the elements are copied over the existing ones
        // and last is moved to first + rightCount*8.
        if ((uint)rightCount <= (uint)count)
        {
          CopyRange((DistanceInfo*)rightFirst, (DistanceInfo*)rightLast, (DistanceInfo*)first);
          *(int*)((nint)a + 4) = ((*(int*)((nint)_Right + 4) - *(int*)_Right) >> 3) * 8 + *(int*)a;
        }
        else if ((uint)rightCount <= (uint)((*(int*)((nint)a + 8) - first) >> 3))
        {
          // When _Right fits within capacity but exceeds the current size, the first count
          // elements overwrite existing slots. The remainder is constructed after the old last.
          // For example, with a size of 3, a capacity of 8 and a source of 5, three are copied and
          // two are constructed.
          DistanceInfo* middle = (DistanceInfo*)(count * 8 + rightFirst);
          CopyRange((DistanceInfo*)rightFirst, middle, (DistanceInfo*)first);
          *(int*)((nint)a + 4) = (int)UninitializedCopy(a, middle, (DistanceInfo*)*(int*)((nint)_Right + 4), (DistanceInfo*)*(int*)((nint)a + 4));
        }
        else
        {
          // Otherwise the old storage is released and Buy reserves room for unsignedCount elements
          // before everything is copied in.
          if (first != 0)
            delete((void*)first);
          uint unsignedCount = (uint)((*(int*)((nint)_Right + 4) - *(int*)_Right) >> 3);
          if (Buy(a, unsignedCount))
          {
            *(int*)((nint)a + 4) = (int)UninitializedCopy(a, (DistanceInfo*)*(int*)_Right, (DistanceInfo*)*(int*)((nint)_Right + 4), (DistanceInfo*)*(int*)a);
          }
        }
      }
    }
    return a;
  }

  /// <summary>
  /// Zeroes the three pointer words, leaving an empty list with no storage.
  /// </summary>
  internal static unsafe std.vector_vector3d* ListInit(std.vector_vector3d* list)
  {
    *(int*)list = 0;
    *(int*)((nint)list + 4) = 0;
    *(int*)((nint)list + 8) = 0;
    return list;
  }

  /// <summary>
  /// Same zeroing as ListInit; the allocator argument is not read.
  /// </summary>
  internal static unsafe std.hj* ListInitWithAllocator(std.hj* list, std.allocator_vector3d* _Al)
  {
    *(int*)list = 0;
    *(int*)((nint)list + 4) = 0;
    *(int*)((nint)list + 8) = 0;
    return list;
  }

  /// <summary>
  /// AllocatorInit and AllocatorAssign return the allocator pointer unchanged and copy nothing.
  /// </summary>
  internal static unsafe std.allocator_vector3d* AllocatorInit(std.allocator_vector3d* allocator)
  {
    return allocator;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.allocator_vector3d* AllocatorAssign(std.allocator_vector3d* allocator, std.allocator_vector3d* other)
  {
    return allocator;
  }

  /// <summary>
  /// The begin iterator stores the vector's first-element pointer, and the end iterator stores its
  /// one-past-last pointer from offset 4.
  /// </summary>
  internal static unsafe std.vector_distance_info_iterator* DistanceVectorBegin(std.vector_distance_info* vector, std.vector_distance_info_iterator* iterator)
  {
    *(int*)iterator = *(int*)vector;
    return iterator;
  }

  internal static unsafe std.vector_distance_info_iterator* DistanceVectorEnd(std.vector_distance_info* vector, std.vector_distance_info_iterator* iterator)
  {
    *(int*)iterator = *(int*)((nint)vector + 4);
    return iterator;
  }
}
