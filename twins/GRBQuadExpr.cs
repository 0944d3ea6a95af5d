using System;
using System.Collections.Generic;

namespace Gurobi
{
    /// <summary>
    /// A linear part plus quadratic terms stored as three parallel lists: term i is coeffs[i] *
    /// vars1[i] * vars2[i]. Every method that changes the lists must keep all three the same
    /// length.
    /// </summary>
    [CLSCompliant(true)]
    public class GRBQuadExpr : GRBExpr
    {
        public GRBQuadExpr ()
        {
            linexpr = new GRBLinExpr ();
            coeffs = new List<double> ();
            vars1 = new List<GRBVar> ();
            vars2 = new List<GRBVar> ();
        }

        //Constructs a GRBQuadExpr with preset lengths of the internal quadratic
        //and linear variable storage arrays.  Extra space (above qnz) might be desirable
        //for code performance when the final nonzeros are known in advance; otherwise the
        //array will grow dynamically and copy when filled, at the expense of
        //execution time.
        //
        //Otherwise, this constructor is useful for debugging the dynamic growth
        //of the internal storage arrays.
        //
        internal GRBQuadExpr (int qnz, int lnz)
        {
            linexpr = new GRBLinExpr(lnz);
            coeffs = new List<double>(qnz);
            vars1 = new List<GRBVar>(qnz);
            vars2 = new List<GRBVar>(qnz);
        }

        public GRBQuadExpr (double a)
        {
            linexpr = new GRBLinExpr (a);
            coeffs = new List<double> ();
            vars1 = new List<GRBVar> ();
            vars2 = new List<GRBVar> ();
        }

        public GRBQuadExpr (GRBVar x, double a)
        {
            linexpr = new GRBLinExpr (x, a);
            coeffs = new List<double> ();
            vars1 = new List<GRBVar> ();
            vars2 = new List<GRBVar> ();
        }

        public GRBQuadExpr (GRBLinExpr le)
        {
            linexpr = new GRBLinExpr (le);
            coeffs = new List<double> ();
            vars1 = new List<GRBVar> ();
            vars2 = new List<GRBVar> ();
        }

        /// <summary>
        /// Pre-sizes the lists to the source's sizes, then copies by adding the source into this
        /// empty expression. Later changes to either expression do not alter the other's lists.
        /// </summary>
        public GRBQuadExpr (GRBQuadExpr qe)
        {
            linexpr = new GRBLinExpr (qe.linexpr.Size);
            coeffs = new List<double> (qe.Size);
            vars1 = new List<GRBVar> (qe.Size);
            vars2 = new List<GRBVar> (qe.Size);
            this.Add (qe);
        }

        //Constructs a GRBQuadExpr with preset length of the internal storage arrays.
        //Extra space might be desirable for code
        //performance when the final nonzeros are known in advance; otherwise the
        //array will grow dynamically and copy when filled, at the expense of execution time.
        //
        internal GRBQuadExpr(int nz)
        {
            linexpr = new GRBLinExpr ();
            coeffs = new List<double> (nz);
            vars1 = new List<GRBVar> (nz);
            vars2 = new List<GRBVar> (nz);
        }

        //Implicit conversion operators from constants, variables, linear terms
        public static implicit operator GRBQuadExpr(double constant) { return new GRBQuadExpr(constant); }
        /// <summary>
        /// The variable is first made into a linear expression, so it lands in the linear part with
        /// coefficient 1 rather than as a quadratic term.
        /// </summary>
        public static implicit operator GRBQuadExpr(GRBVar var) { return new GRBQuadExpr((GRBLinExpr)var); }
        public static implicit operator GRBQuadExpr(GRBLinExpr le) { return new GRBQuadExpr(le); }
        
        // Operators between a QuadExpr and other types - always produce a copy
        public static GRBQuadExpr operator +(GRBQuadExpr expr, GRBVar var) { GRBQuadExpr e = new GRBQuadExpr(expr); e.AddTerm(1.0, var); return e; }
        public static GRBQuadExpr operator +(GRBVar var, GRBQuadExpr expr) { return expr + var; }
        /// <summary>
        /// Binary operators copy the left operand and add into the copy, so neither operand is
        /// changed.
        /// </summary>
        public static GRBQuadExpr operator +(GRBQuadExpr expr1, GRBQuadExpr expr2) { GRBQuadExpr e = new GRBQuadExpr(expr1); e.MultAdd(1.0, expr2); return e; }
        public static GRBQuadExpr operator -(GRBQuadExpr expr1, GRBQuadExpr expr2) { GRBQuadExpr e = new GRBQuadExpr(expr1); e.MultAdd(-1.0, expr2); return e; }
        /// <summary>
        /// Negation builds an empty expression of the right capacity and adds -1 times the operand.
        /// </summary>
        public static GRBQuadExpr operator -(GRBQuadExpr expr) { GRBQuadExpr e = new GRBQuadExpr(expr.Size, expr.linexpr.Size); e.MultAdd(-1.0, expr); return e; }
        /// <summary>
        /// A multiplier of 0 makes MultAdd return before adding anything, so the result is
        /// completely empty, constant included. For example, 0 * (x*y + 3) gives an expression with
        /// no terms and constant 0. The capacities are set to 0 to match.
        /// </summary>
        public static GRBQuadExpr operator *(double mult, GRBQuadExpr expr) { GRBQuadExpr e = new GRBQuadExpr(mult != 0 ? expr.Size : 0, mult != 0 ? expr.linexpr.Size : 0); e.MultAdd(mult, expr); return e; }
        public static GRBQuadExpr operator *(GRBQuadExpr expr, double mult) { return mult * expr; }

        // Multiplication of a QuadExpr by a NLExpr
        public static GRBNLExpr operator *(GRBQuadExpr expr, GRBNLExpr nl) { return GRBNLExpr.FromQuadExpr(expr) * nl; }

        // Division by something
        public static GRBNLExpr operator /(GRBQuadExpr expr, GRBVar var) { return GRBNLExpr.FromQuadExpr(expr) / var; }
        public static GRBNLExpr operator /(GRBQuadExpr expr, GRBLinExpr le) { return GRBNLExpr.FromQuadExpr(expr) / le; }
        public static GRBNLExpr operator /(GRBQuadExpr expr1, GRBQuadExpr expr2) { return GRBNLExpr.FromQuadExpr(expr1) / expr2; }

        // Comparisons between a QuadExpr and other types - always produce a TempConstr
        public static GRBTempConstr operator <=(GRBQuadExpr lhs, GRBQuadExpr rhs) { GRBTempConstr c = new GRBTempConstr(); c.expr = lhs - rhs; c.sense = GRB.LESS_EQUAL; return c; }
        public static GRBTempConstr operator >=(GRBQuadExpr lhs, GRBQuadExpr rhs) { GRBTempConstr c = new GRBTempConstr(); c.expr = lhs - rhs; c.sense = GRB.GREATER_EQUAL; return c; }
        public static GRBTempConstr operator ==(GRBQuadExpr lhs, GRBQuadExpr rhs) { GRBTempConstr c = new GRBTempConstr(); c.expr = lhs - rhs; c.sense = GRB.EQUAL; return c; }
        /// <summary>
        /// A "not equal" constraint cannot be expressed, so this throws. It exists because C#
        /// requires != whenever == is defined.
        /// </summary>
        public static GRBTempConstr operator !=(GRBQuadExpr lhs, GRBQuadExpr rhs) { throw new InvalidOperationException(); }


        
        //Attributes
        //
        //The variables and coefficients corresponding to the same row and column of
        //a QuadExpr are accessible as index-wise corresponding terms in separate
        //arrays, quad variables are accessed by a call to GetVar1() and GetVar2(),
        //respective quadratic coefficients via GetCoeff().
        //
        //Every quadratic expression must have a linear portion as well, which is
        //handled by an internal GRBLinExpr.  All linear expression tools are thus
        //accessed with expression.LinExpr
        //
        //Note that the number of entries in the QuadExpr space is simply the
        //size of the var1, var2, or coeff arrays.  The number of entries in
        //the expression's linear entries is LinExpr.Size.
        //

        //Variable query
        public GRBVar GetVar1 (int i)
        {
            // The quadratic getters accept only indices 0 to Size-1 and throw INDEX_OUT_OF_RANGE
            // otherwise. Remove(int) instead ignores an out-of-range index silently.
            if (i < 0 || i >= coeffs.Count)
            {
                throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
            }
            else
            {
                return vars1[i];
            }
        }

        public GRBVar GetVar2 (int i)
        {
            if (i < 0 || i >= coeffs.Count)
            {
                throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
            }
            else
            {
                return vars2[i];
            }
        }

        //Coefficient query
        public double GetCoeff (int i)
        {
            if (i < 0 || i >= coeffs.Count)
            {
                throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
            }
            else
            {
                return coeffs[i];
            }
        }

        //Requesting an expression's linear expression
        public GRBLinExpr LinExpr
        {
            // This returns the internal linear part itself, not a copy. Changes made through it
            // alter this expression.
            get {
                return linexpr;
            }
        }

        //The number of entries only refers to the number of quadratic entries,
        //which is the size of any of the variable or coefficient arrays, as they
        //correspond index-wise.
        //
        public int Size
        {
            get {
                return coeffs.Count;
            }
        }


        /// <summary>
        /// Evaluates the expression at the variables' X values. For example, with a linear part of
        /// 1, a term 2*x*y, x=3 and y=4, the result is 1 + 24 = 25.
        /// </summary>
        public double Value    //no 'set'
        {
            get
            {
		        double v = linexpr.Value;
		        for (int i = 0; i < coeffs.Count; i++) {
			        double val1 = vars1[i].Get(GRB.DoubleAttr.X);
			        double val2 = vars2[i].Get(GRB.DoubleAttr.X);
			        v += (coeffs[i] * val1 * val2);
		        } 
    	        return v;		
            }
        }


        //-----Linear expression

        //Add a constant to the expression via the internal GRBLinExpr
        //
        public void AddConstant (double c)
        {
            this.linexpr.AddConstant (c);
        }


        public void AddTerm (double coeff, GRBVar v)
        {
            this.linexpr.AddTerm(coeff, v);
        }

        //Add a linear coefficient to the expression
        //
        public void AddTerms(double[] coeff, GRBVar[] var)
        {
            // A null variable array adds nothing. A null coefficient array is not rejected at this
            // point.
            if (var == null)
                return;
            AddTerms(coeff, var, 0, var.Length);
        }

        //Modify internal representation via internal GRBLinExpr.addTerms
        //
        public void AddTerms(double[] coeff, GRBVar[] var, int start, int len)
        {
            this.linexpr.AddTerms(coeff, var, start, len);
        }

        //Wipe out all terms of the expression
        //
        public void Clear ()
        {
            linexpr.Clear ();
            coeffs.Clear ();
            vars1.Clear ();
            vars2.Clear ();
        }


        //-----Quadratic expression

        public void AddTerm (double coeff, GRBVar var1, GRBVar var2)
        {
            coeffs.Add(coeff);
            vars1.Add(var1);
            vars2.Add(var2);
        }

        public void AddTerms(double[] coeff, GRBVar[] var1, GRBVar[] var2)
        {
            if ((var1 == null) || (var2 == null))
                return;
            AddTerms(coeff, var1, var2, 0, var1.Length);
        }

        public void AddTerms (double[] coeff, GRBVar[] var1, GRBVar[] var2, int start, int len)
        {
            // With len 0, returning here skips every check, so invalid arrays are ignored in that
            // case.
            if (len==0)
                return;
            int end = start + len;
            // Coefficients are optional; when coeff is null, each added term gets coefficient 1.
            // Both variable arrays must have equal length and cover start..start+len.
            if (start < 0 || (coeff != null && end > coeff.Length) || var1 == null || var2 == null || var1.Length != var2.Length || end > var1.Length)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }
            // When the expression has no quadratic terms and whole arrays are given, the lists are
            // rebuilt from copies of the arrays. The caller's arrays are not kept. This relies on
            // all three lists being empty together.
            if (this.vars1.Count == 0 && start == 0 && len == var1.Length)
            {
                if (coeff == null)
                {
                    coeff = new double[len];
                    for (int i = 0; i < len; i++) coeff[i] = 1;
                }
                this.vars1 = new List<GRBVar>(var1);
                this.vars2 = new List<GRBVar>(var2);
                if (coeff.Length != len) Array.Resize(ref coeff, len);
                this.coeffs = new List<double>(coeff);
            }
            else if (start == 0 && end == var1.Length)
            {
                //Append the vars and coeffs if no specific subrows were requested
                if (coeff == null) { for (int i = 0; i < end; i++) this.coeffs.Add(1); }
                else { for (int i = 0; i < end; i++) this.coeffs.Add(coeff[i]); }
                this.vars1.AddRange(var1);
                this.vars2.AddRange(var2);
            }
            else
            {
                // A sub-range is copied term by term. Coefficients are taken from the same
                // positions start..end-1 as the variables.
                for (int i = start; i < end; i++)
                {
                    coeffs.Add(coeff == null ? 1 : coeff[i]);
                    vars1.Add(var1[i]);
                    vars2.Add(var2[i]);
                }
            }
        }

        public void Add(GRBLinExpr le) {this.linexpr.Add (le);}

        public void Add(GRBQuadExpr le)
        {
            this.MultAdd(1.0, le);
        }

        public void MultAdd (double m, GRBLinExpr le) {this.linexpr.MultAdd(m, le);}

        //Adds a scaled GRBQuadExpr to this expression in place.
        public void MultAdd (double m, GRBQuadExpr qe)
        {
            // A multiplier of 0 returns before touching even the linear part, so adding 0 times
            // anything leaves this expression unchanged.
            if (m == 0)
                return;
            linexpr.MultAdd(m, qe.linexpr);
            if (qe.Size == 0)
                return;

            // Only the coefficients are scaled. The variables are appended unchanged, in the same
            // order as the coefficients, so the three lists stay aligned.
            vars1.AddRange(qe.vars1);
            vars2.AddRange(qe.vars2);
            if (m == 1)
            {
                coeffs.AddRange(qe.coeffs);
            }
            else
            {
                // Scales a copy of the coefficients so the source expression keeps its own values.
                double[] temp = qe.coeffs.ToArray();
                for (int i = 0; i < temp.Length; i++) temp[i] *= m;
                coeffs.AddRange(temp);
            }
          }

        public void Remove (int i)
        {
            if (i < 0 || i >= coeffs.Count)
                return;
            coeffs.RemoveAt(i);
            vars1.RemoveAt(i);
            vars2.RemoveAt(i);
        }

        public bool Remove (GRBVar v)
        {
            int n = coeffs.Count;
            // Scans backwards so RemoveAt does not shift positions that have not been checked yet.
            // A term is dropped if the variable appears in either factor.
            for (int i = n - 1; i >= 0; i--)
            {
                if (v.Equals(vars1[i]) || v.Equals(vars2[i]))
                {
                    coeffs.RemoveAt(i);
                    vars1.RemoveAt(i);
                    vars2.RemoveAt(i);
                }
            }
            // linexpr.Remove is evaluated first, so the linear part is always cleaned. The result
            // is true if anything was removed from either part.
            if (this.linexpr.Remove(v) || n > coeffs.Count)
                return true;
            else
                return false;

        }


        private GRBLinExpr linexpr;          //the linear portion of the expression
        private List<double> coeffs;             //coeffs corresponding to the quadratic variable portion of the expression
        private List<GRBVar> vars1;    //first row of nonzero portion of quadratic variable part
        private List<GRBVar> vars2;    //second row of nonzero portion of quadratic variable part
    }
}
