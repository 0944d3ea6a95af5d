/*
 * Lets a subclass run its own logic while the native solver is paused at a callback point. The
 * subclass can read progress values and solution vectors, and can send back solutions, cuts, lazy
 * constraints, parameter changes or a stop request. setandcall stores the native model handle,
 * column count, callback data pointer and where code, runs the subclass's Callback, then submits
 * any solution staged through SetSolution and drops the cached vectors. Every helper passes the
 * stored cbdata and where to GurobiDLL, so the helpers only work while Callback is running.
 * Nonzero native error codes are raised as GRBException.
 */
using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
  /// <summary>
  /// Base class used for callbacks
  /// </summary>
  public abstract class GRBCallback
  {
    // Actual callback implementation goes here
    abstract protected void Callback();

    // Internal setup
    internal void setandcall(IntPtr xmodel, int xcols, IntPtr xcbdata,
                             int xwhere)
    {
      // These fields must be set before Callback runs, because every helper reads cbdata, where,
      // cols or model.
      model = xmodel;
      cols = xcols;
      cbdata = xcbdata;
      where = xwhere;

      Callback();

      // A solution staged by SetSolution but not submitted inside Callback is submitted here.
      // UseSolution clears newx, so a solution already submitted is not sent twice. The objective
      // value it returns is discarded here.
      if (newx != null)
        UseSolution();

      // Clearing the caches makes the next callback fetch fresh vectors instead of reusing values
      // from this one.
      x = null;
      relx = null;
    }

    /// <summary>
    /// Retrieve floating-point values from Gurobi callback.
    /// </summary>
    /// <param name="what">The value to query
    ///  (one of the <see cref="GRB.Callback">GRB.Callback constants</see>)
    /// </param>
    /// <seealso cref="GRB.Callback"/>
    protected double GetDoubleInfo(int what)
    {
      // Only an item reported with datatype 2 and length 0 is read here. Any other item is
      // rejected as an invalid argument before GRBcbget can write into a single double.
      int error, datatype, length;
      error = GurobiDLL.GRBgetcbwhatinfo(cbdata, what, out datatype,
                                         out length);
      if (datatype != 2 || length != 0)
        throw new GRBException(GRB.ERROR_INVALID_ARGUMENT);

      double requested_info;
      // where selects the callback context the value is read from, and what selects the item.
      error = GurobiDLL.GRBcbget(cbdata, where, what, out requested_info);
      if (error != 0)
        throw new GRBException(error);

      return requested_info;
    }

    // Retrieve integer values from Gurobi callback

    protected int GetIntInfo(int what)
    {
      // Same check as GetDoubleInfo, but it accepts only datatype 1 with length 0 so the result
      // fits a single int.
      int error, datatype, length;
      error = GurobiDLL.GRBgetcbwhatinfo(cbdata, what, out datatype,
                                         out length);
      if (datatype != 1 || length != 0)
        throw new GRBException(GRB.ERROR_INVALID_ARGUMENT);

      int requested_info;
      error = GurobiDLL.GRBcbget(cbdata, where, what, out requested_info);
      if (error != 0)
        throw new GRBException(error);

      return requested_info;
    }

    // Retrieve string values from Gurobi callback

    protected string GetStringInfo(int what)
    {
      int error, datatype, length;
      IntPtr requested_info = IntPtr.Zero;
      error = GurobiDLL.GRBgetcbwhatinfo(cbdata, what, out datatype,
                                         out length);
      // Only datatype 3 with length 0 is accepted. The native call then returns a pointer to an
      // ANSI string rather than a value.
      if (datatype != 3 || length != 0)
        throw new GRBException(GRB.ERROR_INVALID_ARGUMENT);

      error = GurobiDLL.GRBcbget(cbdata, where, what, out requested_info);
      if (error != 0)
        throw new GRBException(error);

      // A zero pointer becomes an empty string rather than null.
      return (requested_info == IntPtr.Zero) ? "" :
      	     Marshal.PtrToStringAnsi(requested_info);
    }

    // Retrieve current solution vector

    protected double GetSolution(GRBVar v)
    {
      // Full solution vectors are read only in the MIPSOL and MULTIOBJ contexts. Any other where
      // raises ERROR_CALLBACK.
      if (where != GRB.Callback.MIPSOL && where != GRB.Callback.MULTIOBJ)
        throw new GRBException("where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);
      int error;

      // The whole vector of cols values is fetched on the first request in a callback and reused
      // after that. For example, with cols = 5, asking for colno 3 fetches five values once and
      // returns x[3].
      if (x == null)
      {
	x = new double[cols];
	// MIPSOL reads the MIPSOL_SOL item and MULTIOBJ reads MULTIOBJ_SOL, both into the same cache
	// x.
	if (where == GRB.Callback.MIPSOL) {
	  error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MIPSOL_SOL, x);
	}
	else {
	  error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MULTIOBJ_SOL, x);
	}
	if (error != 0)
          throw new GRBException("Error in callback", error);
      }

      int colnum = v.colno;
      // A column number outside 0..cols-1 means the variable has no column in this model, so
      // ERROR_NOT_IN_MODEL is raised.
      if (colnum < 0 || colnum >= cols)
        throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

      return x[colnum];
    }

    protected double[] GetSolution(GRBVar[] xvars)
    {
      if (where != GRB.Callback.MIPSOL && where != GRB.Callback.MULTIOBJ)
        throw new GRBException("where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);
      // A null or empty array returns null, not an empty array, and fetches nothing.
      if (xvars == null || xvars.Length == 0)
        return null;

      int error;
      if (x == null)
      {
        x = new double[cols];
	if (where == GRB.Callback.MIPSOL) {
	  error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MIPSOL_SOL, x);
	}
	else {
	  error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MULTIOBJ_SOL, x);
	}
        if (error != 0)
          throw new GRBException("Error in callback", error);
      }

      // The result keeps the order of xvars. A variable listed twice reads the same entry twice.
      double[] res = new double[xvars.Length];
      for (int i = 0; i < xvars.Length; i++)
      {
        int colnum = xvars[i].colno;
        if (colnum < 0 || colnum >= cols)
          throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

        res[i] = x[colnum];
      }

      return res;
    }

    [CLSCompliant(false)]
    protected double[,] GetSolution(GRBVar[,] xvars)
    {
      if (where != GRB.Callback.MIPSOL && where != GRB.Callback.MULTIOBJ)
        throw new GRBException("where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);
      if (xvars == null || xvars.Length == 0)
        return null;

      int error;
      if (x == null)
      {
        x = new double[cols];
	if (where == GRB.Callback.MIPSOL) {
	  error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MIPSOL_SOL, x);
	}
	else {
	  error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MULTIOBJ_SOL, x);
	}
        if (error != 0)
          throw new GRBException("Error in callback", error);
      }

      // The result has the same shape as xvars, with res[i,j] = x[xvars[i,j].colno].
      double[,] res = new double[xvars.GetLength(0), xvars.GetLength(1)];
      for (int i = 0; i < xvars.GetLength(0); i++)
      {
        for (int j = 0; j < xvars.GetLength(1); j++)
        {
          int colnum = xvars[i,j].colno;
          if (colnum < 0 || colnum >= cols)
            throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
 
          res[i,j] = x[colnum];
        }
      }

      return res;
    }

    // Retrieve LP solution vector from MIPNODE

    protected double GetNodeRel(GRBVar v)
    {
      // The node relaxation is available only at MIPNODE. It is cached in relx, separate from x,
      // with the same fetch-once rule.
      if (where != GRB.Callback.MIPNODE)
        throw new GRBException("where != GRB.Callback.MIPNODE", GRB.ERROR_CALLBACK);
      int error;

      if (relx == null)
      {
        relx = new double[cols];
        error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MIPNODE_REL,
                                   relx);
        if (error != 0)
          throw new GRBException("Error in callback", error);
      }

      int colnum = v.colno;
      if (colnum < 0 || colnum >= cols)
        throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

      return relx[colnum];
    }

    protected double[] GetNodeRel(GRBVar[] xvars)
    {
      if (where != GRB.Callback.MIPNODE)
        throw new GRBException("where != GRB.Callback.MIPNODE", GRB.ERROR_CALLBACK);
      // As in GetSolution, a null or empty array returns null without fetching relx.
      if (xvars == null || xvars.Length == 0)
        return null;

      int error;
      if (relx == null)
      {
        relx = new double[cols];
        error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MIPNODE_REL,
                                   relx);
        if (error != 0)
          throw new GRBException("Error in callback", error);
      }

      double[] res= new double[xvars.Length];
      for (int i = 0; i < xvars.Length; i++)
      {
        int colnum = xvars[i].colno;
        if (colnum < 0 || colnum >= cols)
          throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

        res[i] = relx[colnum];
      }

      return res;
    }

    [CLSCompliant(false)]
    protected double[,] GetNodeRel(GRBVar[,] xvars)
    {
      if (where != GRB.Callback.MIPNODE)
        throw new GRBException("where != GRB.Callback.MIPNODE", GRB.ERROR_CALLBACK);
      if (xvars == null || xvars.Length == 0)
        return null;

      int error;
      if (relx == null)
      {
        relx = new double[cols];
        error = GurobiDLL.GRBcbget(cbdata, where, GRB.Callback.MIPNODE_REL,
                                   relx);
        if (error != 0)
          throw new GRBException("Error in callback", error);
      }

      double[,] res = new double[xvars.GetLength(0), xvars.GetLength(1)];
      for (int i = 0; i < xvars.GetLength(0); i++)
      {
        for (int j = 0; j < xvars.GetLength(1); j++)
        {
          int colnum = xvars[i,j].colno;
          if (colnum < 0 || colnum >= cols)
            throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

          res[i,j] = relx[colnum];
        }
      }
  
      return res;
    }

    // Provide a feasible solution for the current MIP model
    protected void SetSolution(GRBVar v, double val)
    {
      // Solutions can be staged in the MIP, MIPNODE and MIPSOL contexts.
      if (where != GRB.Callback.MIP && where != GRB.Callback.MIPNODE &&
          where != GRB.Callback.MIPSOL)
        throw new GRBException("where != GRB.Callback.MIP && where != GRB.Callback.MIPNODE && where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);

      // newx starts with every entry GRB.UNDEFINED, so only the columns set here carry values.
      // Repeated calls add to the same array, and a later value for a column replaces an earlier
      // one, until UseSolution or the end of setandcall submits it.
      if (newx == null)
      {
        newx = new double[cols];
        for (int c=0; c<cols; c++)
          newx[c] = GRB.UNDEFINED;
      }

      int colnum = v.colno;
      if (colnum < 0 || colnum >= cols)
        throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

      newx[colnum] = val;
    }

    protected void SetSolution(GRBVar[] xvars, double[] sol)
    {
      if (where != GRB.Callback.MIP && where != GRB.Callback.MIPNODE &&
          where != GRB.Callback.MIPSOL)
        throw new GRBException("where != GRB.Callback.MIP && where != GRB.Callback.MIPNODE && where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);
      if (xvars == null || xvars.Length == 0)
        return;

      int xlen = xvars.Length;
      // If sol is shorter than xvars, only the first sol.Length pairs are used. For example, 4
      // variables with 3 values set three columns, and extra entries in sol are ignored.
      if (sol.Length < xlen)
	xlen = sol.Length;

      if (newx == null)
      {
        newx = new double[cols];
        for (int c=0; c<cols; c++)
          newx[c] = GRB.UNDEFINED;
      }

      for (int i = 0; i < xlen; i++)
      {
        int colnum = xvars[i].colno;
        if (colnum < 0 || colnum >= cols)
          throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);

        newx[colnum] = sol[i];
      }
    }

    /// <summary>
    /// Submits the staged values through GRBcbsolution and returns the objective value reported for
    /// them. If nothing is staged it returns GRB.INFINITY.
    /// </summary>
    protected double UseSolution()
    {
      if (where != GRB.Callback.MIP && where != GRB.Callback.MIPNODE &&
          where != GRB.Callback.MIPSOL)
        throw new GRBException("where != GRB.Callback.MIP && where != GRB.Callback.MIPNODE && where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);

      double objval = GRB.INFINITY;

      if (newx != null)
      {
        // newx is cleared before the native call, so a failed submission is not sent again by
        // setandcall.
        double[] xx = newx;
        newx = null;
        int error = GurobiDLL.GRBcbsolution(cbdata, xx, out objval);
        if (error != 0)
          throw new GRBException("Error in Callback", error);
      }

      return objval;
    }

    // Add cuts and lazy constraints
    protected void AddCut(GRBTempConstr constr)
    {
      // A temporary constraint whose expr reports a nonzero Size is rejected. Only its LinExpr
      // part is used, with rhs 0.0, so a constant c in that part becomes a right-hand side of -c.
      if (constr.expr.Size > 0)
        throw new GRBException("AddCut is only for linear constraints",
                               GRB.ERROR_INVALID_ARGUMENT);

      AddCutOrLazy(constr.expr.LinExpr, constr.sense, 0.0, true);
    }

    protected void AddCut(GRBLinExpr expr, char sense, double rhs)
    {
      AddCutOrLazy(expr, sense, rhs, true);
    }

    protected void AddLazy(GRBTempConstr constr)
    {
      if (constr.expr.Size > 0)
        throw new GRBException("AddLazy is only for linear constraints",
                               GRB.ERROR_INVALID_ARGUMENT);

      AddCutOrLazy(constr.expr.LinExpr, constr.sense, 0.0, false);
    }

    protected void AddLazy(GRBLinExpr expr, char sense, double rhs)
    {
      AddCutOrLazy(expr, sense, rhs, false);
    }

    private void AddCutOrLazy(GRBLinExpr expr, char sense, double rhs,
	                      bool isCut)
    {
      // Cuts and lazy constraints are accepted only at MIPNODE and MIPSOL.
      if (where != GRB.Callback.MIPNODE && where != GRB.Callback.MIPSOL)
        throw new GRBException("where != GRB.Callback.MIPNODE && where != GRB.Callback.MIPSOL", GRB.ERROR_CALLBACK);

      int error, j;
      int len = expr.Size;
      // The constant of the expression moves to the right-hand side. For example, x + y + 2 <= 5
      // is sent as x + y <= 3.
      double rhs1 = rhs - expr.Constant;

      int[] ind = new int[len];
      double[] val = new double[len];

      // Every column is checked before the arrays are filled. A bad variable therefore throws
      // before anything reaches the native side.
      for (int k = 0; k < len; ++k) {
        GRBVar var = expr.GetVar(k);
        int colnum = var.colno;
        if (colnum < 0 || colnum >= cols)
          throw new GRBException("Not in the model", GRB.ERROR_NOT_IN_MODEL);
      }
      j = 0;
      for (int k = 0; k < expr.Size; ++k) {
        GRBVar var = expr.GetVar(k);
        int colnum = var.colno;
        ind[j] = colnum;
        val[j] = expr.GetCoeff(k);
        j++;
      }

      // j is passed by reference, and whatever value it holds afterwards is the term count given
      // to the native call.
      GurobiDLL.GRBclean2(ref(j), ind, val);

      // isCut chooses between GRBcbcut and GRBcblazy. Both receive the same index, value, sense
      // and right-hand-side data.
      if (isCut) {
        error = GurobiDLL.GRBcbcut(cbdata, j, ind, val, sense, rhs1);
        if (error != 0)
          throw new GRBException("In AddCut", error);
      } else {
        error = GurobiDLL.GRBcblazy(cbdata, j, ind, val, sense, rhs1);
        if (error != 0)
          throw new GRBException("In AddLazy", error);
      }
    }

    // Terminate callback

    protected void Abort()
    {
      // The stop request goes through the model handle, not cbdata, and its result is not checked.
      GurobiDLL.GRBterminate(model);
    }

    protected void Proceed()
    {
      int error = GurobiDLL.GRBcbproceed(cbdata);

      if (error != 0)
        throw new GRBException("In Proceed", error);
    }

    protected void StopOneMultiObj(int objnum)
    {
      // Passes both the model handle and cbdata along with the objective number.
      int error = GurobiDLL.GRBcbstoponemultiobj(model, cbdata, objnum);

      if (error != 0)
        throw new GRBException("In StopOneMultiObj", error);
    }

    // Set new parameter value
    protected void Set(GRB.IntParam param, int newvalue)
    {
        // The parameter name sent to the native side is the enum member's name from ToString.
        int error = GurobiDLL.GRBcbsetintparam(cbdata, param.ToString(), newvalue);

        if (error != 0)
            throw new GRBException("In CBSetParam(int)", error);
    }

    protected void Set(GRB.DoubleParam param, double newvalue)
    {
        int error = GurobiDLL.GRBcbsetdblparam(cbdata, param.ToString(), newvalue);

        if (error != 0)
            throw new GRBException("In CBSetParam(double)", error);
    }

    protected void Set(GRB.StringParam param, string newvalue)
    {
        int error = GurobiDLL.GRBcbsetstrparam(cbdata, param.ToString(), newvalue);

        if (error != 0)
            throw new GRBException("In CBSetParam(string)", error);
    }

    private IntPtr model;          // Model for which this callback is called
    private int cols;              // Number of model columns
    private IntPtr cbdata;         // CB data pointer
    /// <summary>
    /// x and relx are filled on demand and reset after each callback. newx stays until UseSolution
    /// or setandcall submits it.
    /// </summary>
    private double[] x;            // Current solution
    private double[] newx;         // New MIP start to register
    private double[] relx;         // Current LP solution

    /// <summary>
    /// Subclasses read where inside Callback to choose which helpers apply. Each helper also checks
    /// it against its own allowed contexts.
    /// </summary>
    protected int where;         // Callback type (hook parameter)
  }
}
