using System;
using System.Collections.Generic;

namespace Gurobi
{
  /// <summary>
  /// <para>Representation for linear expressions. Note that currently,
  /// the Gurobi .Net interface assumes that both (1) a GRBLinExpr passed to
  /// the GRBModel.AddConstr() method, as in GRBModel.AddConstr(GRBLinExpr, char,
  /// double), or the left-hand-side of a comparison appearing
  /// within the GRBModel.AddConstr() method, as in
  /// GRBModel.AddConstr(GRBLinExpr <= GRBLinExpr) and (2) the right-hand-side of
  /// equality comparisons (as in GRBModel.AddConstr(GRBLinExpr == (GRBLinExpr
  /// or double))) do not have any constant term set.</para>
  ///
  /// <para>Such constraints with an embedded constant in the expression will
  /// simply ignore the constant.</para>
  /// </summary>
  [CLSCompliant(true)]
  public class GRBLinExpr : GRBExpr
  {
    /******** Constructors *******/

    /// <summary>
    /// <para>Constructor for GRBLinExpr.</para>
    /// </summary>
    ///
    /// <returns>The constructed GRBLinExpr object.</returns>
    public GRBLinExpr()
    {
      constant = 0.0;
      coeffs = new List<double>();
      vars = new List<GRBVar>();
    }

    /// <summary>
    /// <para>Constructor for GRBLinExpr.</para>
    /// </summary>
    ///
    /// <returns>The constructed GRBLinExpr object.</returns>
    public GRBLinExpr(double a)
    {
      this.constant = a;
      coeffs = new List<double>();
      vars = new List<GRBVar>();
    }

    /// <summary>
    /// <para>Constructor for GRBLinExpr.</para>
    /// </summary>
    ///
    /// <returns>The constructed GRBLinExpr object.</returns>
    public GRBLinExpr(GRBVar x, double a)
    {
      constant = 0.0;
      coeffs = new List<double>((a == 0.0) ? 0 : 1);
      vars = new List<GRBVar>((a == 0.0) ? 0 : 1);
      if (a != 0.0)
      {
        coeffs.Add(a);
        vars.Add(x);
      }
    }

    /// <summary>
    /// <para>Constructor for GRBLinExpr.</para>
    /// </summary>
    ///
    /// <returns>The constructed GRBLinExpr object.</returns>
    public GRBLinExpr(GRBLinExpr linexpr)
    {
      constant = linexpr.constant;
      coeffs = new List<double>(linexpr.coeffs);
      vars = new List<GRBVar>(linexpr.vars);
      continuation = linexpr.continuation;
    }

    /// <summary>
    /// Leaves constant at its default of 0 and only reserves capacity for nz terms.
    /// </summary>
    internal GRBLinExpr(int nz)
    {
      coeffs = new List<double>(nz);
      vars = new List<GRBVar>(nz);
    }

    /******** Methods    *******/

    private void flatten()
    {
      // Merges the continuation chain into this object so coeffs, vars and constant describe the
      // whole expression; every reader calls this first.
      if ((object)continuation != null) // The chain needs to be flattened.
      {
        int count = 0;
        List<GRBLinExpr> backwards_chain = new List<GRBLinExpr>();
        for (GRBLinExpr le = this; (object)le != null; le = le.continuation)
        {
          count += le.coeffs.Count;
          backwards_chain.Add(le);
        }
        // The chain runs from the newest wrapper to the oldest body; reversing puts the oldest
        // terms first, keeping the order in which terms were added.
        backwards_chain.Reverse();

        double constant = 0;
        List<double> coeffs = new List<double>(count);
        List<GRBVar> vars = new List<GRBVar>(count);
        for (int i = 0; i < backwards_chain.Count; i++)
        {
          // Constants from every link are summed, so a constant added to a wrapper through
          // AddConstant is kept.
          constant += backwards_chain[i].constant;
          coeffs.AddRange(backwards_chain[i].coeffs);
          vars.AddRange(backwards_chain[i].vars);
        }
        this.constant = constant;
        this.coeffs = coeffs;
        this.vars = vars;
        // Dropping the link marks the expression as flat, so later calls skip the merge.
        this.continuation = null;
      }
    }

    /// <summary>
    /// <para>Automatically convert floats/doubles to GRBLinExpr.</para>
    /// </summary>
    ///
    /// <returns>The constructed GRBLinExpr object.</returns>
    public static implicit operator GRBLinExpr(double value)
    {
      return new GRBLinExpr(value);
    }

    /// <summary>
    /// <para>Automatically convert GRBVars to GRBLinExpr.</para>
    /// </summary>
    ///
    /// <returns>The constructed GRBLinExpr object.</returns>
    public static implicit operator GRBLinExpr(GRBVar var)
    {
      return new GRBLinExpr(var, 1.0);
    }

    /// <summary>
    /// <para>Add variable to GRBLinExpr object.</para>
    /// </summary>
    public static GRBLinExpr operator +(GRBLinExpr expr, GRBVar var)
    {
      // Copies the left operand, so `expr + var` never changes expr; the copy shares the
      // continuation reference.
      GRBLinExpr newExpr = new GRBLinExpr(expr);
      newExpr.AddTerm(1.0, var);
      // Once 50 or more terms sit in one object, they move behind an empty wrapper. The next +
      // then copies only the wrapper's few terms instead of the whole list, so a loop like expr +=
      // x[i] avoids copying every earlier term on each step. Example: after the 50th term the
      // result is an empty wrapper whose continuation holds all 50.
      if (newExpr.coeffs.Count >= 50)
      {
        GRBLinExpr wrapper = new GRBLinExpr();
        wrapper.continuation = newExpr;
        newExpr = wrapper;
      }

      return newExpr;
    }

    /// <summary>
    /// <para>Add GRBLinExpr object to variable.</para>
    /// </summary>
    public static GRBLinExpr operator +(GRBVar var, GRBLinExpr expr)
    {
      return expr + var;
    }

    /// <summary>
    /// <para>Add two GRBLinExprs.</para>
    /// </summary>
    public static GRBLinExpr operator +(GRBLinExpr expr1, GRBLinExpr expr2)
    {
      GRBLinExpr newExpr = new GRBLinExpr(expr1);
      // MultAdd flattens expr2 before reading it, so a chained right operand is merged in full.
      newExpr.MultAdd(1.0, expr2);
      if (newExpr.coeffs.Count >= 50)
      {
        GRBLinExpr wrapper = new GRBLinExpr();
        wrapper.continuation = newExpr;
        newExpr = wrapper;
      }

      return newExpr;
    }

    /// <summary>
    /// <para>Subtract two GRBLinExprs.</para>
    /// </summary>
    public static GRBLinExpr operator -(GRBLinExpr expr1, GRBLinExpr expr2)
    {
      GRBLinExpr newExpr = new GRBLinExpr(expr1);
      newExpr.MultAdd(-1.0, expr2);
      if (newExpr.coeffs.Count >= 50)
      {
        GRBLinExpr wrapper = new GRBLinExpr();
        wrapper.continuation = newExpr;
        newExpr = wrapper;
      }

      return newExpr;
    }

    /// <summary>
    /// <para>Negate a GRBLinExpr.</para>
    /// </summary>
    public static GRBLinExpr operator -(GRBLinExpr expr)
    {
      // Capacity hint only; Size flattens expr before it is read.
      GRBLinExpr newExpr = new GRBLinExpr(expr.Size);
      newExpr.MultAdd(-1.0, expr);
      return newExpr;
    }

    /// <summary>
    /// <para>Multiply a GRBLinExpr by a constant.</para>
    /// </summary>
    public static GRBLinExpr operator *(double mult, GRBLinExpr expr)
    {
      // A zero multiplier reserves nothing, and MultAdd returns at once, so the result is an empty
      // expression with constant 0.
      GRBLinExpr newExpr = new GRBLinExpr((mult == 0.0) ? 0 : expr.Size);
      newExpr.MultAdd(mult, expr);
      return newExpr;
    }

    /// <summary>
    /// <para>Multiply a GRBLinExpr by a constant.</para>
    /// </summary>
    public static GRBLinExpr operator *(GRBLinExpr expr, double mult)
    {
      return mult * expr;
    }

    /// <summary>
    /// <para>Form a product of a GRBLinExpr and a GRBVar.</para>
    /// </summary>
    public static GRBQuadExpr operator *(GRBLinExpr le, GRBVar v)
    {
      // Flattened before use because Constant, Size and the indexed getters read only this
      // object's own lists.
      le.flatten();
      GRBQuadExpr ret = new GRBQuadExpr(v, le.Constant);
      for (int i = 0; i < le.Size; i++)
      {
        ret.AddTerm(le.GetCoeff(i), le.GetVar(i), v);
      }
      return ret;
    }

    /// <summary>
    /// <para>Form a product of a GRBLinExpr and a GRBVar.</para>
    /// </summary>
    public static GRBQuadExpr operator *(GRBVar v, GRBLinExpr le)
    {
      return le * v;
    }

    /// <summary>
    /// <para>Form a product of two GRBLinExprs.</para>
    /// </summary>
    public static GRBQuadExpr operator *(GRBLinExpr x, GRBLinExpr y)
    {
      // x * y equals y.Constant * x plus the sum of y's coeff_i * (var_i * x). Example: (a + 2) *
      // (b + 3) = 3(a + 2) + (b * (a + 2)).
      GRBQuadExpr ret = new GRBQuadExpr(Math.Max(x.Size, y.Size), 1);
      y.flatten();
      ret.MultAdd(y.Constant, x);
      for (int i = 0; i < y.Size; i++)
      {
        ret.MultAdd(y.GetCoeff(i), y.GetVar(i) * x);
      }
      return ret;
    }

    /// <summary>
    /// <para>Divide a GRBLinExpr by a variable.</para>
    /// </summary>
    public static GRBNLExpr operator /(GRBLinExpr expr, GRBVar var)
    {
      return GRBNLExpr.FromLinExpr(expr) / (GRBNLExpr)var;
    }

    /// <summary>
    /// <para>Divide a GRBLinExpr by a GRBLinExpr.</para>
    /// </summary>
    public static GRBNLExpr operator /(GRBLinExpr expr1, GRBLinExpr expr2)
    {
      return GRBNLExpr.FromLinExpr(expr1) / (GRBNLExpr)expr2;
    }

    /// <summary>
    /// <para>Divide a GRBLinExpr by a GRBQuadExpr.</para>
    /// </summary>
    public static GRBNLExpr operator /(GRBLinExpr expr, GRBQuadExpr qe)
    {
      return GRBNLExpr.FromLinExpr(expr) / (GRBNLExpr)qe;
    }

    /// <summary>
    /// <para>Create a GRBTempConstr object that contains GRBLinExpr &lt;= GRBLinExpr.</para>
    /// </summary>
    public static GRBTempConstr operator <=(GRBLinExpr lhs, GRBLinExpr rhs)
    {
      GRBTempConstr tc = new GRBTempConstr();
      // Every comparison stores lhs - rhs with a sense character, so the right side is always
      // moved to the left.
      tc.expr = lhs - rhs;
      tc.sense = '<';
      return tc;
    }

    /// <summary>
    /// <para>Create a GRBTempConstr object that contains GRBLinExpr &gt;= GRBLinExpr.</para>
    /// </summary>
    public static GRBTempConstr operator >=(GRBLinExpr lhs, GRBLinExpr rhs)
    {
      GRBTempConstr tc = new GRBTempConstr();
      tc.expr = lhs - rhs;
      tc.sense = '>';
      return tc;
    }

    /// <summary>
    /// <para>Create a GRBTempConstr object that contains GRBLinExpr == GRBLinExpr.</para>
    /// </summary>
    public static GRBTempConstr operator ==(GRBLinExpr lhs, GRBLinExpr rhs)
    {
      GRBTempConstr tc = new GRBTempConstr();
      tc.expr = lhs - rhs;
      tc.sense = '=';
      return tc;
    }

    /// <summary>
    /// <para>Cannot create a GRBTempConstr object that contains GRBLinExpr != GRBLinExpr.</para>
    /// </summary>
    public static GRBTempConstr operator !=(GRBLinExpr lhs, GRBLinExpr rhs)
    {
      // != cannot be expressed as a constraint sense, so it always throws.
      throw new InvalidOperationException();
    }

    /// <summary>
    /// <para>Query expression size.</para>
    /// <para>For query-only.</para>
    /// </summary>
    ///
    /// <returns>Number of variables in expression.</returns>
    public int Size
    {
      get
      {
        flatten();
        return vars.Count;
      }
    }

    /// <summary>
    /// <para>Query expression variable.</para>
    /// <para>For query-only.</para>
    /// </summary>
    ///
    /// <param name="i">Variable of interest (zero-based)</param>
    /// <returns>Variable.</returns>
    public GRBVar GetVar(int i)
    {
      flatten();
      // Bounds are checked against coeffs; coeffs and vars always have the same length.
      if (i < 0 || i >= coeffs.Count)
      {
        throw new GRBException("Index i out of range", 10006);
      }
      return vars[i];
    }

    /// <summary>
    /// <para>Query expression coefficient.</para>
    /// <para>For query-only.</para>
    /// </summary>
    ///
    /// <param name="i">Coefficient of interest (zero-based)</param>
    /// <returns>Coefficient.</returns>
    public double GetCoeff(int i)
    {
      flatten();
      if (i < 0 || i >= coeffs.Count)
      {
        throw new GRBException("Index i out of range", 10006);
      }
      return coeffs[i];
    }

    /// <summary>
    /// <para>Query expression constant.</para>
    /// <para>For query-only.</para>
    /// </summary>
    ///
    /// <returns>Constant.</returns>
    public double Constant
    {
      get
      {
        flatten();
        return constant;
      }
    }

    /// <summary>
    /// <para>Evaluate expression (using value attributes for current
    /// solution).</para>
    /// <para>For query-only.</para>
    /// </summary>
    ///
    /// <returns>Expression value for current solution.</returns>
    public double Value
    {
      get
      {
        flatten();
        double s = constant;
        for (int i = 0; i < vars.Count; i++)
          s += coeffs[i] * vars[i].Get(GRB.DoubleAttr.X);
        return s;
      }
    }

    /// <summary>
    /// <para>Add constant to linear expression.</para>
    /// </summary>
    ///
    /// <param name="c">Constant value to add as an offset to expression value
    /// (known as the constant term).</param>
    public void AddConstant(double c)
    {
      // Adds to this object's own constant even when it holds a continuation; flatten later sums
      // the constants of all links.
      constant += c;
    }

    /// <summary>
    /// <para>Add single term to linear expression.</para>
    /// </summary>
    ///
    /// <param name="coeff">Coefficient for new term.</param>
    /// <param name="var">Variable for new term.</param>
    public void AddTerm(double coeff, GRBVar var)
    {
      // Appends without merging, so adding the same variable twice gives two separate terms.
      coeffs.Add(coeff);
      vars.Add(var);
    }

    /// <summary>
    /// <para>Add one new term multiplied by each value in the array.</para>
    /// </summary>
    ///
    /// <param name="coeff">Array containing coefficients for each added
    /// term. Use null for variable array arguments if you wish to treat the
    /// corresponding coefficient array as a list of variables with each
    /// coefficient equal to one.</param>
    ///
    /// <param name="var">Array of variables corresponding to each new term.</param>
    public void AddTerms(double[] coeff, GRBVar[] var)
    {
      if (var == null)
        return;

      AddTerms(coeff, var, 0, var.Length);
    }

    /// <summary>
    /// <para>Add one new term multiplied by each value in the array.</para>
    /// </summary>
    ///
    /// <param name="coeff">Array containing coefficients for each added
    /// term. Use null for variable array arguments if you wish to treat the
    /// corresponding coefficient array as a list of variables with each
    /// coefficient equal to one..</param>
    ///
    /// <param name="var">Array of variables corresponding to each new term.</param>
    ///
    /// <param name="start">First term to add.</param>
    ///
    /// <param name="len">Number of terms to add.</param>
    public void AddTerms(double[] coeff, GRBVar[] var, int start, int len)
    {
      if (len == 0)
      {
        return;
      }

      int end = start + len;
      // Indices are checked before any change, so invalid input leaves the expression unchanged.
      if (start < 0 || (coeff != null && end > coeff.Length) || var == null || end > var.Length)
      {
        throw new GRBException("Invalid arguments", 10003);
      }

      // When coefficients are given, both whole arrays must have the same length, even when only a
      // slice is used.
      if (coeff != null && coeff.Length != var.Length)
      {
        throw new GRBException("Arrays have to be of equal length", 10003);
      }

      // Fast path: an empty expression taking the full arrays copies them in one step; a null
      // coeff array means every coefficient is 1.
      if (coeffs.Count == 0 && start == 0 && len == var.Length)
      {
        if (coeff == null)
        {
          coeff = new double[len];
          for (int i = 0; i < len; i++)
          {
            coeff[i] = 1;
          }
        }

        coeffs = new List<double>(coeff);
        vars = new List<GRBVar>(var);
        return;
      }

      // Reserves space for all len terms in one step.
      coeffs.Capacity += len;
      vars.Capacity += len;
      for (int i = start; i < end; i++)
      {
        coeffs.Add((coeff != null) ? coeff[i] : 1.0);
        vars.Add(var[i]);
      }
    }

    /// <summary>
    /// <para>Add a linear expression to the current one.</para>
    /// </summary>
    ///
    /// <param name="le">Expression to add.</param>
    public void Add(GRBLinExpr le)
    {
      MultAdd(1.0, le);
    }

    /// <summary>
    /// <para>Adds mult times the expression le to the current one.</para>
    /// </summary>
    ///
    /// <param name="m">Multiplication constant.</param>
    ///
    /// <param name="le">Linear expression to add.</param>
    public void MultAdd(double m, GRBLinExpr le)
    {
      // A zero multiplier adds nothing, not even le's constant.
      if (m == 0.0)
      {
        return;
      }

      // le is flattened in place, so a call that only reads le still changes its internal layout.
      le.flatten();
      constant += (m * le.Constant);
      if (le.Size == 0)
      {
        return;
      }

      vars.AddRange(le.vars);
      // A multiplier of exactly 1 copies coefficients directly; any other value scales a copy, so
      // le's own list is never changed.
      if (m == 1)
      {
        coeffs.AddRange(le.coeffs);
      }
      else
      {
        double[] clecoeffs = le.coeffs.ToArray();
        for (int i=0; i<clecoeffs.Length; i++)
        {
          clecoeffs[i] *= m;
        }
        coeffs.AddRange(clecoeffs);
      }
    }

    /// <summary>
    /// <para>Remove term from current linear expression.</para>
    /// </summary>
    ///
    /// <param name="i">Zero-based position of term to remove.</param>
    public void Remove(int i)
    {
      flatten();
      if (i < 0 || i >= vars.Count)
      {
        // An out-of-range position is ignored without an error.
        return;
      }

      coeffs.RemoveAt(i);
      vars.RemoveAt(i);
    }

    /// <summary>
    /// <para>Remove terms containing reference to specified variable from current linear expression.</para>
    /// </summary>
    ///
    /// <param name="v">Variable of terms that should be removed.</param>
    ///
    /// <returns>Returns true if removal was successful, false otherwise.</returns>
    public bool Remove(GRBVar v)
    {
      flatten();
      int oldLength = vars.Count;
      // Walks backwards so RemoveAt does not move the entries still to be checked.
      for (int i = oldLength - 1; i >= 0; i--)
      {
        if (v.Equals(vars[i]))
        {
          coeffs.RemoveAt(i);
          vars.RemoveAt(i);
        }
      }

      if (oldLength > vars.Count)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// <para>Reset interal data of GRBLinExpr object, essentially clearing the object.</para>
    /// </summary>
    public void Clear()
    {
      constant = 0.0;
      coeffs.Clear();
      vars.Clear();
      // Also drops the continuation, so the wrapped terms are removed along with this object's
      // own.
      continuation = null;
    }

    /******* Data members *******/

    // The constant part of the linear expression
    private double constant;

    // The coefficients in the linear expression
    private List<double> coeffs;
    /// <summary>
    /// Kept parallel to coeffs: entry i of each list forms one term.
    /// </summary>
    private List<GRBVar> vars;

    // For an overly large linear-expression, for example
    //   from e = 1 to 100: expr += var[e]
    //  (for example via a GRbLinExpr expr)
    // the addition operator will internally create a new GRBLinExpr object
    // in which the assignment in the member is NOT set and instead all
    // member variables are cleared. To keep performance, this prohibits the
    // creation of additional temporary variables within the addition
    // operator of the class. Therefore nothing is "lost" by the assignment
    // of the newly created expression to expr, as expr contains all the
    // necessary information about the already accumulated variables in its
    // members. So all it needs to is remember where the "continuation" is
    // stored, so the flatten() method can call its parent to merge all
    // member variables together and clean up afterwards. Performance wise
    // this works well, as nested structures are deleted via the garbage
    // collector and not by managed.net code.
    private GRBLinExpr continuation;
  }
}
