/*
 * Converts between C# arrays of one, two or three dimensions and flat arrays, inside the partial
 * GRBModel class. The constraint helpers turn arrays of constraint handles into flat lists of
 * their index values, and the set/get pairs copy flat int, char, double and string buffers into
 * and out of arrays of the same shapes. Every helper walks elements with the last subscript
 * varying fastest, so a buffer made by one helper lines up position for position with another run
 * over an array of the same shape. The samedim overloads compare array extents, and the subArray
 * overloads cut validated slices out of one-dimensional arrays. The rest caches the environment's
 * UpdateMode parameter, holds a shared constant, exposes environment parameters as properties, and
 * scans the model's handle lists for entries marked -2 or lower.
 */
namespace Gurobi {
/**
 * <p>Gurobi Model object. This object represents an optimization model
 * associated with a Gurobi environment. It contains all of the variables,
 * constraints, and so on, associated with a particular optimization.</p>
 */
using System;

public partial class GRBModel : IDisposable
{
    /// <summary>
    /// Flattens a GRBQConstr array of rank dim into an int array of each element's index, in
    /// row-major order. For a 2 by 3 array, element [1,2] lands at position 1*3+2 = 5. dim must
    /// match the real rank of o, or the cast below throws InvalidCastException. A null element
    /// throws NullReferenceException when its index is read.
    /// </summary>
    private static int[] setqconstrsind(object o, int dim)
      {
        // Rejecting dim outside 1 to 3 up front means the switch below always takes a case, so
        // inds is never returned null.
        if (dim < 1 || dim > 3)
          throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

        // j is the write position in inds. c is used only by the one-dimensional loop.
        int[] inds = null;
        int j;
        int c;

        switch (dim)
          {
          case 1:
            {

              GRBQConstr[]  array = (GRBQConstr[]) o;
              // Sized to the full element count, so an empty input gives an empty index array, not
              // null.
              inds = new int[array.Length];

              j = 0;

              for (c = 0; c < array.Length; c++)
                {
                  int i = array[c].index;
                  // A negative index means the handle does not belong to a model. The throw
                  // discards the partly filled buffer, so a caller gets every index or an
                  // exception, never a partial list.
                  if (i < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                  inds[j++] = i;
                }

              break;
            }

          case 2:
            {

              GRBQConstr[,]  array = (GRBQConstr[,]) o;
              // The product of the two extents. A 2 by 3 array gives 6 slots, filled by j in the
              // nested loop order.
              inds = new int[array.GetLength(0) * array.GetLength(1)];

              j = 0;

              for (int d0 = 0; d0 < array.GetLength(0); d0++)
                for (int d1 = 0; d1 < array.GetLength(1); d1++)
                  {
                    // Row d0 is finished before d1 moves on to the next row, which gives the
                    // row-major layout that the set/get helpers also use.
                    int i = array[d0, d1].index;
                    if (i < 0)
                      throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                    inds[j++] = i;
                  }

              break;
            }

          case 3:
            {

              GRBQConstr[,,]  array = (GRBQConstr[,,]) o;
              // A 2x3x4 array gives 24 slots, and element [d0,d1,d2] goes to (d0*3 + d1)*4 + d2.
              // For [1,2,3] that is (3+2)*4+3 = 23, the last slot.
              inds = new int[array.GetLength(0) * array.GetLength(1) * array.GetLength(2)];

              j = 0;

              for (int d0 = 0; d0 < array.GetLength(0); d0++)
                for (int d1 = 0; d1 < array.GetLength(1); d1++)
                  for (int d2 = 0; d2 < array.GetLength(2); d2++)
                    {
                      int i = array[d0, d1, d2].index;
                      if (i < 0)
                        throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                      inds[j++] = i;
                    }

              break;
            }
          }

        return inds;
      }

    /// <summary>
    /// Same flattening, dimension check and negative-index rejection as setqconstrsind, applied to
    /// GRBGenConstr arrays. Only the element type differs, so the two must stay in step if either
    /// changes.
    /// </summary>
    private static int[] setgenconstrsind(object o, int dim)
      {
        if (dim < 1 || dim > 3)
          throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

        int[] inds = null;
        int j;
        int c;

        switch (dim)
          {
          case 1:
            {

              GRBGenConstr[]  array = (GRBGenConstr[]) o;
              inds = new int[array.Length];

              j = 0;

              for (c = 0; c < array.Length; c++)
                {
                  int i = array[c].index;
                  // As with quadratic constraints, one negative index aborts the whole conversion
                  // with a not-in-model error.
                  if (i < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                  inds[j++] = i;
                }

              break;
            }

          case 2:
            {

              GRBGenConstr[,]  array = (GRBGenConstr[,]) o;
              inds = new int[array.GetLength(0) * array.GetLength(1)];

              j = 0;

              for (int d0 = 0; d0 < array.GetLength(0); d0++)
                for (int d1 = 0; d1 < array.GetLength(1); d1++)
                  {
                    int i = array[d0, d1].index;
                    if (i < 0)
                      throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                    inds[j++] = i;
                  }

              break;
            }

          case 3:
            {

              GRBGenConstr[,,]  array = (GRBGenConstr[,,]) o;
              inds = new int[array.GetLength(0) * array.GetLength(1) * array.GetLength(2)];

              j = 0;

              for (int d0 = 0; d0 < array.GetLength(0); d0++)
                for (int d1 = 0; d1 < array.GetLength(1); d1++)
                  for (int d2 = 0; d2 < array.GetLength(2); d2++)
                    {
                      int i = array[d0, d1, d2].index;
                      if (i < 0)
                        throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                      inds[j++] = i;
                    }

              break;
            }
          }

        return inds;
      }

    /// <summary>
    /// Same flattening as setqconstrsind, for GRBNLConstr handles. Output positions follow the same
    /// row-major rule.
    /// </summary>
    private static int[] setnlconstrsind(object o, int dim)
      {
        if (dim < 1 || dim > 3)
          throw new GRBException("Incorrect dimensions", GRB.ERROR_INVALID_ARGUMENT);

        int[] inds = null;
        int j;
        int c;

        switch (dim)
          {
          case 1:
            {

              GRBNLConstr[]  array = (GRBNLConstr[]) o;
              inds = new int[array.Length];

              j = 0;

              for (c = 0; c < array.Length; c++)
                {
                  int i = array[c].index;
                  // A negative index throws before that element is written, so elements after it
                  // are not inspected.
                  if (i < 0)
                    throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                  inds[j++] = i;
                }

              break;
            }

          case 2:
            {

              GRBNLConstr[,]  array = (GRBNLConstr[,]) o;
              inds = new int[array.GetLength(0) * array.GetLength(1)];

              j = 0;

              for (int d0 = 0; d0 < array.GetLength(0); d0++)
                for (int d1 = 0; d1 < array.GetLength(1); d1++)
                  {
                    int i = array[d0, d1].index;
                    if (i < 0)
                      throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                    inds[j++] = i;
                  }

              break;
            }

          case 3:
            {

              GRBNLConstr[,,]  array = (GRBNLConstr[,,]) o;
              inds = new int[array.GetLength(0) * array.GetLength(1) * array.GetLength(2)];

              j = 0;

              for (int d0 = 0; d0 < array.GetLength(0); d0++)
                for (int d1 = 0; d1 < array.GetLength(1); d1++)
                  for (int d2 = 0; d2 < array.GetLength(2); d2++)
                    {
                      int i = array[d0, d1, d2].index;
                      if (i < 0)
                        throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

                      inds[j++] = i;
                    }

              break;
            }
          }

        return inds;
      }

    /// <summary>
    /// Scatters the flat buffer values into the int array o, the reverse of getints, using the same
    /// row-major order so that values[k] returns to the element it was read from. values needs at
    /// least as many entries as o has elements. A shorter buffer throws IndexOutOfRangeException
    /// after the earlier elements are already overwritten, and extra entries are ignored.
    /// </summary>
    private static void setints(object o, int dim, int[] values)
      {
        int j;
        // Unlike the index helpers, dim is not validated first. An unsupported value reaches the
        // default case.
        switch (dim)
          {
            case 1:
                {

                int[] array = (int[]) o;

                j = 0;

                // In one dimension j always equals c. It is kept so that all three cases use the
                // same running counter.
                for (int c = 0; c < array.Length; c++)
                  array[c] = values[j++];
                break;

                }
            case 2:
                {

                int[,] array = (int[,]) o;

                j = 0;
                // For a 2x2 target, values[0] through values[3] fill [0,0], [0,1], [1,0] and [1,1]
                // in that order.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    array[d0, d1] = values[j++];
                break;

                }
            case 3:
                {

                int[,,] array = (int[,,]) o;
                j = 0;
                // For a 2x2x2 target, values[5] goes to [1,0,1], because 1*4 + 0*2 + 1 = 5.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      array[d0, d1, d2] = values[j++];
                break;

                }
            // A dim outside 1 to 3 returns without error and leaves o unchanged, so the caller
            // gets no sign that nothing was copied.
            default:
                return;
          }
      }

    /// <summary>
    /// Gathers the elements of the int array o into the caller's buffer values, the reverse of
    /// setints. Here values is the output and must be at least as long as o's total element count,
    /// or IndexOutOfRangeException is thrown partway through.
    /// </summary>
    private static void getints(object o, int dim, int[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                int[] array = (int[]) o;

                j = 0;

                // values is written from position 0 whatever its length. Entries past o's element
                // count keep their old contents.
                for (int c = 0; c < array.Length; c++)
                  values[j++] = array[c];
                break;

                }
            case 2:
                {

                int[,] array = (int[,]) o;

                j = 0;
                // A 3 by 2 source fills values[0] through values[5] row by row: [0,0], [0,1],
                // [1,0] and so on.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    values[j++] = array[d0, d1];
                break;

                }
            case 3:
                {

                int[,,] array = (int[,,]) o;
                j = 0;
                // A source of extents 2x2x2 sends array[1,1,0] to values[1*4 + 1*2 + 0] = 6.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      values[j++] = array[d0, d1, d2];
                break;

                }
            // As in setints, an unsupported dim copies nothing and values keeps whatever it held.
            default:
                return;
          }
      }

    /// <summary>
    /// The char version of setints, with the same order, the same minimum length for values and the
    /// same silent default case.
    /// </summary>
    private static void setchars(object o, int dim, char[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                char[] array = (char[]) o;

                j = 0;

                // Copies character by character. A longer values buffer is read only up to
                // array.Length.
                for (int c = 0; c < array.Length; c++)
                  array[c] = values[j++];
                break;

                }
            case 2:
                {

                char[,] array = (char[,]) o;

                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    array[d0, d1] = values[j++];
                break;

                }
            case 3:
                {

                char[,,] array = (char[,,]) o;
                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      array[d0, d1, d2] = values[j++];
                break;

                }
            default:
                return;
          }
      }

    /// <summary>
    /// The char version of getints. values receives the characters of o row by row.
    /// </summary>
    private static void getchars(object o, int dim, char[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                char[] array = (char[]) o;

                j = 0;

                // j and c advance together, so values[k] is array[k] for every k below
                // array.Length.
                for (int c = 0; c < array.Length; c++)
                  values[j++] = array[c];
                break;

                }
            case 2:
                {

                char[,] array = (char[,]) o;

                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    values[j++] = array[d0, d1];
                break;

                }
            case 3:
                {

                char[,,] array = (char[,,]) o;
                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      values[j++] = array[d0, d1, d2];
                break;

                }
            default:
                return;
          }
      }

    /// <summary>
    /// The double version of setints. Each double is assigned as is, so NaN and infinity pass
    /// through unchanged.
    /// </summary>
    private static void setdbls(object o, int dim, double[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                double[] array = (double[]) o;

                j = 0;

                for (int c = 0; c < array.Length; c++)
                  array[c] = values[j++];
                break;

                }
            case 2:
                {

                double[,] array = (double[,]) o;

                j = 0;
                // Rows are filled in turn. A 2 by 4 target takes values[4] through values[7] for
                // its second row.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    array[d0, d1] = values[j++];
                break;

                }
            case 3:
                {

                double[,,] array = (double[,,]) o;
                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      array[d0, d1, d2] = values[j++];
                break;

                }
            default:
                return;
          }
      }

    /// <summary>
    /// The double version of getints, writing o's values into the caller's buffer in row-major
    /// order.
    /// </summary>
    private static void getdbls(object o, int dim, double[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                double[] array = (double[]) o;

                j = 0;

                for (int c = 0; c < array.Length; c++)
                  values[j++] = array[c];
                break;

                }
            case 2:
                {

                double[,] array = (double[,]) o;

                j = 0;
                // values[d0 * width + d1] receives array[d0, d1], where width is GetLength(1). For
                // width 4, element [1,2] goes to 6.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    values[j++] = array[d0, d1];
                break;

                }
            case 3:
                {

                double[,,] array = (double[,,]) o;
                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      values[j++] = array[d0, d1, d2];
                break;

                }
            default:
                return;
          }
      }

    /// <summary>
    /// The string version of setints. String references are stored as they are, including nulls, so
    /// the target shares the same string objects.
    /// </summary>
    private static void setstrs(object o, int dim, string[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                string[] array = (string[]) o;

                j = 0;

                for (int c = 0; c < array.Length; c++)
                  array[c] = values[j++];
                break;

                }
            case 2:
                {

                string[,] array = (string[,]) o;

                j = 0;
                // A null entry in values is stored as null without error.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    array[d0, d1] = values[j++];
                break;

                }
            case 3:
                {

                string[,,] array = (string[,,]) o;
                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      array[d0, d1, d2] = values[j++];
                break;

                }
            default:
                return;
          }
      }

    /// <summary>
    /// The string version of getints. Only references are copied into values, so no new strings are
    /// made.
    /// </summary>
    private static void getstrs(object o, int dim, string[] values)
      {
        int j;
        switch (dim)
          {
            case 1:
                {

                string[] array = (string[]) o;

                j = 0;

                for (int c = 0; c < array.Length; c++)
                  values[j++] = array[c];
                break;

                }
            case 2:
                {

                string[,] array = (string[,]) o;

                j = 0;
                // The same row-major order as the other gatherers, so string and numeric buffers
                // built from arrays of the same shape line up by position.
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    values[j++] = array[d0, d1];
                break;

                }
            case 3:
                {

                string[,,] array = (string[,,]) o;
                j = 0;
                for (int d0 = 0; d0 < array.GetLength(0); d0++)
                  for (int d1 = 0; d1 < array.GetLength(1); d1++)
                    for (int d2 = 0; d2 < array.GetLength(2); d2++)
                      values[j++] = array[d0, d1, d2];
                break;

                }
            default:
                return;
          }
      }

    /// <summary>
    /// Returns true when two 2-D arrays have equal extents in both dimensions. Their contents are
    /// not compared. The object[,] parameters accept any reference-type 2-D array, such as
    /// string[,], through array covariance. Value-type arrays do not convert to object[,], which is
    /// why the char, int and double overloads exist. A null argument throws NullReferenceException.
    /// </summary>
    private static bool samedim2(object[,] o, object[,] o1)
      {
        // The row counts are compared first. A 2x3 array against a 3x3 array returns false here.
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;

        return true;
      }

    /// <summary>
    /// Overload for char grids, because a char[,] cannot be passed where object[,] is expected.
    /// </summary>
    private static bool samedim2(object[,] o, char[,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;

        return true;
      }

    /// <summary>
    /// Overload for int grids. object[2,3] against int[2,3] gives true, and against int[3,2] it
    /// gives false at the first check.
    /// </summary>
    private static bool samedim2(object[,] o, int[,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;

        return true;
      }

    /// <summary>
    /// Overload for double grids, with the same two checks.
    /// </summary>
    private static bool samedim2(object[,] o, double[,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;

        return true;
      }

    /// <summary>
    /// The 3-D form: all three extents must match. A 2x3x4 array and a 2x3x5 array pass the first
    /// two checks and fail on the third.
    /// </summary>
    private static bool samedim3(object[,,] o, object[,,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;
        if (o.GetLength(2) != o1.GetLength(2)) return false;

        return true;
      }

    /// <summary>
    /// Overload for char arrays of rank three, for the same covariance reason as the 2-D char
    /// overload.
    /// </summary>
    private static bool samedim3(object[,,] o, char[,,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;
        if (o.GetLength(2) != o1.GetLength(2)) return false;

        return true;
      }

    /// <summary>
    /// Overload for int arrays of rank three.
    /// </summary>
    private static bool samedim3(object[,,] o, int[,,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;
        if (o.GetLength(2) != o1.GetLength(2)) return false;

        return true;
      }

    /// <summary>
    /// Overload for double arrays of rank three. A mismatch in any one extent is enough to return
    /// false.
    /// </summary>
    private static bool samedim3(object[,,] o, double[,,] o1)
      {
        if (o.GetLength(0) != o1.GetLength(0)) return false;
        if (o.GetLength(1) != o1.GetLength(1)) return false;
        if (o.GetLength(2) != o1.GetLength(2)) return false;

        return true;
      }

    /// <summary>
    /// Returns a new array holding len consecutive elements of o starting at start. The check
    /// allows start + len to equal o.Length: for a 5-element array, start 3 and len 2 copies o[3]
    /// and o[4], while len 3 throws invalid argument. len 0 gives an empty array. A negative len
    /// passes the check, but the allocation then throws OverflowException.
    /// </summary>
    private static GRBVar[] subArray(GRBVar[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBVar[] res = new GRBVar[len];

      // Only references are copied, so the result holds the same GRBVar objects as o, not copies
      // of them.
      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// The same bounds rule and reference copying, for GRBConstr handles.
    /// </summary>
    private static GRBConstr[] subArray(GRBConstr[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBConstr[] res = new GRBConstr[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// The same slicing, for GRBQConstr handles.
    /// </summary>
    private static GRBQConstr[] subArray(GRBQConstr[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBQConstr[] res = new GRBQConstr[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// The same slicing, for GRBGenConstr handles.
    /// </summary>
    private static GRBGenConstr[] subArray(GRBGenConstr[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBGenConstr[] res = new GRBGenConstr[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// The same slicing, for GRBNLConstr handles.
    /// </summary>
    private static GRBNLConstr[] subArray(GRBNLConstr[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      GRBNLConstr[] res = new GRBNLConstr[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// The same slicing for strings. The slice shares the string references with o.
    /// </summary>
    private static string[] subArray(string[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      string[] res = new string[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// int slice. Elements are copied by value, so writing to the result leaves o unchanged.
    /// </summary>
    private static int[] subArray(int[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      int[] res = new int[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// char slice with the same bounds check. start equal to o.Length is accepted when len is 0.
    /// </summary>
    private static char[] subArray(char[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      char[] res = new char[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// double slice, copied by value like the int and char overloads.
    /// </summary>
    private static double[] subArray(double[] o, int start, int len)
    {
      if (start < 0 || start + len > o.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      double[] res = new double[len];

      for (int i = 0; i < len; i++)
        res[i] = o[start+i];

      return res;
    }

    /// <summary>
    /// Reads the environment's UpdateMode parameter on first use and caches it in updatemode, where
    /// -1 means not yet read. Later calls return the cached number without asking the environment
    /// again, so a change made to the parameter after the first call does not reach this model.
    /// </summary>
    private int getupdmode()
      {
        if (updatemode == -1)
          updatemode = GetEnv().Get(GRB.IntParam.UpdateMode);
 
        return updatemode;
      }

    /// <summary>
    /// Static and not readonly, so one value is shared by every GRBModel instance and can be
    /// reassigned by any code in the class.
    /// </summary>
    private static double RANGEBD = 1e20;

    public partial class EnvParameters {
        /// <summary>
        /// The properties of this partial nested class each forward to its Get and Set methods with
        /// a fixed GRB.DoubleParam or GRB.IntParam key. None of them stores a value, so every read
        /// goes through Get. _env is readonly, so it can only be assigned by an initializer or a
        /// constructor.
        /// </summary>
        private readonly GRBEnv _env;

        /// <summary>
        /// Double-valued parameters start here. The getter and setter of each property must name
        /// the same key, or a value set under one name would be read back under another.
        /// </summary>
        public double BarConvTol
        {
            get { return Get(GRB.DoubleParam.BarConvTol); }
            set { Set(GRB.DoubleParam.BarConvTol, value); }
        }
        public double BarQCPConvTol
        {
            get { return Get(GRB.DoubleParam.BarQCPConvTol); }
            set { Set(GRB.DoubleParam.BarQCPConvTol, value); }
        }
        public double BestBdStop
        {
            get { return Get(GRB.DoubleParam.BestBdStop); }
            set { Set(GRB.DoubleParam.BestBdStop, value); }
        }
        public double BestObjStop
        {
            get { return Get(GRB.DoubleParam.BestObjStop); }
            set { Set(GRB.DoubleParam.BestObjStop, value); }
        }
        public double CSQueueTimeout
        {
            get { return Get(GRB.DoubleParam.CSQueueTimeout); }
            set { Set(GRB.DoubleParam.CSQueueTimeout, value); }
        }
        public double Cutoff
        {
            get { return Get(GRB.DoubleParam.Cutoff); }
            set { Set(GRB.DoubleParam.Cutoff, value); }
        }
        public double FeasRelaxBigM
        {
            get { return Get(GRB.DoubleParam.FeasRelaxBigM); }
            set { Set(GRB.DoubleParam.FeasRelaxBigM, value); }
        }
        public double FeasibilityTol
        {
            get { return Get(GRB.DoubleParam.FeasibilityTol); }
            set { Set(GRB.DoubleParam.FeasibilityTol, value); }
        }
        public double FuncMaxVal
        {
            get { return Get(GRB.DoubleParam.FuncMaxVal); }
            set { Set(GRB.DoubleParam.FuncMaxVal, value); }
        }
        public double FuncPieceError
        {
            get { return Get(GRB.DoubleParam.FuncPieceError); }
            set { Set(GRB.DoubleParam.FuncPieceError, value); }
        }
        public double FuncPieceLength
        {
            get { return Get(GRB.DoubleParam.FuncPieceLength); }
            set { Set(GRB.DoubleParam.FuncPieceLength, value); }
        }
        public double FuncPieceRatio
        {
            get { return Get(GRB.DoubleParam.FuncPieceRatio); }
            set { Set(GRB.DoubleParam.FuncPieceRatio, value); }
        }
        public double Heuristics
        {
            get { return Get(GRB.DoubleParam.Heuristics); }
            set { Set(GRB.DoubleParam.Heuristics, value); }
        }
        public double ImproveStartGap
        {
            get { return Get(GRB.DoubleParam.ImproveStartGap); }
            set { Set(GRB.DoubleParam.ImproveStartGap, value); }
        }
        public double ImproveStartNodes
        {
            get { return Get(GRB.DoubleParam.ImproveStartNodes); }
            set { Set(GRB.DoubleParam.ImproveStartNodes, value); }
        }
        public double ImproveStartTime
        {
            get { return Get(GRB.DoubleParam.ImproveStartTime); }
            set { Set(GRB.DoubleParam.ImproveStartTime, value); }
        }
        public double ImproveStartWork
        {
            get { return Get(GRB.DoubleParam.ImproveStartWork); }
            set { Set(GRB.DoubleParam.ImproveStartWork, value); }
        }
        public double IntFeasTol
        {
            get { return Get(GRB.DoubleParam.IntFeasTol); }
            set { Set(GRB.DoubleParam.IntFeasTol, value); }
        }
        public double IterationLimit
        {
            get { return Get(GRB.DoubleParam.IterationLimit); }
            set { Set(GRB.DoubleParam.IterationLimit, value); }
        }
        public double MIPGap
        {
            get { return Get(GRB.DoubleParam.MIPGap); }
            set { Set(GRB.DoubleParam.MIPGap, value); }
        }
        public double MIPGapAbs
        {
            get { return Get(GRB.DoubleParam.MIPGapAbs); }
            set { Set(GRB.DoubleParam.MIPGapAbs, value); }
        }
        public double MarkowitzTol
        {
            get { return Get(GRB.DoubleParam.MarkowitzTol); }
            set { Set(GRB.DoubleParam.MarkowitzTol, value); }
        }
        public double MemLimit
        {
            get { return Get(GRB.DoubleParam.MemLimit); }
            set { Set(GRB.DoubleParam.MemLimit, value); }
        }
        public double NLBarCFeasTol
        {
            get { return Get(GRB.DoubleParam.NLBarCFeasTol); }
            set { Set(GRB.DoubleParam.NLBarCFeasTol, value); }
        }
        public double NLBarDFeasTol
        {
            get { return Get(GRB.DoubleParam.NLBarDFeasTol); }
            set { Set(GRB.DoubleParam.NLBarDFeasTol, value); }
        }
        public double NLBarInitMu
        {
            get { return Get(GRB.DoubleParam.NLBarInitMu); }
            set { Set(GRB.DoubleParam.NLBarInitMu, value); }
        }
        public double NLBarPFeasTol
        {
            get { return Get(GRB.DoubleParam.NLBarPFeasTol); }
            set { Set(GRB.DoubleParam.NLBarPFeasTol, value); }
        }
        public double NLBarStartPush
        {
            get { return Get(GRB.DoubleParam.NLBarStartPush); }
            set { Set(GRB.DoubleParam.NLBarStartPush, value); }
        }
        public double NodeLimit
        {
            get { return Get(GRB.DoubleParam.NodeLimit); }
            set { Set(GRB.DoubleParam.NodeLimit, value); }
        }
        public double NodefileStart
        {
            get { return Get(GRB.DoubleParam.NodefileStart); }
            set { Set(GRB.DoubleParam.NodefileStart, value); }
        }
        public double NoRelHeurTime
        {
            get { return Get(GRB.DoubleParam.NoRelHeurTime); }
            set { Set(GRB.DoubleParam.NoRelHeurTime, value); }
        }
        public double NoRelHeurWork
        {
            get { return Get(GRB.DoubleParam.NoRelHeurWork); }
            set { Set(GRB.DoubleParam.NoRelHeurWork, value); }
        }
        public double ObjScale
        {
            get { return Get(GRB.DoubleParam.ObjScale); }
            set { Set(GRB.DoubleParam.ObjScale, value); }
        }
        public double OptimalityTol
        {
            get { return Get(GRB.DoubleParam.OptimalityTol); }
            set { Set(GRB.DoubleParam.OptimalityTol, value); }
        }
        public double PDHGAbsTol
        {
            get { return Get(GRB.DoubleParam.PDHGAbsTol); }
            set { Set(GRB.DoubleParam.PDHGAbsTol, value); }
        }
        public double PDHGConvTol
        {
            get { return Get(GRB.DoubleParam.PDHGConvTol); }
            set { Set(GRB.DoubleParam.PDHGConvTol, value); }
        }
        public double PDHGIterLimit
        {
            get { return Get(GRB.DoubleParam.PDHGIterLimit); }
            set { Set(GRB.DoubleParam.PDHGIterLimit, value); }
        }
        public double PDHGRelTol
        {
            get { return Get(GRB.DoubleParam.PDHGRelTol); }
            set { Set(GRB.DoubleParam.PDHGRelTol, value); }
        }
        public double PDHGEarlyCrossover
        {
            get { return Get(GRB.DoubleParam.PDHGEarlyCrossover); }
            set { Set(GRB.DoubleParam.PDHGEarlyCrossover, value); }
        }
        public double PSDTol
        {
            get { return Get(GRB.DoubleParam.PSDTol); }
            set { Set(GRB.DoubleParam.PSDTol, value); }
        }
        public double PerturbValue
        {
            get { return Get(GRB.DoubleParam.PerturbValue); }
            set { Set(GRB.DoubleParam.PerturbValue, value); }
        }
        public double PoolGap
        {
            get { return Get(GRB.DoubleParam.PoolGap); }
            set { Set(GRB.DoubleParam.PoolGap, value); }
        }
        public double PoolGapAbs
        {
            get { return Get(GRB.DoubleParam.PoolGapAbs); }
            set { Set(GRB.DoubleParam.PoolGapAbs, value); }
        }
        public double PreSOS1BigM
        {
            get { return Get(GRB.DoubleParam.PreSOS1BigM); }
            set { Set(GRB.DoubleParam.PreSOS1BigM, value); }
        }
        public double PreSOS2BigM
        {
            get { return Get(GRB.DoubleParam.PreSOS2BigM); }
            set { Set(GRB.DoubleParam.PreSOS2BigM, value); }
        }
        public double SoftMemLimit
        {
            get { return Get(GRB.DoubleParam.SoftMemLimit); }
            set { Set(GRB.DoubleParam.SoftMemLimit, value); }
        }
        public double StartTimeLimit
        {
            get { return Get(GRB.DoubleParam.StartTimeLimit); }
            set { Set(GRB.DoubleParam.StartTimeLimit, value); }
        }
        public double StartWorkLimit
        {
            get { return Get(GRB.DoubleParam.StartWorkLimit); }
            set { Set(GRB.DoubleParam.StartWorkLimit, value); }
        }
        public double TimeLimit
        {
            get { return Get(GRB.DoubleParam.TimeLimit); }
            set { Set(GRB.DoubleParam.TimeLimit, value); }
        }
        public double TuneTimeLimit
        {
            get { return Get(GRB.DoubleParam.TuneTimeLimit); }
            set { Set(GRB.DoubleParam.TuneTimeLimit, value); }
        }
        public double TuneCleanup
        {
            get { return Get(GRB.DoubleParam.TuneCleanup); }
            set { Set(GRB.DoubleParam.TuneCleanup, value); }
        }
        public double TuneTargetMIPGap
        {
            get { return Get(GRB.DoubleParam.TuneTargetMIPGap); }
            set { Set(GRB.DoubleParam.TuneTargetMIPGap, value); }
        }
        public double TuneTargetTime
        {
            get { return Get(GRB.DoubleParam.TuneTargetTime); }
            set { Set(GRB.DoubleParam.TuneTargetTime, value); }
        }
        public double WLSTokenRefresh
        {
            get { return Get(GRB.DoubleParam.WLSTokenRefresh); }
            set { Set(GRB.DoubleParam.WLSTokenRefresh, value); }
        }
        public double WorkLimit
        {
            get { return Get(GRB.DoubleParam.WorkLimit); }
            set { Set(GRB.DoubleParam.WorkLimit, value); }
        }
        public double PDHGMIPHeurTime
        {
            get { return Get(GRB.DoubleParam.PDHGMIPHeurTime); }
            set { Set(GRB.DoubleParam.PDHGMIPHeurTime, value); }
        }
        public double PDHGMIPHeurWork
        {
            get { return Get(GRB.DoubleParam.PDHGMIPHeurWork); }
            set { Set(GRB.DoubleParam.PDHGMIPHeurWork, value); }
        }
        /// <summary>
        /// From here the properties are int-valued and use GRB.IntParam keys. The enum type of the
        /// key picks which Get and Set overloads are called.
        /// </summary>
        public int AggFill
        {
            get { return Get(GRB.IntParam.AggFill); }
            set { Set(GRB.IntParam.AggFill, value); }
        }
        public int Aggregate
        {
            get { return Get(GRB.IntParam.Aggregate); }
            set { Set(GRB.IntParam.Aggregate, value); }
        }
        public int BarCorrectors
        {
            get { return Get(GRB.IntParam.BarCorrectors); }
            set { Set(GRB.IntParam.BarCorrectors, value); }
        }
        public int BarHomogeneous
        {
            get { return Get(GRB.IntParam.BarHomogeneous); }
            set { Set(GRB.IntParam.BarHomogeneous, value); }
        }
        public int BarIterLimit
        {
            get { return Get(GRB.IntParam.BarIterLimit); }
            set { Set(GRB.IntParam.BarIterLimit, value); }
        }
        public int BarOrder
        {
            get { return Get(GRB.IntParam.BarOrder); }
            set { Set(GRB.IntParam.BarOrder, value); }
        }
        public int BranchDir
        {
            get { return Get(GRB.IntParam.BranchDir); }
            set { Set(GRB.IntParam.BranchDir, value); }
        }

    }

    /// <summary>
    /// Returns true as soon as any tracked variable, linear, SOS, quadratic, general or nonlinear
    /// constraint handle holds a position value of -2 or lower. A value of -1 does not count. The
    /// lists are checked in that order and the scan stops at the first match, so only the match's
    /// existence is reported, not which handle it was.
    /// </summary>
    private bool hasPendingDeletions()
      {
        // With no native model pointer the lists are not examined at all, and the method falls
        // through to false.
        if (cmodel != IntPtr.Zero) {
            // Each list may be null, and null lists are skipped rather than treated as an error.
            if (vars != null) {
                for (int i = 0; i < vars.Count; i++) {
                    // Variables store their position in colno, and linear constraints in rowno.
                    // The other kinds use index, but all share the same -2 threshold.
                    if (vars[i].colno <= -2)
                        return true;
                }
            }
            if (constrs != null) {
                for (int i = 0; i < constrs.Count; i++) {
                    if (constrs[i].rowno <= -2)
                        return true;
                }
            }
            if (sos != null) {
                for (int i = 0; i < sos.Count; i++) {
                    if (sos[i].index <= -2)
                        return true;
                }
            }
            if (qconstrs != null) {
                for (int i = 0; i < qconstrs.Count; i++) {
                    if (qconstrs[i].index <= -2)
                        return true;
                }
            }
            if (genconstrs != null) {
                for (int i = 0; i < genconstrs.Count; i++) {
                    if (genconstrs[i].index <= -2)
                        return true;
                }
            }
            if (nlconstrs != null) {
                for (int i = 0; i < nlconstrs.Count; i++) {
                    if (nlconstrs[i].index <= -2)
                        return true;
                }
            }
        }

        // Reached when cmodel is IntPtr.Zero, or when every list is null, empty or holds no value
        // of -2 or below.
        return false;
      }
  }
}
