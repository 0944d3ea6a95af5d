/*
 * Lets callers build and inspect a model held behind the native handle cmodel: add variables and
 * linear or ranged constraints singly or in batches, mark items for removal, change or read matrix
 * coefficients, and read back rows, columns and general-constraint data. Each entry point first
 * checks the handle or the wrapper's index. It then turns wrappers into native column or row
 * indices, calls GurobiDLL, and turns any nonzero return code into a GRBException carrying
 * genv.ErrorMsg. New wrappers are appended to the vars and constrs lists, and get their list
 * position as index only when getupdmode() returns 1, otherwise -1. The readers map native indices
 * back through those same lists, so list order must follow the order of native adds. Most
 * overloads funnel into three core methods: the six-argument AddVars, the private AddConstr and
 * the private five-argument AddConstrs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gurobi
{
    public partial class GRBModel : IDisposable
    {
        /* Create a new variable.
         */
        
        public GRBVar AddVar(double lb, double ub, double obj, char type,
                          string name)
        {
            // A zero handle means no native model is attached; this check comes before any native
            // call, so nothing is half-added.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            // Null index and value arrays together with a count of 0 make the native call add a
            // column with no matrix entries.
            int[]     cind = null;
            double[]  cval = null;
            int       error;
            int       colno;
            int       updmode;
            GRBVar    v;

            /* Add new column to model */
            
            error = GurobiDLL.GRBaddvar(cmodel, 0, cind, cval,
                                        obj, lb, ub, type, name);
            // A nonzero code throws before any wrapper is created, so the vars list never gains an
            // entry for a column that the native call rejected.
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            
            /* Create variable wrapper and add to list in model */
            
            colno = -1;
            // The wrapper gets its list position as column index only when getupdmode() returns 1;
            // in any other mode it stays -1, which every index check in this class rejects.
            updmode = getupdmode();
            if (updmode == 1)
            {
                colno = this.vars.Count;
            }
            v = new GRBVar (this, colno);
            // The readers below index this.vars directly with native column indices, so appending
            // must follow the order in which columns were added natively.
            this.vars.Add (v);
            return v;
        }


        /* Create a new variable, with linear constraint
         * columns.
         */
        
        public GRBVar AddVar(double lb, double ub, double obj, char type,
                          GRBConstr[] xconstrs, double[] coeffs, string name)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            int len;
            // With no constraints the column would be empty, so this reduces to the plain
            // overload, and coeffs is then ignored even if it is too short.
            if (xconstrs == null || xconstrs.Length == 0)
            {
                return AddVar (lb, ub, obj, type, name);
            }
            // coeffs may be null, which makes every coefficient 1.0. If it is given, it must cover
            // every constraint; entries beyond xconstrs.Length are ignored.
            if (coeffs != null && coeffs.Length < xconstrs.Length)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            len = xconstrs.Length;
            // These arrays are sized for the worst case. Only the first nzs entries are filled and
            // counted in the native call.
            int[]      cind   = new int[len];
            double[]   cval   = new double[len];
            int        i, nzs;
            GRBConstr  c;
            int        error;
            int        colno;
            int        updmode;
            GRBVar     v;
            double     coeff;

            /* Remove zero entries from input */
            
            nzs = 0;
            for (i = 0; i < len; i++)
            {
                c = xconstrs[i];
                int crowno = c.rowno;
                // A negative row index covers a constraint marked by Remove and one created while
                // getupdmode() was not 1. The exception comes before the native call, so the model
                // is unchanged.
                if (crowno < 0)
                {
                    throw new GRBException("Constraint isn't in the model",
                                           GRB.ERROR_NOT_IN_MODEL);
                }
                
                if (coeffs == null)
                {
                    coeff = 1.0;
                }
                else
                {
                    coeff = coeffs[i];
                }
                // Coefficients whose magnitude is 1e-13 or less are dropped. With coeffs {2.0,
                // 5e-14, -1.0} on rows {3, 7, 4}, cind becomes {3, 4}, cval becomes {2.0, -1.0}
                // and nzs is 2.
                if (Math.Abs(coeff) > 1e-13)
                {
                    cval[nzs] = coeff;
                    cind[nzs] = crowno;
                    nzs++;
                }
            }

            /* Add new column to model */
            
            error = GurobiDLL.GRBaddvar(cmodel, nzs, cind, cval, obj,
                                        lb, ub, type, name);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            
            /* Create variable wrapper and add to list in model */
            
            colno = -1;
            // Same index rule as the plain overload: the list position when getupdmode() returns
            // 1, otherwise -1.
            updmode = getupdmode();
            if (updmode == 1)
            {
                colno = this.vars.Count;
            }
            v = new GRBVar (this, colno);

            this.vars.Add (v);
            return v;
        }

        /* Create a new variable, with linear constraint
         * columns.
         */
        
        public GRBVar AddVar(double lb, double ub, double obj, char type,
                          GRBColumn col, string name)
        {
            // A null column, like an empty one, produces a variable with no matrix entries.
            if (col == null)
            {
                return AddVar (lb, ub, obj, type, name);
            }
            // Unpacks the column's terms into parallel arrays, so the array overload does the row
            // checks and the zero filtering. A column of size 0 reaches that overload with empty
            // arrays and falls back to the plain form.
            int len = col.Size;
            GRBConstr[] constrs  = new GRBConstr [len];
            double[] coeffs = new double [len];
            for (int i = 0; i < len; i++)
            {
                constrs [i] = col.GetConstr (i);
                coeffs [i]  = col.GetCoeff (i);
            }
            return AddVar (lb, ub, obj, type, constrs, coeffs, name);
        }


        /* Create an array of new variables */
        
        public GRBVar[] AddVars(int cnt, char type)
        {
            // A count of zero or less returns an empty array without any native call and without
            // checking the handle.
            if (cnt <= 0)
            {
                return new GRBVar[0];
            }
            char[]    types = new char[cnt];
            for (int i = 0; i < cnt; i++)
            {
                types[i] = type;
            }
            // Only the type array is passed, so its length cnt sets the batch size. Bounds,
            // objective and names go to the native call as null.
            return AddVars(null, null, null, types, null, null);
        }


        /* Create an array of new variables */
        
        public GRBVar[] AddVars(double[] lb, double[] ub, double[] obj,
                             char[] type, string[] name)
        {
            // A null column array routes to the batch path that adds variables with no matrix
            // entries.
            return AddVars (lb, ub, obj, type, name, null);
        }


        /* Create a range of new variables.
         * Note that start and len are offsets, allowing
         * a single set of double and char arrays to
         * be used for several sets of variables.
         */
        
        public GRBVar[] AddVars(double[] lb, double[] ub, double[] obj,
                             char[] type, string[] name,
                             int start, int len)
        {
            // An empty range returns before start is checked, so a negative start with len 0 is
            // accepted.
            if (len <= 0)
            {
                return new GRBVar[0];
            }
            // end is exclusive. With start 2 and len 3, source entries 2, 3 and 4 are copied into
            // slots 0, 1 and 2.
            int end = start + len;
            if (start < 0)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // Every non-null array must reach end; null arrays are replaced by defaults below.
            if (name != null && name.Length < end ||
                lb != null && lb.Length < end ||
                ub != null && ub.Length < end ||
                obj != null && obj.Length < end ||
                type != null && type.Length < end)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // Names stay null when none are given, so the native call receives no name array. The
            // other four arrays are always built, so the six-argument overload computes its batch
            // length as exactly len.
            string[]  gname = null;
            double[]  glb   = new double[len];
            double[]  gub   = new double[len];
            double[]  gobj  = new double[len];
            char[]    gtype = new char[len];
            if (name != null)
            {
                gname = new string[len];
                for (int i = 0, j = start; j < end; j++)
                {
                    gname[i++] = name[j];
                }
            }
            for (int i = 0, j = start; j < end; j++)
            {
                // The type is resolved before the upper bound because the default upper bound
                // depends on it.
                if (type == null)
                {
                    gtype[i] = GRB.CONTINUOUS;
                }
                else
                {
                    gtype[i] = type[j];
                }
                
                if (lb == null)
                {
                    glb[i] = 0.0;
                }
                else
                {
                    glb[i] = lb[j];
                }

                // A missing upper bound becomes 1.0 for binary variables and GRB.INFINITY for
                // every other type. A missing lower bound is 0.0 and a missing objective
                // coefficient is 0.0 for all types.
                if (ub == null)
                {
                    if (gtype[i] == GRB.BINARY)
                    {
                        gub[i] = 1.0;
                    }
                    else
                    {
                        gub[i] = GRB.INFINITY;
                    }
                }
                else
                {
                    gub[i] = ub[j];
                }
                
                if (obj == null)
                {
                    gobj[i] = 0.0;
                }
                else
                {
                    gobj[i] = obj[j];
                }
                // i is the destination slot and only advances here, while j walks the source
                // range.
                i++;
            }
            // Null columns send the batch with no matrix entries.
            return AddVars(glb, gub, gobj, gtype, gname, null);
        }

        /* Create an array of new variables */
        
        public GRBVar[] AddVars(double[] lb, double[] ub, double[] obj,
                             char[] type, string[] name,
                             GRBColumn[] col)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            // get number of new columns from the input array lengths
            
            if (obj == null &&
                lb == null &&
                ub == null &&
                obj == null &&
                type == null &&
                col == null)
            {
                // At least one bound, objective, type or column array must be given; a name array
                // alone is rejected.
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            int    i;
            // The batch length is the shortest non-null array among bounds, objective, types,
            // columns and names. With lb of length 5 and type of length 3, three variables are
            // added.
            int    len = Int32.MaxValue;
            
            if (lb != null && lb.Length < len) len = lb.Length;
            if (ub != null && ub.Length < len) len = ub.Length;
            if (obj != null && obj.Length < len) len = obj.Length;
            if (type != null && type.Length < len) len = type.Length;
            if (col != null && col.Length < len) len = col.Length;
            if (name != null && name.Length < len) len = name.Length;
            // An empty non-null array makes len 0, and the method returns an empty result with no
            // native call.
            if (len == 0)
            {
                return new GRBVar[0];
            }
            int     j;
            int     x;
            int     matsize  = 0;
            // cbeg[i] is the offset in cind and cval where column i's entries start, the
            // compressed column layout taken by the native batch call.
            int[]   cbeg = new int[len];
            int[]   cind;
            double[] cval;
            GRBConstr cons;
            int rowno;
            if (col == null)
            {
                // no linear constraint columns in the variables
                matsize = 0;
                for (i = 0; i < len; i++)
                {
                    cbeg[i] = 0;
                }
                cind = null;
                cval = null;
            }
            else
            {
                // save start indices of linear constraint columns
                // into the variables array
                // first, check the sizes then copy the data
                int clen;
                // The first pass counts every term and rejects any constraint with a negative row
                // index. A bad column therefore aborts before any array is filled or anything is
                // added.
                for (i = 0; i < len; i++)
                {
                    clen = col[i].Size;
                    matsize += clen;
                    for (j = 0; j < clen; j++)
                    {
                        cons = col[i].GetConstr (j);
                        rowno = cons.rowno;
                        if (rowno < 0)
                        {
                            throw new GRBException("Constraint isn't in the model",
                                                   GRB.ERROR_NOT_IN_MODEL);
                        }
                    }
                }
                // The arrays are sized for all terms, including ones the zero filter will drop.
                // matsize is then reused as the write position and ends as the count actually
                // sent.
                cind = new int[matsize];
                cval = new double[matsize];
                matsize = 0;
                
                // Second pass: for the columns {(row 3, 2.0), (row 5, 0.0)} and {(row 1, -1.0)},
                // cbeg becomes {0, 1}, cind {3, 1}, cval {2.0, -1.0} and matsize 2, because the
                // zero term is skipped.
                for (i = 0; i < len; i++)
                {
                    cbeg[i] = matsize;
                    int nz  = col[i].Size;
                    for (x = 0; x < nz; x++)
                    {
                        cons  = col[i].GetConstr (x);
                        rowno = cons.rowno;
                        double val;
                        
                        val = col[i].GetCoeff (x);
                        // Same 1e-13 threshold as the single-variable overload, so both paths keep
                        // the same entries.
                        if (Math.Abs(val) > 1e-13)
                        {
                            cval[matsize] = val;
                            cind[matsize] = rowno;
                            matsize++;
                        }
                    }
                }
            }
            
            /* Add variables in one batch */
            
            int      error;
            int      colno;
            int      updmode;
            GRBVar[] ret;
            
            
            error = GurobiDLL.GRBaddvars(cmodel, len, matsize, cbeg,
                                         cind, cval, obj, lb, ub, type, name);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Indices follow the AddVar rule. When getupdmode() returns 1 the new wrappers get
            // consecutive list positions, so with 10 existing wrappers three new ones get 10, 11
            // and 12; otherwise each gets -1.
            updmode = getupdmode();
            ret = new GRBVar[len];
            if (updmode == 1)
            {
                colno = this.vars.Count;
                for (i = 0; i < len; i++)
                {
                    ret[i] = new GRBVar (this, colno);
                    colno++;
                    this.vars.Add (ret[i]);
                }
            }
            else
            {
                for (i = 0; i < len; i++)
                {
                    ret[i] = new GRBVar (this, -1);
                    this.vars.Add (ret[i]);
                }
            }
            return ret;
        }

        /* Create a constraint given a GRBTempConstr object.
         */
        
        public GRBConstr AddConstr (GRBTempConstr constr, string name)
        {
            // A non-empty quadratic part is rejected; only the linear part of the temporary
            // constraint is used.
            if (constr.expr.Size > 0)
            {
                throw new GRBException("AddConstr is for linear constraints; use AddQConstr to create a quadratic constraint",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The right side is 0 and the left bound is -GRB.INFINITY, so no left-hand side is
            // sent, and the expression's constant moves to the right side.
            return AddConstr (constr.expr.LinExpr, constr.sense,
                              -GRB.INFINITY, 0.0, name);
        }

        public GRBConstr AddConstr (GRBLinExpr expr1, char sense,
                                    GRBLinExpr expr2, string name)
        {
            // Subtracts expr2 from a new expression built from expr1 and compares the difference
            // with 0. For x + 2 <= y + 5, if le ends with constant -3, the row sent is x - y <= 3.
            GRBLinExpr le = new GRBLinExpr (expr1);
            le.MultAdd (-1.0, expr2);
            return AddConstr (le, sense, -GRB.INFINITY, 0.0, name);
        }
        

        /// <summary>
        /// Core single-row add. It validates every variable, packs the terms into index and value
        /// arrays, moves the constant into the bounds, and sends one row to addconstrs. lhs is a
        /// left-hand bound that only AddRange sets; the other callers pass -GRB.INFINITY.
        /// </summary>
        private GRBConstr AddConstr (GRBLinExpr tmpexpr, char sense,
                                    double lhs, double rhs, string name)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            int i;
            int oldsize = tmpexpr.Size;
            int newsize;
            int[] start = new int[1];
            int[] ind   = new int[oldsize];
            double[] val     = new double[oldsize];
            char[] gsense = new char[1];
            double[] grhs    = new double[1];
            double[] glhs    = new double[1];
            string[] gname   = new string[1];
            int colno;
            int error;
            // Every variable is checked before anything is packed, so a term whose wrapper has a
            // negative column index throws before any native call.
            for (i = 0; i < oldsize; i++)
            {
                GRBVar v = tmpexpr.GetVar (i);
                colno = v.colno;
                if (colno < 0)
                {
                    throw new GRBException("Not in the model",
                                         GRB.ERROR_NOT_IN_MODEL);
                }
            }
            newsize = 0;
            for (i = 0; i < tmpexpr.Size; i++)
            {
                GRBVar var = tmpexpr.GetVar (i);
                colno = var.colno;
                if (colno < 0)
                {
                    throw new GRBException("Internal Error" + GRB.ERROR_INTERNAL);
                }
                ind[newsize] = colno;
                val[newsize] = tmpexpr.GetCoeff (i);
                newsize++;
            }
            // The count is passed by reference so this call can change how many entries are kept;
            // only the first newsize entries of ind and val are sent.
            GurobiDLL.GRBclean2(ref newsize, ind, val);
            start[0]  = 0;
            gsense[0] = sense;
            // The expression's constant moves to the bounds. For 2x + 4 with rhs 10, the row sent
            // has right side 6.
            grhs[0]   = rhs - tmpexpr.Constant;
            glhs[0] = lhs;
            // A left bound that is not above -GRB.INFINITY is not sent at all: the native call
            // receives a null left array. A finite left bound is shifted by the same constant as
            // the right side.
            if (lhs > -GRB.INFINITY)
            {
                glhs[0] -= tmpexpr.Constant;
            }
            else
            {
                glhs = null;
            }
            gname[0]  = name;
            error = GurobiDLL.addconstrs(cmodel, 1, newsize, start,
                                    ind, val,
                                    gsense, glhs, grhs, gname);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            
            /* Create the constraint wrapper and insert into the list in
             * model.
             */
            int     rowno = -1;
            int     updmode;
            GRBConstr newconstr;
            // Same index rule as for variables: the list position when getupdmode() returns 1,
            // otherwise -1.
            updmode = getupdmode();
            if (updmode == 1)
            {
                rowno = this.constrs.Count;
            }
            newconstr = new GRBConstr (this, rowno);
            this.constrs.Add (newconstr);
            return newconstr;
        }

        /// <summary>
        /// Clamps both bounds into [-RANGEBD, RANGEBD] and passes them as the left and right sides
        /// of a LESS_EQUAL row. newranges counts only ranges whose two bounds both lie strictly
        /// inside that interval; a one-sided range is still added but not counted.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "newranges", Justification="No reason to remove this")]
        public GRBConstr AddRange (GRBLinExpr expr, double lower,
                                   double upper, string name)
        {
            if (lower > -RANGEBD && upper < RANGEBD)
            {
                // for ranged constraints, record that
                // the range functions have been used.
                this.newranges++;
            }
            return AddConstr (expr, GRB.LESS_EQUAL,
                              Math.Max(lower, -RANGEBD),
                              Math.Min(upper, RANGEBD), name);
        }

        
        /// <summary>
        /// Adds cnt empty rows by passing only a zero right-side array, so every sense defaults to
        /// LESS_EQUAL in the core overload and no row has terms. A count of zero or less returns an
        /// empty array without any native call.
        /// </summary>
        public GRBConstr[] AddConstrs(int cnt)
        {
            if (cnt <= 0)
            {
                return new GRBConstr[0];
            }
            double[] rhs   = new double[cnt];
            for (int i = 0; i < cnt; i++)
            {
                rhs[i] = 0.0;
            }
            return AddConstrs(null, null, rhs, null);
        }

        /// <summary>
        /// Public batch form without left-hand sides; it delegates with lhs null.
        /// </summary>
        public GRBConstr[] AddConstrs(GRBLinExpr[] expr,
                                      char[] sense,
                                      double[] rhs,
                                      string[] names)
        {
            return AddConstrs (expr, sense, null, rhs, names);
        }

        /// <summary>
        /// Core batch add. Every array is optional, but at least one of expr, sense, rhs or names
        /// must be given, and lhs needs rhs. The batch length is the shortest non-null array.
        /// </summary>
        private GRBConstr[] AddConstrs (GRBLinExpr[] expr,
                                       char[] sense,
                                       double[] lhs, double[] rhs,
                                       string[] names)
        {
            if (expr == null &&
                sense == null &&
                rhs == null &&
                names == null)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // Left sides are rebuilt from rhs below, so lhs cannot be used without it.
            if (lhs != null && rhs == null)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }

            // get the array length
            int    i;
            // The shortest non-null array sets len. With expr of length 4 and rhs of length 2,
            // only the first two rows are added.
            int    len = Int32.MaxValue;
            
            if (expr != null && expr.Length < len) len = expr.Length;
            if (sense != null && sense.Length < len) len = sense.Length;
            if (rhs != null && rhs.Length < len) len = rhs.Length;
            if (lhs != null && lhs.Length < len) len = lhs.Length;
            if (names != null && names.Length < len) len = names.Length;
            int      err;
            int      j, n;
            int      size = 0, maxsize = 0;
            int[]    start = new int[len];
            int[]    ind = null;
            double[] val = null;
            char[]   gsense;
            double[] grhs;
            double[] glhs = null;
            string[] gnames = null;
            // The caller's sense and names arrays are handed to the native call as they are; a
            // missing sense array becomes LESS_EQUAL for every row.
            if (sense != null)
            {
                gsense = sense;
            }
            else
            {
                gsense = new char[len];
                for (i = 0; i < len; i++)
                {
                    gsense[i] = GRB.LESS_EQUAL;
                }
            }
            if (rhs != null)
            {
                // rhs is cloned because grhs is shifted by each row's constant below, while the
                // unshifted rhs is still needed to rebuild the left sides. Without the clone the
                // caller's array would change.
                grhs = (double[])rhs.Clone();
            }
            else
            {
                grhs = new double[len];
                for (i = 0; i < len; i++)
                {
                    grhs[i] = 0.0;
                }
            }
            if (names != null)
            {
                gnames = names;
            }
            if (expr != null)
            {
                // first determine the size of the combined LHS matrix
                // so we can create arrays of the correct size and
                // fill them properly
                int     colno;
                
                // The first pass sums the term counts for the combined arrays and finds the
                // longest row for the scratch arrays. It also rejects any variable with a negative
                // column index before any native call.
                for (i = 0; i < len; i++)
                {
                    n = expr[i].Size;
                    if (n > maxsize)
                    {
                        maxsize = n;
                    }
                    size += n;
                    for (j = 0; j < n; j++)
                    {
                        GRBVar cv = expr[i].GetVar (j);
                        colno = cv.colno;
                        if (colno < 0)
                        {
                            throw new GRBException("Not in the model",
                                                 GRB.ERROR_NOT_IN_MODEL);
                        }
                    }
                }
                ind = new int[size];
                val = new double[size];
                // tind and tval hold one row at a time, so the per-row GRBclean2 call, which may
                // reduce n, works on that row alone before its remaining terms are appended.
                int[] tind = new int[maxsize];
                double[] tval = new double[maxsize];
                size = 0;
                for (i = 0; i < len; i++)
                {
                    // The row's constant moves to the right side. start[i] records where row i's
                    // terms begin, so an empty row gets the same start as the row after it.
                    grhs[i] -= expr[i].Constant;
                    start[i] = size;
                    n = 0;
                    for (j = 0; j < expr[i].Size; j++)
                    {
                        GRBVar cv = expr[i].GetVar (j);
                        colno = cv.colno;
                        if (colno < 0)
                        {
                            throw new GRBException("Internal Error" + GRB.ERROR_INTERNAL);
                        }
                        tind[n] = colno;
                        tval[n] = expr[i].GetCoeff (j);
                        n++;
                    }
                    if (n != 0)
                    {
                        GurobiDLL.GRBclean2 (ref n, tind, tval);
                        for (j = 0; j < n; j++)
                        {
                            ind[size] = tind[j];
                            val[size] = tval[j];
                            size++;
                        }
                    }
                }
            }

            // lhs[i] + grhs[i] - rhs[i] equals lhs[i] minus the row's constant, because grhs[i] is
            // rhs[i] minus that constant. For example, lhs 2, rhs 5 and constant 3 give grhs 2 and
            // glhs -1. Without expressions, glhs equals lhs.
            if (lhs != null)
            {
                glhs = new double[len];
                for (i = 0; i < len; i++)
                {
                    glhs[i] = lhs[i] + grhs[i] - rhs[i];
                }
            }
            // size is the count kept after cleaning, so ind and val may be longer than what is
            // sent. When expr is null, ind and val are null, size is 0 and every start is 0.
            err = GurobiDLL.addconstrs(cmodel, len, size, start,
                                    ind, val,
                                    gsense, glhs, grhs, gnames);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }
            int         cnt;
            int         updmode;
            GRBConstr[] ret;
            // Same index rule as single rows: consecutive list positions when getupdmode() returns
            // 1, otherwise -1 for each new wrapper.
            updmode = getupdmode();
            ret = new GRBConstr[len];
            if (updmode == 1)
            {
                cnt = this.constrs.Count;
                for (i = 0; i < len; i++)
                {
                    ret[i] = new GRBConstr (this, cnt);
                    cnt++;
                    this.constrs.Add (ret[i]);
                }
            }
            else
            {
                for (i = 0; i < len; i++)
                {
                    ret[i] = new GRBConstr (this, -1);
                    this.constrs.Add (ret[i]);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Range form: copies entries start to start+len-1 of each non-null array into new arrays
        /// and adds them through the core overload without left sides.
        /// </summary>
        public GRBConstr[] AddConstrs(GRBLinExpr[] expr, char[] sense,
            double[] rhs, string[] names, int start, int len)
        {
            // end is exclusive, and every non-null array must reach it.
            int end = start + len;
            
            if (start < 0)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            if (expr != null && expr.Length < end ||
                names != null && names.Length < end ||
                sense != null && sense.Length < end ||
                rhs != null && rhs.Length < end)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            if (expr == null &&
                sense == null &&
                rhs == null &&
                names == null)
            {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The length and all-null checks run first, so even a zero len throws when arrays are
            // too short or all missing.
            if (len <= 0)
            {
                return new GRBConstr[0];
            }
            // With start 0 and a non-null array exactly len long, the whole arrays go straight to
            // the four-argument overload. All other arrays were checked to be at least len long,
            // so its shortest-array rule yields exactly len rows without copying.
            if (start == 0)
            {
                if (expr != null && expr.Length == len ||
                    names != null && names.Length == len ||
                    sense != null && sense.Length == len ||
                    rhs != null && rhs.Length == len)
                {
                    return AddConstrs(expr, sense, rhs, names);
                }
            }
            string[] gnames = null;
            GRBLinExpr[] gexpr = null;
            char[] gsense = null;
            double[] grhs = null;
            if (names != null)
            {
                gnames = new string[len];
            }
            if (expr != null)
            {
                gexpr = new GRBLinExpr[len];
            }
            if (sense != null)
            {
                gsense = new char[len];
            }
            if (rhs != null)
            {
                grhs = new double[len];
            }
            int j = 0;
            // i walks the source range and j the destination slot. With start 1 and len 2, source
            // entries 1 and 2 land in slots 0 and 1.
            for (int i = start; i < end; i++)
            {
                if (expr != null)
                {
                    gexpr[j] = expr[i];
                }
                if (sense != null)
                {
                    gsense[j] = sense[i];
                }
                if (rhs != null)
                {
                    grhs[j] = rhs[i];
                }
                if (names != null)
                {
                    gnames[j] = names[i];
                }
                j++;
            }
            return AddConstrs(gexpr, gsense, null, grhs, gnames);
        }


        /*  Add an array of range constraints.  Missing bounds, and bounds
         *  beyond +/-RANGEBD, are set to +/-RANGEBD. */

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "newranges", Justification="No reason to remove this")]
        public GRBConstr[] AddRanges(GRBLinExpr[] expr, double[] lower,
                            double[] upper, string[] names)
        {
            // The batch length is the shortest non-null array among expr, lower, upper and names.
            int len = Int32.MaxValue;
            
            if (expr != null && expr.Length < len) len = expr.Length;
            if (lower != null && lower.Length < len) len = lower.Length;
            if (upper != null && upper.Length < len) len = upper.Length;
            if (names != null && names.Length < len) len = names.Length;
            double[] lb = new double[len];
            double[] ub = new double[len];
            for (int i = 0; i < len; i++)
            {
                // Missing or out-of-range lower bounds become -RANGEBD and upper bounds RANGEBD.
                // The clamped lower bounds go to the core overload as left sides and the upper
                // bounds as right sides of LESS_EQUAL rows.
                if (lower == null || lower[i] < -RANGEBD)
                {
                    lb[i] = -RANGEBD;
                }
                else
                {
                    lb[i] = lower[i];
                }
                if (upper == null || upper[i] > RANGEBD)
                {
                    ub[i] = RANGEBD;
                }
                else
                {
                    ub[i] = upper[i];
                }
                // Matching AddRange, only rows with both bounds strictly inside (-RANGEBD,
                // RANGEBD) increase newranges.
                if (lb[i] > -RANGEBD && ub[i] < RANGEBD)
                {
                    this.newranges++;
                }
            }
            return AddConstrs(expr, null, lb, ub, names);
        }

        /// <summary>
        /// Only marks the variable and makes no native call. A column index k of 0 or more is
        /// stored as -3 - k, so 0 becomes -3 and 4 becomes -7; applying -3 - colno again recovers
        /// k.
        /// </summary>
        public void Remove(GRBVar v)
        {
            int colno = v.colno;
            if (colno >= 0)
            {
                colno = -3 - colno;
            }
            else if (colno == -1)
            {
                // -1 means the wrapper never got a column index, so there is nothing to mark.
                // Other negative values, such as an index already marked, are kept, so a second
                // Remove has no effect.
                throw new GRBException("Not in the model for removing",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            v.colno = colno;
        } // End Model.Remove(Var *)

        /// <summary>
        /// Same marking as for variables, applied to the row index: row 2 becomes -5, -1 throws,
        /// and an index already marked is kept.
        /// </summary>
        public void Remove(GRBConstr c)
        {
            int rowno = c.rowno;
            if (rowno >= 0)
            {
                rowno = -3 - rowno;
            }
            else if (rowno == -1)
            {
                throw new GRBException("Not in the model for removing",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            c.rowno = rowno;
        }

        /// <summary>
        /// Same marking, applied to the general constraint's index.
        /// </summary>
        public void Remove(GRBGenConstr c)
        {
            int index = c.index;
            if (index >= 0)
            {
                index = -3 - index;
            }
            else if (index == -1)
            {
                throw new GRBException("Not in the model for removing",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            c.index = index;
        } 

        /* One coefficient in a linear constraint can be changed with this call.
         * It sets the coefficient at row c and column v to xval. */
        
        public void ChgCoeff(GRBConstr c, GRBVar v, double xval)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            if (c == null)
            {
                throw new GRBException("Not in the model",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            // Both wrappers must hold nonnegative indices, so a constraint or variable marked by
            // Remove or still at -1 is rejected before the native call.
            var crowno = c.rowno;
            if (crowno < 0 ||
                ReferenceEquals(v, null) ||
                v.colno < 0)
            {
                throw new GRBException("Not in the model",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            // Single-element arrays let the batch native call change one coefficient.
            int[] rowno = new int[1];
            int[] colno = new int[1];
            double[] coeff = new double[1];
            
            rowno[0] = crowno;
            colno[0] = v.colno;
            coeff[0] = xval;
            int error = GurobiDLL.GRBchgcoeffs(cmodel, 1, rowno, colno, coeff);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }


        /* Array versions of the above call.  Theses calls are more efficient
           than calling the singular versions of them repeat times */
        
        public void ChgCoeffs(GRBConstr[] xconstrs, GRBVar[] xvars,
                         double[] val)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            // Any null array makes this call do nothing instead of raising an error.
            if (xvars == null || xconstrs == null || val == null)
            {
                return;
            }
            // Only the first len triples are used, where len is the shortest of the three arrays.
            // With 3 variables, 3 constraints and 2 values, two coefficients are changed.
            int len = xvars.Length;
            if (len > xconstrs.Length)
            {
                len = xconstrs.Length;
            }
            if (len > val.Length)
            {
                len = val.Length;
            }
            if (len <= 0)
            {
                return;
            }
            int         colno;
            int[]       rows  = new int[len];
            int[]       cols  = new int[len];
            int         j = 0;
            // Every index is checked before the native call, so one bad wrapper leaves the matrix
            // unchanged.
            for (int i = 0; i < len; i++)
            {
                int crowno = xconstrs[i].rowno;
                colno = xvars[i].colno;
                if (crowno < 0 || colno < 0)
                {
                    throw new GRBException("Not in the model",
                                         GRB.ERROR_NOT_IN_MODEL);
                }
                rows[j] = crowno;
                cols[j] = colno;
                j++;
            }
            // val is passed as given, with len as the count that matches rows and cols.
            int error = GurobiDLL.GRBchgcoeffs(cmodel, len, rows, cols, val);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
        
        
        /* Retrieve a coefficient into the constraint matrix as
         * it currently exists in the model. */

        public double GetCoeff (GRBConstr c, GRBVar v)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded",
                                     GRB.ERROR_INTERNAL);
            }
            int     rowno;
            int     colno;
            double  val;

            rowno = c.rowno;
            colno = v.colno;
            // Besides rejecting negative indices, this checks them against the rows and cols
            // fields as upper bounds.
            if (rowno < 0 || rowno >= this.rows || colno < 0 ||
                colno >= this.cols)
            {
                throw new GRBException("Not in the model",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            int error = GurobiDLL.GRBgetcoeff(cmodel, rowno, colno, out val);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            return val;
        }

        /* Retrieve part of a variable column from the linear
         * constraint matrix as it currently exists in the model. */
        
        public GRBColumn GetCol (GRBVar v)
        {
            int err = 0;
            int colno = v.colno;
            // The column index must be nonnegative and below the cols field.
            if (colno < 0 || colno >= this.cols)
            {
                throw new GRBException("Not in the model",
                                     GRB.ERROR_NOT_IN_MODEL);
            }

            /* First call returns the number of nonzeros in the linear
             * constraint matrix.  Then we can allocate enough space
             * for the matrix and call again. */
            
            err = GurobiDLL.GRBgetvars(cmodel, out int gmatsize, null, null,
                                       null, colno, 1);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }
            int[] numnz = new int[2];
            int[] rowix = new int[gmatsize];
            double[] coeffs = new double[gmatsize];
            err = GurobiDLL.GRBgetvars(cmodel, out gmatsize, numnz, rowix,
                                       coeffs, colno, 1);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }
            GRBColumn ret = new GRBColumn (gmatsize);
            for (int i = 0; i < gmatsize; i++)
            {
                int rowno = rowix [i];
                // Row indices are mapped back through this.constrs, which relies on each
                // constraint wrapper's list position matching its native row index.
                ret.AddTerm (coeffs [i], this.constrs [rowno]);
            }
            return ret;
        }


        /* Retrieve part of a constraint row from the linear
         * constraint matrix as it currently exists in the model. */

        public GRBLinExpr GetRow (GRBConstr c)
        {
            int err = 0;

            /* First call returns the number of nonzeros in the linear
             * constraint matrix.  Then we can allocate enough space
             * for the matrix and call again. */
            
            int rowno = c.rowno;
            // A wrapper marked by Remove or never given a row index holds a negative value and is
            // rejected here.
            if (rowno < 0)
            {
                throw new GRBException("Not in the model",
                                     GRB.ERROR_NOT_IN_MODEL);
            }
            err = GurobiDLL.GRBgetconstrs(cmodel, out int gmatsize, null, null,
                                          null, rowno, 1);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }
            int[] numnz = new int[2];
            int[] colix = new int[gmatsize];
            double[] coeffs = new double[gmatsize];
            err = GurobiDLL.GRBgetconstrs(cmodel, out gmatsize, numnz,
                                          colix, coeffs, rowno, 1);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }

            GRBLinExpr ret = new GRBLinExpr (gmatsize);
            for (int i = 0; i < gmatsize; i++)
            {
                int colno = colix [i];
                // Column indices are mapped back through this.vars in the same way as GetCol maps
                // rows.
                ret.AddTerm (coeffs [i], this.vars [colno]);
            }
            return ret;
        }

        /// <summary>
        /// Reads a quadratic constraint with two native calls. The first, with null arrays, fills
        /// nnzl and nnzq, the counts of linear and quadratic terms; the second fills arrays of
        /// those sizes. Linear terms are added first, then each quadratic term as a coefficient on
        /// a pair of variables found by list position.
        /// </summary>
        public GRBQuadExpr GetQCRow (GRBQConstr c)
        {
            int err = 0;
            int       qind, nnzq, nnzl;
            int[]     qrow;
            int[]     qcol;
            int[]     lind;
            double[]  qval, lval;
            GRBQuadExpr ret;
            
            /* First call returns the number of terms in the linear and
             * quadratic parts.  Then we can allocate enough space and call
             * again. */
            
            qind = c.index;
            if (qind < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            // Both counts start at 0 and are passed by reference so the first call can write the
            // actual counts into them.
            nnzq = 0;
            nnzl = 0;
            err = GurobiDLL.GRBgetqconstr(cmodel, qind, ref nnzl, null, null,
                                     ref nnzq, null, null, null);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }

            lind = new int[nnzl];
            lval = new double[nnzl];
            qrow = new int[nnzq];
            qcol = new int[nnzq];
            qval = new double[nnzq];

            err = GurobiDLL.GRBgetqconstr(cmodel, qind, ref nnzl, lind, lval,
                                     ref nnzq, qrow, qcol, qval);
            if (err != 0)
            {
                throw new GRBException(genv.ErrorMsg, err);
            }

            ret = new GRBQuadExpr (nnzq, nnzl);

            for (int i = 0; i < nnzl; i++)
            {
                ret.AddTerm (lval[i], this.vars[lind[i]]);
            }

            for (int i = 0; i < nnzq; i++)
            {
                ret.AddTerm (qval[i], this.vars[qrow[i]],
                             this.vars[qcol[i]]);
            }
            
            return ret;
        }

        /* Retrieve all of the data about a general max constraint.
         * Defers to GRBgetgenconstrxxx for most of the functionality.
         */

        public void GetGenConstrMax (GRBGenConstr genc, out GRBVar resvar,
                                   out GRBVar[] vars, out double constant)
        {
            // Reads a max constraint's result variable, operand variables and constant with two
            // native calls. The first, with no index array, reports the result index and nvars;
            // vind is then sized from nvars and filled by the second.
            int[] vind;
            int nvars, resvarind;
            int error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            // Placeholders that the native call overwrites through its out parameters.
            nvars = -1;
            resvarind = -1;
            constant = double.NaN;
            error = GurobiDLL.GRBgetgenconstrMax(cmodel, genc.index,
                                        out resvarind, out nvars, null,
                                        out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Native indices become wrappers by list position in this.vars.
            resvar = this.vars[resvarind];

            vars = new GRBVar [nvars];
            vind = new int [nvars];
            error = GurobiDLL.GRBgetgenconstrMax (cmodel, genc.index,
                                      out resvarind,  out nvars, vind,
                                      out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            for (int i = 0; i < nvars; i++)
            {
                vars [i] = this.vars [vind [i]];
            }
        }
        
        /* Retrieve all of the data about a general min constraint.
         * Defers to GRBgetgenconstrxxx for most of the functionality.
         */
        public void GetGenConstrMin (GRBGenConstr genc, out GRBVar resvar,
                                   out GRBVar[] vars, out double constant)
        {
            // Same two-call pattern as GetGenConstrMax, used here for the min constraint, with the
            // same list-position lookup.
            int[] vind;
            int nvars, resvarind;
            int error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            nvars = -1;
            resvarind = -1;
            constant = double.NaN;
            error = GurobiDLL.GRBgetgenconstrMin(cmodel, genc.index,
                                        out resvarind, out nvars, null,
                                        out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            resvar = this.vars[resvarind];
            vars = new GRBVar [nvars];

            vind = new int [nvars];
            error = GurobiDLL.GRBgetgenconstrMin (cmodel, genc.index,
                                      out resvarind,  out nvars, vind,
                                      out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            for (int i = 0; i < nvars; i++)
            {
                vars [i] = this.vars [vind [i]];
            }
        }
        
        /* Retrieve all of the data about a general abs constraint.
         * Defers to GRBgetgenconstrxxx for most of the functionality.
         */
        public void GetGenConstrAbs (GRBGenConstr genc, out GRBVar resvar,
                                     out GRBVar argvar)
        {
            // One native call is enough, because only two variable indices are read.
            int error, resind, varind;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            error = GurobiDLL.GRBgetgenconstrAbs (cmodel, genc.index,
                                      out resind,  out varind);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            resvar = this.vars [resind];
            argvar = this.vars [varind];
        }
        
        /* Retrieve all of the data about a general and constraint.
         * Defers to GRBgetgenconstrxxx for most of the functionality.
         */
        public void GetGenConstrAnd (GRBGenConstr genc, out GRBVar resvar,
                                   out GRBVar[] vars)
        {
            // Same two-call pattern as GetGenConstrMax, without a constant.
            int[] vind;
            int nvars, resvarind;
            int error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            nvars = -1;
            resvarind = -1;
            error = GurobiDLL.GRBgetgenconstrAnd (cmodel, genc.index,
                                      out resvarind, out nvars, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            resvar = this.vars[resvarind];

            vars = new GRBVar [nvars];
            vind = new int [nvars];
            error = GurobiDLL.GRBgetgenconstrAnd (cmodel, genc.index,
                                      out resvarind,  out nvars, vind);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            for (int i = 0; i < nvars; i++)
            {
                vars [i] = this.vars [vind [i]];
            }
        }
        
        /* Retrieve all of the data about a general or constraint.
         * Defers to GRBgetgenconstrxxx for most of the functionality.
         */
        public void GetGenConstrOr (GRBGenConstr genc, out GRBVar resvar,
                                   out GRBVar[] vars)
        {
            // Same two-call pattern as GetGenConstrAnd.
            int[] vind;
            int nvars, resvarind;
            int error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            nvars = -1;
            resvarind = -1;
            error = GurobiDLL.GRBgetgenconstrOr (cmodel, genc.index,
                                      out resvarind, out nvars, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            resvar = this.vars[resvarind];
            vars = new GRBVar [nvars];
            vind = new int [nvars];
            error = GurobiDLL.GRBgetgenconstrOr (cmodel, genc.index,
                                      out resvarind,  out nvars, vind);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            for (int i = 0; i < nvars; i++)
            {
                vars [i] = this.vars [vind [i]];
            }
        }
        
        /* Retrieve all of the data about a general norm constraints
         * Defers to GRBgetgenconstrxxx for most of the functionality.
         */
        public void GetGenConstrNorm (GRBGenConstr genc, out GRBVar resvar,
                                   out GRBVar[] vars, out double which)
        {
            // Same two-call pattern as GetGenConstrMax; which receives the value the native call
            // reports next to the operands.
            int[] vind;
            int nvars, resvarind;
            int error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            nvars = -1;
            resvarind = -1;
            error = GurobiDLL.GRBgetgenconstrNorm(cmodel, genc.index,
                                        out resvarind, out nvars, null,
                                        out which);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            resvar = this.vars[resvarind];

            vars = new GRBVar [nvars];
            vind = new int [nvars];
            error = GurobiDLL.GRBgetgenconstrNorm (cmodel, genc.index,
                                      out resvarind,  out nvars, vind,
                                      out which);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            for (int i = 0; i < nvars; i++)
            {
                vars [i] = this.vars [vind [i]];
            }
        }

        
        /// <summary>
        /// Reads an indicator constraint with two native calls. The first, with null arrays, gives
        /// the binary variable index, binval, the term count nvars, the sense and the right side.
        /// The second fills the term indices and coefficients, and those terms are built into expr.
        /// </summary>
        public void GetGenConstrIndicator ( GRBGenConstr genc,
                                            out GRBVar binvar,
                                            out int binval, 
                                            out GRBLinExpr expr,
                                            out char sense,
                                            out double rhs)
        {
            int binvind, nvars;
            int error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            // Placeholders overwritten through the native call's out parameters.
            binvind =-1;
            nvars = -1;
            binval = -1;
            sense = '?';
            rhs = -1;
            error = GurobiDLL.GRBgetgenconstrIndicator(cmodel, genc.index,
                                                       out binvind,
                                                       out binval,
                                                       out nvars,
                                                       null, null,
                                                       out sense, out rhs);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            binvar = this.vars[binvind];
            double[] val = new double[nvars];
            int[] vind = new int[nvars];
            error = GurobiDLL.GRBgetgenconstrIndicator (cmodel, genc.index,
                                                        out binvind, 
                                                        out binval,
                                                        out nvars,
                                                        vind, val,
                                                        out sense, out rhs);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            expr = new GRBLinExpr (nvars);
            for (int i = 0; i < nvars; i++)
            {
                // vars here is the model's variable list, since this method declares no local of
                // that name.
                expr.AddTerm (val[i], vars[vind[i]]);
            }
        }


        /// <summary>
        /// Always returns the two variables and npts. The point arrays are filled only when the
        /// caller supplies both, and each must hold at least npts entries.
        /// </summary>
        public void GetGenConstrPWL (GRBGenConstr genc,
                                     out GRBVar xvar, out GRBVar yvar,
                                     out int npts,
                                     double[] xpts, double[] ypts)
        {
            int xind, yind, error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            xind = yind = -1;
            npts = -1;
            error = GurobiDLL.GRBgetgenconstrPWL (cmodel, genc.index,
                                                  out xind, out yind,
                                                  out npts, null, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            xvar = this.vars [xind];
            yvar = this.vars [yind];
            
            // Passing null for either array only asks for npts, so a caller can size the arrays
            // and call again.
            if (xpts == null || ypts == null)
            {
                return;
            }

            // The check happens before the second native call, so a short array causes no native
            // write; longer arrays pass.
            if (xpts.Length < npts || ypts.Length < npts)
            {
                throw new GRBException("Array too short",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            error = GurobiDLL.GRBgetgenconstrPWL (cmodel, genc.index,
                                                  out xind, out yind,
                                                  out npts, xpts, ypts);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        /// <summary>
        /// Same query-then-fill pattern as GetGenConstrPWL. p is filled only when it is given and
        /// has at least plen entries.
        /// </summary>
        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        public void GetGenConstrPoly (GRBGenConstr genc,
                                      out GRBVar xvar, out GRBVar yvar,
                                      out int plen,
                                      double[] p)
        {
            int xind, yind, error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            xind = yind = -1;
            plen = -1;
            error = GurobiDLL.GRBgetgenconstrPoly (cmodel, genc.index,
                                                   out xind, out yind, out plen,
                                                   null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            xvar = this.vars [xind];
            yvar = this.vars [yind];
            if (p == null)
            {
                return;
            }
            if (p.Length < plen)
            {
                throw new GRBException("Array too short",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            error = GurobiDLL.GRBgetgenconstrPoly (cmodel, genc.index,
                                                   out xind, out yind, out plen,
                                                   p);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
        
        /// <summary>
        /// Reads the two variable indices of this general constraint with one native call and maps
        /// them through the vars list.
        /// </summary>
        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        public void GetGenConstrExp (GRBGenConstr genc,
                                     out GRBVar xvar, out GRBVar yvar)
        {
            int xind, yind, error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            xind = yind = -1;

            error = GurobiDLL.GRBgetgenconstrExp (cmodel, genc.index,
                                      out xind, out yind);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            xvar = vars [xind];
            yvar = vars [yind];
            
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
        
        /// <summary>
        /// Same as GetGenConstrExp, but also returns the value a reported by the native call.
        /// </summary>
        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        public void GetGenConstrExpA (GRBGenConstr genc,
                                      out GRBVar xvar, out GRBVar yvar,
                                      out double a)
        {
            int xind, yind, error;
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model",
                                       GRB.ERROR_NOT_IN_MODEL);
            }
            xind = yind = -1;
            a = 0;
            
            error = GurobiDLL.GRBgetgenconstrExpA (cmodel, genc.index,
                                      out xind, out yind, out a);
            
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            xvar = vars [xind];
            yvar = vars [yind];
            
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
    } // End class GRBModel
} // End namespace Gurobi
