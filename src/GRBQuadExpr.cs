/*
 * Stores a quadratic expression as a linear part plus three parallel lists, where entry i stands
 * for coeffs[i] * vars1[i] * vars2[i]. Arithmetic operators copy the left operand through the copy
 * constructor and then call MultAdd or AddTerm on that copy, so neither operand is changed.
 * MultAdd scales and appends both the linear part and the quadratic lists. Comparison operators
 * move everything to one side as lhs - rhs and pair it with a sense in a GRBTempConstr. Products
 * with nonlinear expressions, and all divisions, are handed to GRBNLExpr. Each method that changes
 * the lists adds or removes at the same index in all three, so their lengths stay equal.
 */
using System;
using System.Collections.Generic;

namespace Gurobi {
  [CLSCompliant(true)]
  public class GRBQuadExpr: GRBExpr {
    /// <summary>
    /// Holds the constant and linear terms; AddConstant, single-variable AddTerm and the linear
    /// Add/MultAdd overloads forward here.
    /// </summary>
    private GRBLinExpr linexpr;
    /// <summary>
    /// Drives Size and the index checks in the getters, so it must stay the same length as vars1
    /// and vars2.
    /// </summary>
    private List<double> coeffs;
    private List<GRBVar> vars1;
    private List<GRBVar> vars2;

    public GRBQuadExpr() {
      linexpr = new GRBLinExpr();
      coeffs = new List<double>();
      vars1 = new List<GRBVar>();
      vars2 = new List<GRBVar>();
    }

    /// <summary>
    /// Only preallocates capacity: qnz for the three quadratic lists, and lnz passed to the linear
    /// part.
    /// </summary>
    internal GRBQuadExpr(int qnz, int lnz)
    {
      linexpr = new GRBLinExpr(lnz);
      coeffs = new List<double>(qnz);
      vars1 = new List<GRBVar>(qnz);
      vars2 = new List<GRBVar>(qnz);
    }

    public GRBQuadExpr(double a) {
      linexpr = new GRBLinExpr(a);
      coeffs = new List<double>();
      vars1 = new List<GRBVar>();
      vars2 = new List<GRBVar>();
    }

    public GRBQuadExpr(GRBVar x, double a) {
      linexpr = new GRBLinExpr(x, a);
      coeffs = new List<double>();
      vars1 = new List<GRBVar>();
      vars2 = new List<GRBVar>();
    }

    public GRBQuadExpr(GRBLinExpr le) {
      linexpr = new GRBLinExpr(le);
      coeffs = new List<double>();
      vars1 = new List<GRBVar>();
      vars2 = new List<GRBVar>();
    }

    /// <summary>
    /// Sizes the new lists from qe, then appends qe's terms through Add and MultAdd(1.0). AddRange
    /// copies the elements, so the result's lists are separate from qe's.
    /// </summary>
    public GRBQuadExpr(GRBQuadExpr qe)
    {
      linexpr = new GRBLinExpr(qe.linexpr.Size);
      coeffs = new List<double>(qe.Size);
      vars1 = new List<GRBVar>(qe.Size);
      vars2 = new List<GRBVar>(qe.Size);
      Add(qe);
    }

    /// <summary>
    /// Capacity applies to the quadratic lists only; the linear part starts with default capacity.
    /// </summary>
    internal GRBQuadExpr(int nz) {
      linexpr = new GRBLinExpr();
      coeffs = new List<double>(nz);
      vars1 = new List<GRBVar>(nz);
      vars2 = new List<GRBVar>(nz);
    }

    public static implicit operator GRBQuadExpr(double constant) {
      return new GRBQuadExpr(constant);
    }

    public static implicit operator GRBQuadExpr(GRBVar var) {
      // Casting to GRBLinExpr first makes the variable a single linear term with no quadratic
      // entries.
      return new GRBQuadExpr((GRBLinExpr)var);
    }

    public static implicit operator GRBQuadExpr(GRBLinExpr le) {
      return new GRBQuadExpr(le);
    }

    /// <summary>
    /// Adds var to a copy, with coefficient 1 in the linear part.
    /// </summary>
    public static GRBQuadExpr operator +(GRBQuadExpr expr, GRBVar var) {
      GRBQuadExpr result = new GRBQuadExpr(expr);
      result.AddTerm(1.0, var);
      return result;
    }

    public static GRBQuadExpr operator +(GRBVar var, GRBQuadExpr expr) {
      return expr + var;
    }

    public static GRBQuadExpr operator +(GRBQuadExpr expr1, GRBQuadExpr expr2) {
      GRBQuadExpr result = new GRBQuadExpr(expr1);
      result.MultAdd(1.0, expr2);
      return result;
    }

    public static GRBQuadExpr operator -(GRBQuadExpr expr1, GRBQuadExpr expr2) {
      GRBQuadExpr result = new GRBQuadExpr(expr1);
      result.MultAdd(-1.0, expr2);
      return result;
    }

    public static GRBQuadExpr operator -(GRBQuadExpr expr) {
      // Subtracting expr from an empty expression negates it. For example, 2xy + 3 becomes -2xy -
      // 3.
      GRBQuadExpr result = new GRBQuadExpr(expr.Size, expr.linexpr.Size);
      result.MultAdd(-1.0, expr);
      return result;
    }

    public static GRBQuadExpr operator *(double mult, GRBQuadExpr expr) {
      // We preallocate just enough space in our expression
      GRBQuadExpr retexpr = new GRBQuadExpr(mult != 0.0 ? expr.Size : 0, mult != 0.0 ? expr.linexpr.Size : 0);
      // When mult is 0, MultAdd returns at once, so 0 * expr is an empty expression with no
      // preallocated space.
      retexpr.MultAdd(mult, expr);
      return retexpr;
    }

    public static GRBQuadExpr operator *(GRBQuadExpr expr, double mult) {
      return mult * expr;
    }

    public static GRBNLExpr operator *(GRBQuadExpr expr, GRBNLExpr nl)
    {
      return GRBNLExpr.FromQuadExpr(expr) * nl;
    }

    public static GRBNLExpr operator /(GRBQuadExpr expr, GRBVar var)
    {
      return GRBNLExpr.FromQuadExpr(expr) / (GRBNLExpr)var;
    }

    public static GRBNLExpr operator /(GRBQuadExpr expr, GRBLinExpr le)
    {
      return GRBNLExpr.FromQuadExpr(expr) / (GRBNLExpr)le;
    }

    public static GRBNLExpr operator /(GRBQuadExpr expr1, GRBQuadExpr expr2)
    {
      return GRBNLExpr.FromQuadExpr(expr1) / (GRBNLExpr)expr2;
    }

    public static GRBTempConstr operator <=(GRBQuadExpr lhs, GRBQuadExpr rhs) {
      GRBTempConstr result = new GRBTempConstr();
      // Moves all terms to the left side. For example, xy <= 4 is stored as xy - 4 with
      // LESS_EQUAL.
      result.expr = lhs - rhs;
      result.sense = GRB.LESS_EQUAL;
      return result;
    }

    public static GRBTempConstr operator >=(GRBQuadExpr lhs, GRBQuadExpr rhs) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = lhs - rhs;
      result.sense = GRB.GREATER_EQUAL;
      return result;
    }

    public static GRBTempConstr operator ==(GRBQuadExpr lhs, GRBQuadExpr rhs) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = lhs - rhs;
      result.sense = GRB.EQUAL;
      return result;
    }

    /// <summary>
    /// C# requires != whenever == is overloaded, and an inequality has no constraint form here, so
    /// this operator always throws.
    /// </summary>
    public static GRBTempConstr operator !=(GRBQuadExpr lhs, GRBQuadExpr rhs)
    {
      throw new System.InvalidOperationException();
    }

    public int Size {
      get {
        return coeffs.Count;
      }
    }

    public GRBVar GetVar1(int i) {
      if (i < 0 || i >= coeffs.Count) {
        throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
      }
      return vars1[i];
    }

    public GRBVar GetVar2(int i) {
      if (i < 0 || i >= coeffs.Count) {
        throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
      }
      return vars2[i];
    }

    public double GetCoeff(int i) {
      if (i < 0 || i >= coeffs.Count) {
        throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
      }
      return coeffs[i];
    }

    public GRBLinExpr LinExpr {
      get {
        return linexpr;
      }
    }

    /// <summary>
    /// Adds the linear part's Value to each coefficient times the X attributes of its two
    /// variables. For example, 3 + 2xy with x = 1 and y = 4 gives 11.
    /// </summary>
    public double Value {
      get {
        double value = linexpr.Value;
        for (int i = 0; i < coeffs.Count; i++) {
          value += coeffs[i] * vars1[i].Get(GRB.DoubleAttr.X) * vars2[i].Get(GRB.DoubleAttr.X);
        }
        return value;
      }
    }

    public void AddConstant(double c) {
      linexpr.AddConstant(c);
    }

    public void AddTerm(double coeff, GRBVar var) {
      linexpr.AddTerm(coeff, var);
    }

    /// <summary>
    /// Appends without merging, so adding the pair (x, y) twice leaves two separate entries.
    /// </summary>
    public void AddTerm(double coeff, GRBVar var1, GRBVar var2) {
      coeffs.Add(coeff);
      vars1.Add(var1);
      vars2.Add(var2);
    }

    /// <summary>
    /// Returns silently on a null variable array; a null coeff is passed on and means every
    /// coefficient is 1.
    /// </summary>
    public void AddTerms(double[] coeff, GRBVar[] var) {
      if (var == null) {
        return;
      }
      AddTerms(coeff, var, 0, var.Length);
    }

    public void AddTerms(double[] coeff, GRBVar[] var1, GRBVar[] var2) {
      if (var1 == null || var2 == null) {
        return;
      }
      AddTerms(coeff, var1, var2, 0, var1.Length);
    }

    public void AddTerms(double[] coeff, GRBVar[] var, int start, int len) {
      linexpr.AddTerms(coeff, var, start, len);
    }

    /// <summary>
    /// A zero len returns before any argument check, so a bad start or array is not reported in
    /// that case.
    /// </summary>
    public void AddTerms(double[] coeff, GRBVar[] var1, GRBVar[] var2, int start, int len) {
      if (len == 0) {
        return;
      }
      int end = start+len;

      // Error checks
      if (start < 0 || (coeff != null && end > coeff.Length) || var1 == null || var2 == null || var1.Length != var2.Length || end > var1.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }

      // Check for optimal special cases
      if (vars1.Count == 0 && start == 0 && len == var1.Length) {
        // The expression is empty and the whole arrays are used, so the lists are rebuilt from the
        // arrays instead of appended to.
        if (coeff == null) {
          coeff = new double[len];
          for (int i = 0; i < len; i++) {
            coeff[i] = 1.0;
          }
        }
        vars1 = new List<GRBVar>(var1);
        vars2 = new List<GRBVar>(var2);
        // The check only requires end <= coeff.Length, so coeff may be longer than var1. GetRange
        // trims it to len, which keeps the three lists the same length.
        coeffs = new List<double>(coeff).GetRange(0, len);
        return;
      }
      // Whole arrays are appended after the existing terms.
      if (start == 0 && end == var1.Length) {
        if (coeff == null) {
          for (int i = 0; i < end; i++) {
            coeffs.Add(1.0);
          }
        } else {
          for (int i = 0; i < end; i++) {
            coeffs.Add(coeff[i]);
          }
        }
        vars1.AddRange(var1);
        vars2.AddRange(var2);
        return;
      }

      // General case
      for (int i = start; i < end; i++) {
        // Copies only the slice from start to end, using 1.0 wherever coeff is null.
        coeffs.Add(coeff == null ? 1.0 : coeff[i]);
        vars1.Add(var1[i]);
        vars2.Add(var2[i]);
      }
    }

    public void Add(GRBLinExpr le) {
      linexpr.Add(le);
    }

    public void Add(GRBQuadExpr le) {
      MultAdd(1.0, le);
    }

    public void MultAdd(double m, GRBLinExpr le) {
      linexpr.MultAdd(m, le);
    }

    /// <summary>
    /// A zero multiplier changes nothing. Otherwise the linear part is scaled even when qe has no
    /// quadratic terms.
    /// </summary>
    public void MultAdd(double m, GRBQuadExpr qe) {
      if (m == 0.0) {
        return;
      }

      linexpr.MultAdd(m, qe.linexpr);

      if (qe.Size == 0) {
        return;
      }

      vars1.AddRange(qe.vars1);
      vars2.AddRange(qe.vars2);
      // With m = 1 the coefficients are copied as they are. Otherwise a scaled copy is appended:
      // for example, m = -1 applied to [2, 5] appends [-2, -5], and qe's own list is left
      // unchanged.
      if (m == 1.0) {
        coeffs.AddRange(qe.coeffs);
      } else {
        double[] coeffcopy = qe.coeffs.ToArray();
        for (int i = 0; i < coeffcopy.Length; i++) {
          coeffcopy[i] *= m;
        }
        coeffs.AddRange(coeffcopy);
      }
    }

    /// <summary>
    /// An index out of range is silently ignored here, whereas the getters throw for it.
    /// </summary>
    public void Remove(int i) {
      if (i >= 0 && i < coeffs.Count) {
        coeffs.RemoveAt(i);
        vars1.RemoveAt(i);
        vars2.RemoveAt(i);
      }
    }

    /// <summary>
    /// Walks backwards so that RemoveAt never shifts an entry not yet visited. A term is dropped if
    /// v is either of its factors. The linear part is always searched too, and the result is true
    /// if either part lost a term.
    /// </summary>
    public bool Remove(GRBVar v) {
      int num = coeffs.Count;
      for (int i = num - 1; i >= 0; i--) {
        if (v.Equals(vars1[i]) || v.Equals(vars2[i])) {
          coeffs.RemoveAt(i);
          vars1.RemoveAt(i);
          vars2.RemoveAt(i);
        }
      }
      bool removedFromLinExpr = linexpr.Remove(v);
      bool removedFromThis = false;
      if (removedFromLinExpr || num > coeffs.Count) {
        removedFromThis = true;
      }
      return removedFromThis;
    }

    public void Clear() {
      linexpr.Clear();
      coeffs.Clear();
      vars1.Clear();
      vars2.Clear();
    }
  }
}
