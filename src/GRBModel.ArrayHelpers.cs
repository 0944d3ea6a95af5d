/*
 * Converts model handles and attribute values between 1-, 2- and 3-dimensional arrays and flat
 * buffers, checks shapes, and copies slices of arrays. The index builders and the value copiers
 * all walk arrays in the same row-major order, with the last index varying fastest. Because of
 * that shared order, position k of a flat buffer always refers to the same element whether it was
 * produced from handles or from values. The class also caches the model's update mode and scans
 * its tracked element lists for indexes that mark pending deletions. A nested EnvParameters class
 * exposes double-valued parameters as properties that forward to Get and Set.
 */
using System;
using System.Collections.Generic;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

#pragma warning disable SA1317 // Field names must begin with lower-case letter


namespace Gurobi
{
  /// <summary>Model class.</summary>
  public partial class GRBModel :
    IDisposable
  {
#region Private Methods

    /// <summary>
    /// Flattens a GRBConstr array of rank dim, passed as object, into the row numbers of its
    /// elements. Elements are read in row-major order; in a 2x2 array, [0,0], [0,1], [1,0] and
    /// [1,1] fill positions 0 to 3. The method stops at the first negative row number with
    /// ERROR_NOT_IN_MODEL, so a partly filled array is never returned. If o is not the array type
    /// that dim selects, the cast throws InvalidCastException.
    /// </summary>
    private static int[] setconstrsind(object o, int dim)
    {
      // The rank is checked before any cast. An unsupported dim therefore fails with
      // ERROR_INVALID_ARGUMENT instead of matching no case and returning the initial null.
      if (dim < 1 || dim > 3)
        throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

      int[] ind = null;
      int n;
      int i = 0;

      switch (dim)
      {
        case 1:
          {
            GRBConstr[] constrs1d = (GRBConstr[])o;
            n = constrs1d.Length;
            // One slot per element. An empty array gives an empty result without any membership
            // check.
            ind = new int[n];

            for (int j = 0; j < constrs1d.Length; j++)
            {
              int val = constrs1d[j].rowno;
              // The method treats a negative row number as an element that is not in the model.
              if (val < 0)
                throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
              ind[i++] = val;
            }
            break;
          }

        case 2:
          {
            GRBConstr[,] constrs2d = (GRBConstr[,])o;
            // The element count is the product of the extents; a 3x4 array gives 12 slots, and i
            // ends at 12.
            n = constrs2d.GetLength(0) * constrs2d.GetLength(1);
            ind = new int[n];

            // The first index is the outer loop, so [j,k] lands at j*GetLength(1)+k. In a 3x4
            // array, [2,1] lands at 2*4+1 = 9.
            for (int j = 0; j < constrs2d.GetLength(0); j++)
              for (int k = 0; k < constrs2d.GetLength(1); k++)
              {
                int val = constrs2d[j, k].rowno;
                if (val < 0)
                  throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                ind[i++] = val;
              }
            break;
          }

        case 3:
          {
            GRBConstr[,,] constrs3d = (GRBConstr[,,])o;
            // If any extent is zero, the product is zero and the result is empty.
            n = constrs3d.GetLength(0) * constrs3d.GetLength(1) * constrs3d.GetLength(2);
            ind = new int[n];

            // [j,k,l] lands at (j*d1+k)*d2+l, where d1 and d2 are the second and third extents. In
            // a 2x3x4 array, [1,2,3] lands at (1*3+2)*4+3 = 23, the last slot.
            for (int j = 0; j < constrs3d.GetLength(0); j++)
              for (int k = 0; k < constrs3d.GetLength(1); k++)
                for (int l = 0; l < constrs3d.GetLength(2); l++)
                {
                  int val = constrs3d[j, k, l].rowno;
                  if (val < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                  ind[i++] = val;
                }
            break;
          }
      }

      return ind;
    }

    /// <summary>
    /// Same flattening and validation as the GRBConstr version, but it reads the index field of
    /// each GRBQConstr.
    /// </summary>
    private static int[] setqconstrsind(object o, int dim)
    {
      if (dim < 1 || dim > 3)
        throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

      int[] ind = null;
      int n;
      int i = 0;

      switch (dim)
      {
        case 1:
          {
            GRBQConstr[] constrs1d = (GRBQConstr[])o;
            n = constrs1d.Length;
            ind = new int[n];

            for (int j = 0; j < constrs1d.Length; j++)
            {
              // A negative index raises the same not-in-model error and aborts the whole
              // conversion.
              int val = constrs1d[j].index;
              if (val < 0)
                throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
              ind[i++] = val;
            }
            break;
          }

        case 2:
          {
            GRBQConstr[,] constrs2d = (GRBQConstr[,])o;
            n = constrs2d.GetLength(0) * constrs2d.GetLength(1);
            ind = new int[n];

            for (int j = 0; j < constrs2d.GetLength(0); j++)
              for (int k = 0; k < constrs2d.GetLength(1); k++)
              {
                int val = constrs2d[j, k].index;
                if (val < 0)
                  throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                ind[i++] = val;
              }
            break;
          }

        case 3:
          {
            GRBQConstr[,,] constrs3d = (GRBQConstr[,,])o;
            n = constrs3d.GetLength(0) * constrs3d.GetLength(1) * constrs3d.GetLength(2);
            ind = new int[n];

            for (int j = 0; j < constrs3d.GetLength(0); j++)
              for (int k = 0; k < constrs3d.GetLength(1); k++)
                for (int l = 0; l < constrs3d.GetLength(2); l++)
                {
                  int val = constrs3d[j, k, l].index;
                  if (val < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                  ind[i++] = val;
                }
            break;
          }
      }

      return ind;
    }

    /// <summary>
    /// Same flattening as above for GRBGenConstr arrays, using each element's index field.
    /// </summary>
    private static int[] setgenconstrsind(object o, int dim)
    {
      if (dim < 1 || dim > 3)
        throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

      int[] ind = null;
      int n;
      int i = 0;

      switch (dim)
      {
        case 1:
          {
            GRBGenConstr[] constrs1d = (GRBGenConstr[])o;
            n = constrs1d.Length;
            ind = new int[n];

            for (int j = 0; j < constrs1d.Length; j++)
            {
              // Elements are validated one at a time, in the order in which they are copied.
              int val = constrs1d[j].index;
              if (val < 0)
                throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
              ind[i++] = val;
            }
            break;
          }

        case 2:
          {
            GRBGenConstr[,] constrs2d = (GRBGenConstr[,])o;
            n = constrs2d.GetLength(0) * constrs2d.GetLength(1);
            ind = new int[n];

            for (int j = 0; j < constrs2d.GetLength(0); j++)
              for (int k = 0; k < constrs2d.GetLength(1); k++)
              {
                int val = constrs2d[j, k].index;
                if (val < 0)
                  throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                ind[i++] = val;
              }
            break;
          }

        case 3:
          {
            GRBGenConstr[,,] constrs3d = (GRBGenConstr[,,])o;
            n = constrs3d.GetLength(0) * constrs3d.GetLength(1) * constrs3d.GetLength(2);
            ind = new int[n];

            for (int j = 0; j < constrs3d.GetLength(0); j++)
              for (int k = 0; k < constrs3d.GetLength(1); k++)
                for (int l = 0; l < constrs3d.GetLength(2); l++)
                {
                  int val = constrs3d[j, k, l].index;
                  if (val < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                  ind[i++] = val;
                }
            break;
          }
      }

      return ind;
    }

    /// <summary>
    /// Same flattening as above for GRBNLConstr arrays, using each element's index field.
    /// </summary>
    private static int[] setnlconstrsind(object o, int dim)
    {
      if (dim < 1 || dim > 3)
        throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

      int[] ind = null;
      int n;
      int i = 0;

      switch (dim)
      {
        case 1:
          {
            GRBNLConstr[] constrs1d = (GRBNLConstr[])o;
            n = constrs1d.Length;
            ind = new int[n];

            for (int j = 0; j < constrs1d.Length; j++)
            {
              // Checks membership the same way as the other index builders.
              int val = constrs1d[j].index;
              if (val < 0)
                throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
              ind[i++] = val;
            }
            break;
          }

        case 2:
          {
            GRBNLConstr[,] constrs2d = (GRBNLConstr[,])o;
            n = constrs2d.GetLength(0) * constrs2d.GetLength(1);
            ind = new int[n];

            for (int j = 0; j < constrs2d.GetLength(0); j++)
              for (int k = 0; k < constrs2d.GetLength(1); k++)
              {
                int val = constrs2d[j, k].index;
                if (val < 0)
                  throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                ind[i++] = val;
              }
            break;
          }

        case 3:
          {
            GRBNLConstr[,,] constrs3d = (GRBNLConstr[,,])o;
            n = constrs3d.GetLength(0) * constrs3d.GetLength(1) * constrs3d.GetLength(2);
            ind = new int[n];

            for (int j = 0; j < constrs3d.GetLength(0); j++)
              for (int k = 0; k < constrs3d.GetLength(1); k++)
                for (int l = 0; l < constrs3d.GetLength(2); l++)
                {
                  int val = constrs3d[j, k, l].index;
                  if (val < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
                  ind[i++] = val;
                }
            break;
          }
      }

      return ind;
    }

    /// <summary>
    /// Copies a flat int buffer into the array o, in the same row-major order that the flatteners
    /// use, so values[k] returns to the k-th element read. values must hold at least as many
    /// entries as o has elements, or indexing throws IndexOutOfRangeException; extra entries are
    /// ignored.
    /// </summary>
    private static void setints(object o, int dim, int[] values)
    {
      // k is the running position in the flat buffer, shared by all the nested loops.
      int k = 0;

      // dim is not range-checked here. Any value other than 1, 2 or 3 matches no case and leaves o
      // unchanged.
      switch (dim)
      {
        case 1:
          {
            int[] v = (int[])o;
            for (int i = 0; i < v.Length; i++)
              v[i] = values[k++];
            break;
          }

        case 2:
          {
            int[,] v = (int[,])o;
            // For a 2x2 target, values[0] to values[3] go to [0,0], [0,1], [1,0] and [1,1].
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                v[i, j] = values[k++];
            break;
          }

        case 3:
          {
            int[,,] v = (int[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  v[i, j, l] = values[k++];
            break;
          }
      }
    }

    /// <summary>
    /// Reverse of setints: reads o in row-major order into values, starting at index 0. A buffer
    /// filled here can be written back with setints and lands in the same positions.
    /// </summary>
    private static void getints(object o, int dim, int[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            int[] v = (int[])o;
            // values must be at least as long as o, or the copy throws partway through.
            for (int i = 0; i < v.Length; i++)
              values[k++] = v[i];
            break;
          }

        case 2:
          {
            int[,] v = (int[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                values[k++] = v[i, j];
            break;
          }

        case 3:
          {
            int[,,] v = (int[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  values[k++] = v[i, j, l];
            break;
          }
      }
    }

    /// <summary>
    /// Char counterpart of setints: fills the array o from a flat char buffer in row-major order.
    /// </summary>
    private static void setchars(object o, int dim, char[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            char[] v = (char[])o;
            for (int i = 0; i < v.Length; i++)
              v[i] = values[k++];
            break;
          }

        case 2:
          {
            char[,] v = (char[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                v[i, j] = values[k++];
            break;
          }

        case 3:
          {
            char[,,] v = (char[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  v[i, j, l] = values[k++];
            break;
          }
      }
    }

    /// <summary>
    /// Char counterpart of getints: flattens o into values in the order that setchars reads them
    /// back.
    /// </summary>
    private static void getchars(object o, int dim, char[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            char[] v = (char[])o;
            for (int i = 0; i < v.Length; i++)
              values[k++] = v[i];
            break;
          }

        case 2:
          {
            char[,] v = (char[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                values[k++] = v[i, j];
            break;
          }

        case 3:
          {
            char[,,] v = (char[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  values[k++] = v[i, j, l];
            break;
          }
      }
    }

    /// <summary>
    /// Double counterpart of setints: writes values[k] into the k-th row-major element of o.
    /// </summary>
    private static void setdbls(object o, int dim, double[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            double[] v = (double[])o;
            for (int i = 0; i < v.Length; i++)
              v[i] = values[k++];
            break;
          }

        case 2:
          {
            double[,] v = (double[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                v[i, j] = values[k++];
            break;
          }

        case 3:
          {
            double[,,] v = (double[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  v[i, j, l] = values[k++];
            break;
          }
      }
    }

    /// <summary>
    /// Double counterpart of getints: flattens o into values from index 0.
    /// </summary>
    private static void getdbls(object o, int dim, double[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            double[] v = (double[])o;
            for (int i = 0; i < v.Length; i++)
              values[k++] = v[i];
            break;
          }

        case 2:
          {
            double[,] v = (double[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                values[k++] = v[i, j];
            break;
          }

        case 3:
          {
            double[,,] v = (double[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  values[k++] = v[i, j, l];
            break;
          }
      }
    }

    /// <summary>
    /// String counterpart of setints: stores references to the strings from values in o in
    /// row-major order.
    /// </summary>
    private static void setstrs(object o, int dim, string[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            string[] v = (string[])o;
            for (int i = 0; i < v.Length; i++)
              v[i] = values[k++];
            break;
          }

        case 2:
          {
            string[,] v = (string[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                v[i, j] = values[k++];
            break;
          }

        case 3:
          {
            string[,,] v = (string[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  v[i, j, l] = values[k++];
            break;
          }
      }
    }

    /// <summary>
    /// String counterpart of getints: copies the string references from o into values.
    /// </summary>
    private static void getstrs(object o, int dim, string[] values)
    {
      int k = 0;

      switch (dim)
      {
        case 1:
          {
            string[] v = (string[])o;
            for (int i = 0; i < v.Length; i++)
              values[k++] = v[i];
            break;
          }

        case 2:
          {
            string[,] v = (string[,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                values[k++] = v[i, j];
            break;
          }

        case 3:
          {
            string[,,] v = (string[,,])o;
            for (int i = 0; i < v.GetLength(0); i++)
              for (int j = 0; j < v.GetLength(1); j++)
                for (int l = 0; l < v.GetLength(2); l++)
                  values[k++] = v[i, j, l];
            break;
          }
      }
    }

    /// <summary>
    /// Returns true only when both extents match. A 2x3 array and a 3x2 array are different here,
    /// even though both have six elements. Array covariance lets a GRBVar[,] or string[,] be passed
    /// as object[,], so this overload also covers those. Value-type arrays do not convert that way,
    /// so they need the char, int and double overloads below.
    /// </summary>
    private static bool samedim2(object[,] o, object[,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      return true;
    }

    /// <summary>
    /// Same check as above; a separate overload exists because char[,] cannot convert to object[,].
    /// </summary>
    private static bool samedim2(object[,] o, char[,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      return true;
    }

    /// <summary>
    /// Same extent comparison for int[,] value arrays.
    /// </summary>
    private static bool samedim2(object[,] o, int[,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      return true;
    }

    /// <summary>
    /// Same extent comparison for double[,] value arrays.
    /// </summary>
    private static bool samedim2(object[,] o, double[,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      return true;
    }

    /// <summary>
    /// Compares all three extents and returns false at the first mismatch. A 2x3x4 array and a
    /// 2x4x3 array do not match.
    /// </summary>
    private static bool samedim3(object[,,] o, object[,,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      if (o.GetLength(2) != o1.GetLength(2))
        return false;
      return true;
    }

    /// <summary>
    /// Same three-extent check for char[,,] value arrays.
    /// </summary>
    private static bool samedim3(object[,,] o, char[,,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      if (o.GetLength(2) != o1.GetLength(2))
        return false;
      return true;
    }

    /// <summary>
    /// Same three-extent check for int[,,] value arrays.
    /// </summary>
    private static bool samedim3(object[,,] o, int[,,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      if (o.GetLength(2) != o1.GetLength(2))
        return false;
      return true;
    }

    /// <summary>
    /// Same three-extent check for double[,,] value arrays.
    /// </summary>
    private static bool samedim3(object[,,] o, double[,,] o1)
    {
      if (o.GetLength(0) != o1.GetLength(0))
        return false;
      if (o.GetLength(1) != o1.GetLength(1))
        return false;
      if (o.GetLength(2) != o1.GetLength(2))
        return false;
      return true;
    }

    /// <summary>
    /// Returns a new array holding o[start] through o[start+len-1]. The elements are assigned, not
    /// cloned. With o.Length 5, start 2 and len 3 give end 5, which passes and copies o[2], o[3]
    /// and o[4]. Start 3 with len 3 gives end 6, which is greater than 5 and throws
    /// ERROR_INVALID_ARGUMENT.
    /// </summary>
    private static GRBVar[] subArray(GRBVar[] o, int start, int len)
    {
      int end = start + len;
      // The range is half-open, so end equal to o.Length is allowed. A len of 0 with start no
      // greater than the length yields an empty array.
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBVar[] subarr = new GRBVar[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for GRBConstr arrays, with the same bounds rule.
    /// </summary>
    private static GRBConstr[] subArray(GRBConstr[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBConstr[] subarr = new GRBConstr[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for GRBQConstr arrays.
    /// </summary>
    private static GRBQConstr[] subArray(GRBQConstr[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBQConstr[] subarr = new GRBQConstr[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for GRBGenConstr arrays.
    /// </summary>
    private static GRBGenConstr[] subArray(GRBGenConstr[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBGenConstr[] subarr = new GRBGenConstr[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for GRBNLConstr arrays.
    /// </summary>
    private static GRBNLConstr[] subArray(GRBNLConstr[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBNLConstr[] subarr = new GRBNLConstr[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }


    /// <summary>
    /// Same slice copy for strings; the new array shares the string references.
    /// </summary>
    private static string[] subArray(string[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      string[] subarr = new string[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for int arrays. The deprecated range setters in GRBModel.Attributes.cs use
    /// it with the same start and len as the GRBVar slice, so the values stay aligned with the
    /// variables.
    /// </summary>
    private static int[] subArray(int[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      int[] subarr = new int[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for char arrays.
    /// </summary>
    private static char[] subArray(char[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      char[] subarr = new char[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }

    /// <summary>
    /// Same slice copy for double arrays.
    /// </summary>
    private static double[] subArray(double[] o, int start, int len)
    {
      int end = start + len;
      if (start < 0 || end > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      double[] subarr = new double[len];
      for (int i = 0; i < len; ++i)
        subarr[i] = o[i + start];

      return subarr;
    }
#endregion

    /// <summary>
    /// Reads IntParam.UpdateMode from the environment once and caches it in updatemode. Later calls
    /// return the cached value without asking the environment again, so a changed UpdateMode is
    /// only seen if updatemode is set back to -1.
    /// </summary>
    private int getupdmode()
    {
      // -1 marks "not yet read"; any other value is returned as it is.
      if (updatemode == -1)
        updatemode = GetEnv().Get(GRB.IntParam.UpdateMode);
      return updatemode;
    }

    /// <summary>Does there remain pending deletions?</summary>
    //! <returns>True if there are some pending model modifications to be performed</returns>
    private bool hasPendingDeletions()
    {
      // Without a native model handle, the method reports no pending deletions and does not
      // inspect any list.
      if (cmodel == System.IntPtr.Zero)
        return false;
      int curind;

      // Each tracked list may be null, and a null list is skipped. The first match in any list
      // returns true at once.
      if (vars != null)
        for (int i = 0; i < vars.Count; ++i)
        {
          GRBVar v = vars[i];
          curind = v.colno;
          // The method treats an index of -2 or below as a pending deletion. Values of -1 and 0 or
          // above are not counted.
          if (curind <= -2)
            return true;
        }

      // Same test on the row numbers of the linear constraints.
      if (constrs != null)
        for (int i = 0; i < constrs.Count; ++i)
        {
          GRBConstr c = constrs[i];
          curind = c.rowno;
          if (curind <= -2)
            return true;
        }

      // Same test on the index of each SOS element.
      if (sos != null)
        for (int i = 0; i < sos.Count; ++i)
        {
          GRBSOS s = sos[i];
          curind = s.index;
          if (curind <= -2)
            return true;
        }

      // Same test on the quadratic constraints' indexes.
      if (qconstrs != null)
        for (int i = 0; i < qconstrs.Count; ++i)
        {
          GRBQConstr qc = qconstrs[i];
          curind = qc.index;
          if (curind <= -2)
            return true;
        }

      // Same test on the general constraints' indexes.
      if (genconstrs != null)
        for (int i = 0; i < genconstrs.Count; ++i)
        {
          GRBGenConstr gc = genconstrs[i];
          curind = gc.index;
          if (curind <= -2)
            return true;
        }

      // Same test on the nonlinear constraints' indexes.
      if (nlconstrs != null)
        for (int i = 0; i < nlconstrs.Count; ++i)
        {
          GRBNLConstr nlc = nlconstrs[i];
          curind = nlc.index;
          if (curind <= -2)
            return true;
        }
      // Reached only when no element in any non-null list has an index of -2 or below.
      return false;
    }

    /// <summary>Infinity value for half ranges.</summary>
    private static double RANGEBD = 1e20;

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

    public partial class EnvParameters
    {
      /// <summary>
      /// readonly, so this environment reference can only be assigned in an initializer or
      /// constructor.
      /// </summary>
      private readonly GRBEnv _env;

      /// <summary>
      /// Each property's getter and setter pass the GRB.DoubleParam member of the same name to this
      /// class's Get and Set. The property holds no value of its own; a new parameter needs both
      /// accessors naming the same enum member.
      /// </summary>
      public double BarConvTol
      {
        get => Get(GRB.DoubleParam.BarConvTol);
        set => Set(GRB.DoubleParam.BarConvTol, value);
      }

      public double BarQCPConvTol
      {
        get => Get(GRB.DoubleParam.BarQCPConvTol);
        set => Set(GRB.DoubleParam.BarQCPConvTol, value);
      }

      public double BestBdStop
      {
        get => Get(GRB.DoubleParam.BestBdStop);
        set => Set(GRB.DoubleParam.BestBdStop, value);
      }

      public double BestObjStop
      {
        get => Get(GRB.DoubleParam.BestObjStop);
        set => Set(GRB.DoubleParam.BestObjStop, value);
      }

      public double CSQueueTimeout
      {
        get => Get(GRB.DoubleParam.CSQueueTimeout);
        set => Set(GRB.DoubleParam.CSQueueTimeout, value);
      }

      public double Cutoff
      {
        get => Get(GRB.DoubleParam.Cutoff);
        set => Set(GRB.DoubleParam.Cutoff, value);
      }

      public double FeasRelaxBigM
      {
        get => Get(GRB.DoubleParam.FeasRelaxBigM);
        set => Set(GRB.DoubleParam.FeasRelaxBigM, value);
      }

      public double FeasibilityTol
      {
        get => Get(GRB.DoubleParam.FeasibilityTol);
        set => Set(GRB.DoubleParam.FeasibilityTol, value);
      }

      public double FuncMaxVal
      {
        get => Get(GRB.DoubleParam.FuncMaxVal);
        set => Set(GRB.DoubleParam.FuncMaxVal, value);
      }

      public double FuncPieceError
      {
        get => Get(GRB.DoubleParam.FuncPieceError);
        set => Set(GRB.DoubleParam.FuncPieceError, value);
      }

      public double FuncPieceLength
      {
        get => Get(GRB.DoubleParam.FuncPieceLength);
        set => Set(GRB.DoubleParam.FuncPieceLength, value);
      }

      public double FuncPieceRatio
      {
        get => Get(GRB.DoubleParam.FuncPieceRatio);
        set => Set(GRB.DoubleParam.FuncPieceRatio, value);
      }

      /// <summary>
      /// Exposed as a double, like every property here, so callers read and write it as a double.
      /// </summary>
      public double Heuristics
      {
        get => Get(GRB.DoubleParam.Heuristics);
        set => Set(GRB.DoubleParam.Heuristics, value);
      }

      public double ImproveStartGap
      {
        get => Get(GRB.DoubleParam.ImproveStartGap);
        set => Set(GRB.DoubleParam.ImproveStartGap, value);
      }

      public double ImproveStartNodes
      {
        get => Get(GRB.DoubleParam.ImproveStartNodes);
        set => Set(GRB.DoubleParam.ImproveStartNodes, value);
      }

      public double ImproveStartTime
      {
        get => Get(GRB.DoubleParam.ImproveStartTime);
        set => Set(GRB.DoubleParam.ImproveStartTime, value);
      }

      public double ImproveStartWork
      {
        get => Get(GRB.DoubleParam.ImproveStartWork);
        set => Set(GRB.DoubleParam.ImproveStartWork, value);
      }

      public double IntFeasTol
      {
        get => Get(GRB.DoubleParam.IntFeasTol);
        set => Set(GRB.DoubleParam.IntFeasTol, value);
      }

      /// <summary>
      /// Typed double even though it counts iterations. Whole numbers up to 2^53 are stored exactly
      /// in a double.
      /// </summary>
      public double IterationLimit
      {
        get => Get(GRB.DoubleParam.IterationLimit);
        set => Set(GRB.DoubleParam.IterationLimit, value);
      }

      public double MIPGap
      {
        get => Get(GRB.DoubleParam.MIPGap);
        set => Set(GRB.DoubleParam.MIPGap, value);
      }

      public double MIPGapAbs
      {
        get => Get(GRB.DoubleParam.MIPGapAbs);
        set => Set(GRB.DoubleParam.MIPGapAbs, value);
      }

      public double MarkowitzTol
      {
        get => Get(GRB.DoubleParam.MarkowitzTol);
        set => Set(GRB.DoubleParam.MarkowitzTol, value);
      }

      public double MemLimit
      {
        get => Get(GRB.DoubleParam.MemLimit);
        set => Set(GRB.DoubleParam.MemLimit, value);
      }

      public double NLBarCFeasTol
      {
        get => Get(GRB.DoubleParam.NLBarCFeasTol);
        set => Set(GRB.DoubleParam.NLBarCFeasTol, value);
      }

      public double NLBarDFeasTol
      {
        get => Get(GRB.DoubleParam.NLBarDFeasTol);
        set => Set(GRB.DoubleParam.NLBarDFeasTol, value);
      }

      public double NLBarInitMu
      {
        get => Get(GRB.DoubleParam.NLBarInitMu);
        set => Set(GRB.DoubleParam.NLBarInitMu, value);
      }

      public double NLBarPFeasTol
      {
        get => Get(GRB.DoubleParam.NLBarPFeasTol);
        set => Set(GRB.DoubleParam.NLBarPFeasTol, value);
      }

      public double NLBarStartPush
      {
        get => Get(GRB.DoubleParam.NLBarStartPush);
        set => Set(GRB.DoubleParam.NLBarStartPush, value);
      }

      /// <summary>
      /// Also a count carried as a double, following the same forwarding pattern.
      /// </summary>
      public double NodeLimit
      {
        get => Get(GRB.DoubleParam.NodeLimit);
        set => Set(GRB.DoubleParam.NodeLimit, value);
      }

      public double NodefileStart
      {
        get => Get(GRB.DoubleParam.NodefileStart);
        set => Set(GRB.DoubleParam.NodefileStart, value);
      }

      public double NoRelHeurTime
      {
        get => Get(GRB.DoubleParam.NoRelHeurTime);
        set => Set(GRB.DoubleParam.NoRelHeurTime, value);
      }

      public double NoRelHeurWork
      {
        get => Get(GRB.DoubleParam.NoRelHeurWork);
        set => Set(GRB.DoubleParam.NoRelHeurWork, value);
      }

      public double ObjScale
      {
        get => Get(GRB.DoubleParam.ObjScale);
        set => Set(GRB.DoubleParam.ObjScale, value);
      }

      public double OptimalityTol
      {
        get => Get(GRB.DoubleParam.OptimalityTol);
        set => Set(GRB.DoubleParam.OptimalityTol, value);
      }

      public double PDHGAbsTol
      {
        get => Get(GRB.DoubleParam.PDHGAbsTol);
        set => Set(GRB.DoubleParam.PDHGAbsTol, value);
      }

      public double PDHGConvTol
      {
        get => Get(GRB.DoubleParam.PDHGConvTol);
        set => Set(GRB.DoubleParam.PDHGConvTol, value);
      }

      public double PDHGIterLimit
      {
        get => Get(GRB.DoubleParam.PDHGIterLimit);
        set => Set(GRB.DoubleParam.PDHGIterLimit, value);
      }

      public double PDHGRelTol
      {
        get => Get(GRB.DoubleParam.PDHGRelTol);
        set => Set(GRB.DoubleParam.PDHGRelTol, value);
      }

      /// <summary>
      /// Forwards to its own enum member like the other PDHG properties, which are grouped here by
      /// name rather than sorted alphabetically.
      /// </summary>
      public double PDHGEarlyCrossover
      {
        get => Get(GRB.DoubleParam.PDHGEarlyCrossover);
        set => Set(GRB.DoubleParam.PDHGEarlyCrossover, value);
      }

      public double PSDTol
      {
        get => Get(GRB.DoubleParam.PSDTol);
        set => Set(GRB.DoubleParam.PSDTol, value);
      }

      public double PerturbValue
      {
        get => Get(GRB.DoubleParam.PerturbValue);
        set => Set(GRB.DoubleParam.PerturbValue, value);
      }

      public double PoolGap
      {
        get => Get(GRB.DoubleParam.PoolGap);
        set => Set(GRB.DoubleParam.PoolGap, value);
      }

      public double PoolGapAbs
      {
        get => Get(GRB.DoubleParam.PoolGapAbs);
        set => Set(GRB.DoubleParam.PoolGapAbs, value);
      }

      public double PreSOS1BigM
      {
        get => Get(GRB.DoubleParam.PreSOS1BigM);
        set => Set(GRB.DoubleParam.PreSOS1BigM, value);
      }

      public double PreSOS2BigM
      {
        get => Get(GRB.DoubleParam.PreSOS2BigM);
        set => Set(GRB.DoubleParam.PreSOS2BigM, value);
      }

      public double SoftMemLimit
      {
        get => Get(GRB.DoubleParam.SoftMemLimit);
        set => Set(GRB.DoubleParam.SoftMemLimit, value);
      }

      public double StartTimeLimit
      {
        get => Get(GRB.DoubleParam.StartTimeLimit);
        set => Set(GRB.DoubleParam.StartTimeLimit, value);
      }

      public double StartWorkLimit
      {
        get => Get(GRB.DoubleParam.StartWorkLimit);
        set => Set(GRB.DoubleParam.StartWorkLimit, value);
      }

      /// <summary>
      /// Reads and writes go straight through to the parameter on each access, so two reads can
      /// differ if the value is set in between.
      /// </summary>
      public double TimeLimit
      {
        get => Get(GRB.DoubleParam.TimeLimit);
        set => Set(GRB.DoubleParam.TimeLimit, value);
      }

      public double TuneTimeLimit
      {
        get => Get(GRB.DoubleParam.TuneTimeLimit);
        set => Set(GRB.DoubleParam.TuneTimeLimit, value);
      }

      /// <summary>
      /// Last property in the class; it uses the same get/set forwarding as every property above.
      /// </summary>
      public double TuneCleanup
      {
        get => Get(GRB.DoubleParam.TuneCleanup);
        set => Set(GRB.DoubleParam.TuneCleanup, value);
      }
    }
  }
}
