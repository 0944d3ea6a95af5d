using System;
using System.Collections.Generic;

namespace Gurobi
{
  /// <summary>
  /// Represents a column of a model via its corresponding constraints
  /// and coefficients.  A column is typically used as part of model
  /// construction to express the new variable's participation in the
  /// constraints.<p>
  ///
  /// Note that many modeling applications will not use GRBColumn.  When using
  /// GRBColumns, you should provide the column information when the new
  /// variable is added to the model via the <see cref="GRBModel.AddVar(double,
  ///  double, double, char, GRBColumn, string)">AddVar method</see>.
  /// </summary>
  /// 
  [CLSCompliant(true)]
  public class GRBColumn
  {
    /// <summary>
    /// Constructor for GRBColumn.
    /// </summary>
    public GRBColumn()
    {
      coeffs = new List<double>();
      constrs = new List<GRBConstr>();
    }

    /// <summary>
    /// Constructor for GRBColumn that copies another object.
    /// </summary>
    public GRBColumn(GRBColumn col)
    {
      coeffs = new List<double>();
      constrs = new List<GRBConstr>();

      for (int i = 0; i < col.constrs.Count; i++)
      {
        coeffs.Add(col.coeffs[i]);
        constrs.Add(col.constrs[i]);
      }
    }

    internal GRBColumn(int nz)
    {
      coeffs = new List<double>(nz);
      constrs = new List<GRBConstr>(nz);
    }

    /// <summary>
    /// Number of constraints.
    /// </summary>
    public int Size
    {
      get
      {
        return constrs.Count; 
      }
    }

    /// <summary>
    /// Get i-th constraint in this column.
    /// </summary>
    public GRBConstr GetConstr(int i)
    {
      if (i < 0 || i >= coeffs.Count)
        throw new GRBException("Index i out of range", GRB.ERROR_INDEX_OUT_OF_RANGE);

      return constrs[i];
    }

    /// <summary>
    /// Get i-th coefficient in this column.
    /// </summary>
    public double GetCoeff(int i)
    {
      if (i < 0 || i >= coeffs.Count)
        throw new GRBException("Index i out of range", GRB.ERROR_INDEX_OUT_OF_RANGE);

      return coeffs[i];
    }

    /// <summary>
    /// Add constraint term to this column.
    /// </summary>
    public void AddTerm(double coeff, GRBConstr constr)
    {
      coeffs.Add(coeff);
      constrs.Add(constr);
    }

    /// <summary>
    /// Add multiple constraint terms to this column.
    /// </summary>
    public void AddTerms(double[] coeff, GRBConstr[] constr)
    {
      if (constr != null)
	AddTerms(coeff, constr, 0, constr.Length);
    }

    /// <summary>
    /// Add multiple constraint terms to this column.
    /// </summary>
    public void AddTerms(double[] coeff, GRBConstr[] constr, int start, int len)
    {
      int stop = start + len;

      if (start < 0 || (coeff != null && stop > coeff.Length) ||
          constr == null || stop > constr.Length)
        throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);

      for (int i = start; i < stop; i++)
      {
        if (coeff == null)
          coeffs.Add(1.0);
        else
          coeffs.Add(coeff[i]);

        constrs.Add(constr[i]);
      }
    }

    /// <summary>
    /// Remove a constraint term (which constraint and coefficient) from
    /// this column.
    /// </summary>
    public void Remove(int i)
    {
      if (i >= 0 && i < constrs.Count)
      {
        coeffs.RemoveAt(i);
        constrs.RemoveAt(i);
      }
    }

    /// <summary>
    /// Remove a constraint term (which constraint and coefficient) from
    /// this column.
    /// </summary>
    public bool Remove(GRBConstr c)
    {
      int i;

      for (i = 0; i < constrs.Count; i++)
      {
        if (ReferenceEquals(c, constrs[i]))
          break;
      }

      if (i < constrs.Count)
      {
        coeffs.RemoveAt(i);
        constrs.RemoveAt(i);
        return true;
      } else {
        return false;
      }
    }

    /// <summary>
    /// Remove all constraint terms from this column.
    /// </summary>
    public void Clear()
    {
      coeffs.Clear();
      constrs.Clear();
    }

    private List<double> coeffs;
    private List<GRBConstr> constrs;
  }
}
