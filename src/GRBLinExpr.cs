/*
 * Represents a linear expression as a constant plus parallel lists of coefficients and variables,
 * and overloads C# operators so models can be written as algebra. The arithmetic operators build a
 * new expression and leave their operands' values alone, while AddTerm, AddTerms, MultAdd, Remove
 * and Clear change the expression in place. Long sums grow as a chain: once a result's own term
 * list reaches 50 entries, it is wrapped in an empty expression that points back to it through
 * continuation. flatten merges that chain into one list before terms, size, constant or value are
 * read. Comparison operators turn two expressions into a GRBTempConstr that holds lhs - rhs and a
 * sense.
 */
using System;
using System.Collections.Generic;

namespace Gurobi
{
    /// <summary>
    /// Every method here keeps coeffs and vars the same length, so coeffs[i] always belongs to
    /// vars[i]. No method merges duplicates, so one variable may appear in several terms.
    /// </summary>
    [System.CLSCompliant(true)]
    public class GRBLinExpr : GRBExpr
    {
        /// <summary>
        /// Constructors.
        /// </summary>
        public GRBLinExpr()
        {
            constant = 0.0;
            coeffs = new List<double>();
            vars = new List<GRBVar>();
        }
        /// <summary>
        /// Holds only the constant, with no terms. The implicit conversion from double uses this
        /// constructor.
        /// </summary>
        public GRBLinExpr(double a)
        {
            constant = a;
            coeffs = new List<double>();
            vars = new List<GRBVar>();
        }
        /// <summary>
        /// A zero coefficient adds no term, so new GRBLinExpr(x, 0) is empty with Size 0 and
        /// Constant 0. The list capacities are sized to match that.
        /// </summary>
        public GRBLinExpr(GRBVar x, double a)
        {
            constant = 0.0;
            coeffs = new List<double>(a == 0 ? 0 : 1);
            vars = new List<GRBVar>(a == 0 ? 0 : 1);
            if (a != 0)
            {
                coeffs.Add(a);
                vars.Add(x);
            }
        }
        /// <summary>
        /// The term lists are copied, but the continuation chain is shared by reference. Chain
        /// links are only read, by flatten, so sharing them does not let one expression change
        /// another's terms.
        /// </summary>
        public GRBLinExpr(GRBLinExpr linexpr)
        {
            constant = linexpr.constant;
            coeffs = new List<double>(linexpr.coeffs);
            vars = new List<GRBVar>(linexpr.vars);
            continuation = linexpr.continuation;
        }

        /// <summary>
        /// Leaves constant at its default of 0.0 and continuation null. nz only presizes the two
        /// lists.
        /// </summary>
        internal GRBLinExpr(int nz)
        {
            coeffs = new List<double>(nz);
            vars = new List<GRBVar>(nz);
        }

        /// <summary>
        /// Flatten expression.
        /// </summary>
        private void flatten()
        {
            // Equals(..., null) is used instead of == because == is overloaded on GRBLinExpr to
            // build a constraint. The walk runs from this through each continuation, and links
            // come newest first, so the list is reversed to put the oldest terms first. Example:
            // adding x1..x51 one at a time leaves x1..x50 in the link and x51 in this, and the
            // flattened order is x1..x51.
            if (!Equals(continuation, null))
            {
                int size = 0;
                List<GRBLinExpr> exprlist = new List<GRBLinExpr>();
                for (GRBLinExpr expr = this; !Equals(expr, null); expr = expr.continuation)
                {
                    size += expr.coeffs.Count;
                    exprlist.Add(expr);
                }
                exprlist.Reverse();

                // Constants from every link are summed, because AddConstant and MultAdd change
                // only the link they run on.
                double c = 0;
                List<double> cof = new List<double>(size);
                List<GRBVar> tmp = new List<GRBVar>(size);

                for (int i = 0; i < exprlist.Count; i++)
                {
                    c += exprlist[i].constant;
                    cof.AddRange(exprlist[i].coeffs);
                    tmp.AddRange(exprlist[i].vars);
                }

                constant = c;
                coeffs = cof;
                vars = tmp;
                // Clearing continuation makes later calls skip the merge, so repeated reads cost
                // only the null check.
                continuation = null;
            }
        }

        /// <summary>
        /// Overloaded operators.
        /// </summary>
        public static implicit operator GRBLinExpr(double value)
        {
            return new GRBLinExpr(value);
        }

        public static implicit operator GRBLinExpr(GRBVar var)
        {
            return new GRBLinExpr(var, 1.0);
        }

        /// <summary>
        /// Copies expr's own chunk and appends var with coefficient 1. When that chunk reaches 50
        /// terms, it is wrapped in a fresh empty expression whose continuation points to it, so the
        /// next + copies an empty list instead of the growing one.
        /// </summary>
        public static GRBLinExpr operator +(GRBLinExpr expr, GRBVar var)
        {
            GRBLinExpr tmp = new GRBLinExpr(expr);
            tmp.AddTerm(1.0, var);
            if (tmp.coeffs.Count >= 50)
            {
                GRBLinExpr contexpr = new GRBLinExpr();
                contexpr.continuation = tmp;
                return contexpr;
            }
            return tmp;
        }
        public static GRBLinExpr operator +(GRBVar var, GRBLinExpr expr)
        {
            return expr + var;
        }

        /// <summary>
        /// expr2 is flattened inside MultAdd and all of its terms are appended to the copy of
        /// expr1. The same 50-term wrap then applies to the result.
        /// </summary>
        public static GRBLinExpr operator +(GRBLinExpr expr1, GRBLinExpr expr2)
        {
            GRBLinExpr tmp = new GRBLinExpr(expr1);
            tmp.MultAdd(1.0, expr2);
            if (tmp.coeffs.Count >= 50)
            {
                GRBLinExpr contexpr = new GRBLinExpr();
                contexpr.continuation = tmp;
                return contexpr;
            }
            return tmp;
        }

        /// <summary>
        /// Subtraction is addition of expr2 scaled by -1, and the comparison operators rely on it.
        /// </summary>
        public static GRBLinExpr operator -(GRBLinExpr expr1, GRBLinExpr expr2)
        {
            GRBLinExpr tmp = new GRBLinExpr(expr1);
            tmp.MultAdd(-1.0, expr2);
            if (tmp.coeffs.Count >= 50)
            {
                GRBLinExpr contexpr = new GRBLinExpr();
                contexpr.continuation = tmp;
                return contexpr;
            }
            return tmp;
        }

        /// <summary>
        /// Starts from an empty expression instead of a copy, so both the constant and every
        /// coefficient come through MultAdd negated.
        /// </summary>
        public static GRBLinExpr operator -(GRBLinExpr expr)
        {
            GRBLinExpr tmp = new GRBLinExpr(expr.Size);
            tmp.MultAdd(-1.0, expr);
            return tmp;
        }

        /// <summary>
        /// A zero multiplier gives an empty expression with constant 0, because MultAdd returns
        /// before touching terms or constant. Example: 0 * (x + 3) has Size 0 and Constant 0.
        /// </summary>
        public static GRBLinExpr operator *(double mult, GRBLinExpr expr)
        {
            GRBLinExpr tmp = new GRBLinExpr(mult == 0.0 ? 0 : expr.Size);
            tmp.MultAdd(mult, expr);
            return tmp;
        }

        public static GRBLinExpr operator *(GRBLinExpr expr, double mult)
        {
            return mult * expr;
        }

        /// <summary>
        /// Flattens le in place first; this changes its layout but not its value. It then adds one
        /// quadratic term coeff_i * var_i * var for each linear term. le's constant is handed to
        /// the GRBQuadExpr constructor together with var.
        /// </summary>
        public static GRBQuadExpr operator *(GRBLinExpr le, GRBVar var)
        {
            le.flatten();
            GRBQuadExpr result = new GRBQuadExpr(var, le.Constant);
            for (int i = 0; i < le.Size; i++)
                result.AddTerm(le.GetCoeff(i), le.GetVar(i), var);
            return result;
        }

        public static GRBQuadExpr operator *(GRBVar var, GRBLinExpr le)
        {
            return le * var;
        }

        /// <summary>
        /// Expands the product as y's constant times x, plus c times (v * x) for each term c·v of
        /// y. Only y is flattened up front, because its terms are indexed directly in this loop.
        /// </summary>
        public static GRBQuadExpr operator *(GRBLinExpr x, GRBLinExpr y)
        {
            GRBQuadExpr result = new GRBQuadExpr(Math.Max(x.Size, y.Size), 1);
            y.flatten();
            result.MultAdd(y.Constant, x);
            for (int i = 0; i < y.Size; i++)
            {
                result.MultAdd(y.GetCoeff(i), y.GetVar(i) * x);
            }
            return result;
        }

        /// <summary>
        /// A quotient is not linear, so these operators convert the left side with
        /// GRBNLExpr.FromLinExpr and divide there.
        /// </summary>
        public static GRBNLExpr operator /(GRBLinExpr expr, GRBVar var)
        {
            return GRBNLExpr.FromLinExpr(expr) / var;
        }

        public static GRBNLExpr operator /(GRBLinExpr expr1, GRBLinExpr expr2)
        {
            return GRBNLExpr.FromLinExpr(expr1) / expr2;
        }

        public static GRBNLExpr operator /(GRBLinExpr expr, GRBQuadExpr qe)
        {
            return GRBNLExpr.FromLinExpr(expr) / qe;
        }

        /// <summary>
        /// Each comparison stores lhs - rhs with a sense, which moves everything to the left.
        /// Example: x + y &gt;= 1.0 turns 1.0 into a constant-only expression, and subtracting it
        /// adds -1 to the constant, giving x + y - 1 with GREATER_EQUAL.
        /// </summary>
        public static GRBTempConstr operator <=(GRBLinExpr lhs, GRBLinExpr rhs)
        {
            GRBTempConstr result = new GRBTempConstr();
            result.expr = lhs - rhs;
            result.sense = GRB.LESS_EQUAL;
            return result;
        }

        public static GRBTempConstr operator >=(GRBLinExpr lhs, GRBLinExpr rhs)
        {
            GRBTempConstr result = new GRBTempConstr();
            result.expr = lhs - rhs;
            result.sense = GRB.GREATER_EQUAL;
            return result;
        }

        /// <summary>
        /// Because == builds a constraint, reference tests on GRBLinExpr must use Equals or
        /// ReferenceEquals, as flatten does.
        /// </summary>
        public static GRBTempConstr operator ==(GRBLinExpr lhs, GRBLinExpr rhs)
        {
            GRBTempConstr result = new GRBTempConstr();
            result.expr = lhs - rhs;
            result.sense = GRB.EQUAL;
            return result;
        }

        /// <summary>
        /// C# requires != whenever == is overloaded. There is no not-equal sense, so this operator
        /// always throws InvalidOperationException.
        /// </summary>
        public static GRBTempConstr operator !=(GRBLinExpr lhs, GRBLinExpr rhs)
        {
            throw new System.InvalidOperationException();
        }

        /// <summary>
        /// Number of terms in linear expression.
        /// </summary>
        public int Size
        {
            // Reading Size flattens the chain, so the count covers the terms of every link.
            get { flatten(); return vars.Count; }
        }

        /// <summary>
        /// i-th variable in linear expression.
        /// </summary>
        public GRBVar GetVar(int i)
        {
            flatten();
            // The index is checked against the flattened list. Out-of-range input throws
            // GRBException with INDEX_OUT_OF_RANGE, not the list's own exception.
            if (i < 0 || i >= coeffs.Count)
                throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
            else
                return vars[i];
        }

        /// <summary>
        /// i-th coefficient in linear expression.
        /// </summary>
        public double GetCoeff(int i)
        {
            flatten();
            if (i < 0 || i >= coeffs.Count)
                throw new GRBException("Index i out of range", GRB.Error.INDEX_OUT_OF_RANGE);
            else
                return coeffs[i];
        }

        /// <summary>
        /// Constant in linear expression.
        /// </summary>
        public double Constant
        {
            get { flatten(); return constant; }
        }

        /// <summary>
        /// Value of linear expression.
        /// </summary>
        public double Value
        {
            get
            {
                // Adds coeffs[i] times each variable's X attribute to the constant, reading one
                // variable per term. A variable that appears in two terms is therefore read twice.
                flatten();
                double result = constant;
                for (int i = 0; i < vars.Count; i++)
                    result += (coeffs[i] * vars[i].Get(GRB.DoubleAttr.X));
                return result;
            }
        }

        /// <summary>
        /// Add scalar to linear expression.
        /// </summary>
        public void AddConstant(double c)
        {
            // Changes only this link's constant; flatten later adds the constants of all links
            // together.
            constant += c;
        }

        /// <summary>
        /// Add one term.
        /// </summary>
        public void AddTerm(double coeff, GRBVar var)
        {
            // Appends without flattening or merging. If a chain exists, the new term ends up after
            // all chained terms once flattened.
            coeffs.Add(coeff);
            vars.Add(var);
        }

        /// <summary>
        /// Add members of coeff and var arrays (pairwise) to linear expression.
        /// </summary>
        public void AddTerms(double[] coeff, GRBVar[] var)
        {
            // A null variable array is a silent no-op, even when coeff is not null.
            if (var == null)
            {
                return;
            }
            AddTerms(coeff, var, 0, var.Length);
        }

        /// <summary>
        /// Add 'len' members of coeff and var arrays (pairwise) starting at start to linear expression.
        /// </summary>
        public void AddTerms(double[] coeff, GRBVar[] var, int start, int len)
        {
            // len 0 returns before any validation, so invalid arrays pass when len is 0.
            if (len == 0)
                return;        //exit if empty array

            // finish is one past the last index read. A null coeff means every coefficient is 1.0,
            // but var may not be null.
            int finish = start + len;
            //check if arrays are valid
            if (start < 0 || (coeff != null && finish > coeff.Length) ||
                              (var == null || finish > var.Length))
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }
            //check if lengths are equal
            if (coeff != null && coeff.Length != var.Length)
            {
                // Reached when both arrays are given and their full lengths differ, even if the
                // requested range fits inside both.
                throw new GRBException("Arrays have to be of equal length", GRB.Error.INVALID_ARGUMENT);
            }

            // When this chunk has no terms yet and the whole arrays are requested, the lists are
            // replaced by copies of the arrays instead of appended to. Example: AddTerms(null, {a,
            // b}) on an empty expression gives coefficients {1.0, 1.0}.
            if (coeffs.Count == 0 && start == 0 && len == var.Length) //if we add all elements
            {
                if (coeff == null)
                {
                    coeff = new double[len];
                    for (int i = 0; i < len; i++)
                        coeff[i] = 1.0;
                }
                coeffs = new List<double>(coeff);      //set coeffs
                vars = new List<GRBVar>(var);           //set vars
                return;
            }
            // Capacity grows by len up front so the loop appends without repeated resizing.
            // Example: AddTerms(null, {a, b, c}, 1, 2) appends 1.0·b and 1.0·c.
            coeffs.Capacity += len;                    //increase capacity for efficiency
            vars.Capacity += len;
            for (int i = start; i < finish; i++)
            {
                coeffs.Add(coeff == null ? 1.0 : coeff[i]);
                vars.Add(var[i]);
            }
        }

        /// <summary>
        /// Add another linear expression (multiplied by 1.0) to linear expression.
        /// </summary>
        public void Add(GRBLinExpr le)
        {
            MultAdd(1.0, le);
        }

        /// <summary>
        /// Add another linear expression (multiplied by m) to linear expression.
        /// </summary>
        public void MultAdd(double m, GRBLinExpr le)
        {
            // A zero multiplier returns at once, so neither le's constant nor its terms are added,
            // and le is not flattened.
            if (m == 0.0)
            {
                return;
            }
            // le is flattened so its whole term list and constant can be read; this changes le's
            // layout but not its value. This expression is not flattened, so the new terms go into
            // its own chunk.
            le.flatten();
            constant += m * le.Constant;   //add constant
            if (le.Size == 0)        //everything that we need to add to this expression
            {
                return;       //is multiplied by m and added to constant
            }
            vars.AddRange(le.vars);            //else append variable list
            if (m == 1.0)       //and coefficient list
            {
                coeffs.AddRange(le.coeffs);
            }
            else         //coefficient is multiplied by m
            {
                // Coefficients are scaled on a copy so le keeps its own values. Example:
                // MultAdd(-2, 3x + 1) appends x with coefficient -6 and adds -2 to the constant.
                double[] tempCoeff = le.coeffs.ToArray();
                for (int i = 0; i < tempCoeff.Length; i++)
                {
                    tempCoeff[i] *= m;
                }
                coeffs.AddRange(tempCoeff);
            }
        }

        /// <summary>
        /// Remove term index i.
        /// </summary>
        public void Remove(int i)
        {
            // Out-of-range indexes are ignored here, not thrown as in GetVar and GetCoeff.
            flatten();
            if (i >= 0 && i < vars.Count)
            {
                coeffs.RemoveAt(i);
                vars.RemoveAt(i);
            }
        }

        /// <summary>
        /// Remove all terms involving variable var.
        /// </summary>
        public bool Remove(GRBVar v)
        {
            flatten();
            int before_size = vars.Count;
            // Walks backward so RemoveAt does not shift entries that have not been visited yet.
            // Every term holding v is removed, and the result tells whether any was.
            for (int j = before_size - 1; j >= 0; j--)
            {
                if (v.Equals(vars[j]))
                {
                    coeffs.RemoveAt(j);
                    vars.RemoveAt(j);
                }
            }
            return (before_size > vars.Count);
        }

        /// <summary>
        /// Remove all terms.
        /// </summary>
        public void Clear()
        {
            // Dropping continuation discards the chained terms as well as this chunk's own.
            constant = 0.0;
            coeffs.Clear();
            vars.Clear();
            continuation = null;
        }

        /// <summary>
        /// Constant of this link only; the full constant is the sum over the chain, which flatten
        /// computes.
        /// </summary>
        private double constant;
        private List<double> coeffs;   //coefficients of linear expression
        private List<GRBVar> vars;   //variables in linear expression
        /// <summary>
        /// Points to the earlier chunk of a long sum, or is null. It is set by the + and -
        /// operators and by the copy constructor, and set back to null by flatten and Clear.
        /// </summary>
        private GRBLinExpr continuation;
    }
}
