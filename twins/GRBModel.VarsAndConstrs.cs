/*
   GRBModel is a Gurobi model class.
   A model owns its variables and constraints, and the methods used to
   create, query, and modify models are members of this class.
*/

using System;
using System.Collections.Generic;

namespace Gurobi
{
    [CLSCompliant(true)]
    public class GRBModel : IDisposable
    {
        private GRBEnv genv;     // Environment for this model

        private int cols,        // Number of variables in the model
            rows,        // Number of constraints in the model
            newranges;   // Number of new constraints that came from GRBaddconstr with a range
        private List<GRBVar> vars;          // List of variables in the model
        private List<GRBConstr> constrs;    // List of constraints in the model

        internal IntPtr cmodel;        // Pointer to the C model
        private static double RANGEBD = 1e+100;     // Bound on constraint ranges

        /*-------------------------------------------------------
         *
         *                  VARIABLES
         *
         *-------------------------------------------------------
         */

        /*
            To create a variable in a given Gurobi model, we can either specify
            the variables's attributes directly, or we can use a previously created
            GRBColumn object. When creating a new variable, we may optionally associate
            some existing constraints with the variable. This capability is based on the
            insight that one can think about adding a variable in two related ways.
            With the first approach, you use your knowledge of the model to decide which
            constraints the variable will appear in, and with which coefficients. With
            the alternative approach, you start by deciding which constraints you would
            like to modify (for example, perhaps you would like to tighten your balance
            constraints). You then add the new variable with its column entries to appropriately
            modify existing constraints. These alternatives are both supported.
        */

        /// <summary>
        /// Add a new variable to a model
        /// </summary>
        /// <param name="lb">Lower bound for new variable</param>
        /// <param name="ub">Upper bound for new variable</param>
        /// <param name="obj">Linear objective coefficient for new variable</param>
        /// <param name="type">Variable type for new variable (GRB.CONTINUOUS, GRB.BINARY, GRB.INTEGER, GRB.SEMICONT, or GRB.SEMIINT)</param>
        /// <param name="xconstrs">Linear constraints to which the new column will be added</param>
        /// <param name="coeffs">Coefficients that new column adds to specified constraints</param>
        /// <param name="name">Name for new variable</param>
        public GRBVar AddVar(double lb, double ub, double obj, char type,
                            GRBConstr[] xconstrs, double[] coeffs, string name)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            // With no constraints given, this falls through to the overload without column
            // entries, so coeffs is never checked.
            if (xconstrs == null || xconstrs.Length == 0)
                return AddVar(lb, ub, obj, type, name);

            // A coeffs array longer than xconstrs is allowed; the extra entries are ignored. A
            // null coeffs means every listed constraint gets coefficient 1.0.
            if (coeffs != null && coeffs.Length < xconstrs.Length)
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            int nz = xconstrs.Length;
            int[] ind = new int[nz];
            double[] val = new double[nz];
            double coeff;
            int nzcount;
            int error;
            int vind;

            nzcount = 0;
            for (int j = 0; j < nz; j++)
            {
                int rowno = xconstrs[j].rowno;

                // Any negative row number means the constraint is not usable here: it was never
                // added (-1), is still pending, or was marked removed. In the last case it is at
                // most -3.
                if (rowno < 0)
                {
                    throw new GRBException("Constraint isn't in the model", 20001);
                }

                if (coeffs == null)
                {
                    coeff = 1.0;
                }
                else
                {
                    coeff = coeffs[j];
                }

                // Coefficients with magnitude at or below 1e-13 are dropped, so the native column
                // can be shorter than xconstrs. nzcount rather than nz is what gets passed on.
                if (Math.Abs(coeff) > 1e-13)
                {
                    val[nzcount] = coeff;
                    ind[nzcount] = rowno;
                    nzcount++;
                }
            }

            error = GurobiDLL.GRBaddvar(cmodel, nzcount, ind, val, obj, lb, ub, type, name);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            vind = -1;
            // Update mode 1 gives the new variable its final column number at once, namely its
            // position in vars. In any other mode the index stays -1 until the model is updated
            // elsewhere.
            if (getupdmode() == 1)
                vind = vars.Count;
            GRBVar var = new GRBVar(this, vind);
            vars.Add(var);

            return var;
        }

        /// <summary>
        /// Create and add a new variable to a model
        /// </summary>
        /// <param name="lb">Lower bound for new variable</param>
        /// <param name="ub">Upper bound for new variable</param>
        /// <param name="obj">Linear objective coefficient for new variable</param>
        /// <param name="type">Variable type for new variable (GRB.CONTINUOUS, GRB.BINARY, GRB.INTEGER, GRB.SEMICONT, or GRB.SEMIINT)</param>
        /// <param name="col">Column object specifies linear constraints to which 
        /// the new column will be added as well as the corresponding coefficients</param>
        /// <param name="name">Name for new variable</param>
        public GRBVar AddVar(double lb, double ub, double obj, char type, GRBColumn col, string name)
        {
            if (col == null)
            {
                return AddVar(lb, ub, obj, type, name);
            }

            int nz = col.Size;
            GRBConstr[] constrs = new GRBConstr[nz];
            double[] coeffs = new double[nz];

            for (int j = 0; j < nz; j++)
            {
                constrs[j] = col.GetConstr(j);
                coeffs[j] = col.GetCoeff(j);
            }

            return AddVar(lb, ub, obj, type, constrs, coeffs, name);
        }

        /// <summary>
        /// Create and add cnt new variables to a model.
        /// </summary>
        /// <param name="cnt">Number of new variables to add</param>
        /// <param name="type">Variable types for new variables (GRB.CONTINUOUS, GRB.BINARY, GRB.INTEGER, GRB.SEMICONT, or GRB.SEMIINT)</param>
        /// <returns>New variable objects</returns>
        public GRBVar[] AddVars(int cnt, char type)

        {
            // A nonpositive count returns an empty array without touching the native model.
            if (cnt <= 0)
            {
                return new GRBVar[0];
            }

            char[] atypes = new char[cnt];

            for (int i = 0; i < cnt; i++)
            {
                atypes[i] = type;
            }
            return AddVars(null, null, null, atypes, null, (GRBColumn[])null);
        }

        /// <summary>
        /// Create and add multiple new variables to a model.
        /// </summary>
        /// <param name="lb">Lower bounds for new variables</param>
        /// <param name="ub">Upper bounds for new variables</param>
        /// <param name="obj">Objective coefficients for new variables</param>
        /// <param name="type">Variable types for new variables (GRB.CONTINUOUS, GRB.BINARY, GRB.INTEGER, GRB.SEMICONT, or GRB.SEMIINT)</param>
        /// <param name="name">Variable name array</param>
        /// <returns>New variable objects</returns>
        public GRBVar[] AddVars(double[] lb, double[] ub, double[] obj, char[] type, string[] name)
        {
            return AddVars(lb, ub, obj, type, name, (GRBColumn[])null);
        }

        /// <summary>
        /// Create and add multiple new variables to a model
        /// </summary>
        /// <param name="lb">Lower bounds for new variables</param>
        /// <param name="ub">Upper bounds for new variables</param>
        /// <param name="obj">Objective coefficients for new variables</param>
        /// <param name="type">Variable types for new variables (GRB.CONTINUOUS, GRB.BINARY, GRB.INTEGER, GRB.SEMICONT, or GRB.SEMIINT)</param>
        /// <param name="name">Variable name array</param>
        /// <param name="start">Starting index in the arrays</param>
        /// <param name="len">Number of new variables to add</param>
        /// <returns>New variable objects</returns>
        public GRBVar[] AddVars(double[] lb, double[] ub, double[] obj,
                                char[] type, string[] name, int start, int len)

        {
            if (len <= 0)
            {
                return new GRBVar[0];
            }

            // end is exclusive. start = 2 and len = 3 copy elements 2, 3 and 4, so every non-null
            // array must have length at least 5.
            int end = start + len;
            if (start < 0 ||
                (name != null && name.Length < end) ||
                (lb != null && lb.Length < end) ||
                (ub != null && ub.Length < end) ||
                (obj != null && obj.Length < end) ||
                (type != null && type.Length < end))
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            string[] aname = null;
            double[] alb = new double[len];
            double[] aub = new double[len];
            double[] aobj = new double[len];
            char[] atype = new char[len];

            if (name != null)
            {
                aname = new string[len];
                int j = 0;
                for (int i = start; i < end; i++)
                {
                    aname[j++] = name[i];
                }
            }

            int k = 0;
            for (int i = start; i < end; i++)
            {
                if (type == null)
                {
                    // When type is null, variables default to 'C' with lower bound 0 and objective
                    // 0.
                    atype[k] = 'C';
                }
                else
                {
                    atype[k] = type[i];
                }

                if (lb == null)
                {
                    alb[k] = 0.0;
                }
                else
                {
                    alb[k] = lb[i];
                }

                if (ub == null)
                {
                    // When ub is null, binary variables default to an upper bound of 1 and all
                    // other types to 1e+100, which this code uses as infinity.
                    if (atype[k] == 'B') aub[k] = 1.0;
                    else aub[k] = 1e+100;
                }
                else
                {
                    aub[k] = ub[i];
                }

                if (obj == null)
                {
                    aobj[k] = 0.0;
                }
                else
                {
                    aobj[k] = obj[i];
                }

                k++;
            }

            return AddVars(alb, aub, aobj, atype, aname, (GRBColumn[])null);
        }

        /// <summary>
        /// Create and add multiple new variables to a model. 
        /// </summary>
        /// <param name="lb">Lower bounds for new variables</param>
        /// <param name="ub">Upper bounds for new variables</param>
        /// <param name="obj">Objective coefficients for new variables</param>
        /// <param name="type">Variable types for new variables (GRB.CONTINUOUS, GRB.BINARY, GRB.INTEGER, GRB.SEMICONT, or GRB.SEMIINT)</param>
        /// <param name="name">Variable name array</param>
        /// <param name="col">Columns objects vector specifies linear constraints to which
        /// the new columns will be added as well as the corresponding coefficients</param>
        /// <returns>New variable objects</returns>
        public GRBVar[] AddVars(double[] lb, double[] ub, double[] obj,
                                char[] type, string[] name, GRBColumn[] col)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            // All-null input is rejected because it would leave num at Int32.MaxValue. Names alone
            // are not enough.
            if (obj == null && lb == null && ub == null &&
                obj == null && type == null && col == null)
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            // The batch size is the shortest non-null array. For example, lb of length 5 and type
            // of length 3 add 3 variables, and the extra bounds are ignored.
            int num = Int32.MaxValue;
            int i;

            if (lb != null && lb.Length < num) num = lb.Length;
            if (ub != null && ub.Length < num) num = ub.Length;
            if (obj != null && obj.Length < num) num = obj.Length;
            if (type != null && type.Length < num) num = type.Length;
            if (col != null && col.Length < num) num = col.Length;
            if (name != null && name.Length < num) num = name.Length;

            if (num == 0)
            {
                return new GRBVar[0];
            }

            int nz = 0;
            int[] beg = new int[num];
            int[] ind = null;
            double[] val = null;
            int error;

            if (col == null)
            {
                for (i = 0; i < num; i++) beg[i] = 0;
            }
            else
            {
                // Every constraint is validated before anything is copied, so a bad row throws
                // before the native call and the model is left untouched.
                for (i = 0; i < num; i++)
                {
                    int colsize = col[i].Size;
                    nz += colsize;

                    for (int j = 0; j < colsize; j++)
                    {
                        if (col[i].GetConstr(j).rowno < 0)
                        {
                            throw new GRBException("Constraint isn't in the model", 20001);
                        }
                    }
                }

                ind = new int[nz];
                val = new double[nz];

                nz = 0;
                for (i = 0; i < num; i++)
                {
                    // beg[i] is the start of column i in ind/val, in compressed-column form. For
                    // column sizes 2, 0 and 3 (all kept), beg is {0, 2, 2}.
                    beg[i] = nz;

                    int size = col[i].Size;
                    for (int j = 0; j < size; j++)
                    {
                        int rowno = col[i].GetConstr(j).rowno;
                        double coeff = col[i].GetCoeff(j);

                        // The same 1e-13 cut applies here, so nz after this loop can be smaller
                        // than the total column size. ind and val may end up with unused tail
                        // slots.
                        if (Math.Abs(coeff) > 1e-13)
                        {
                            val[nz] = coeff;
                            ind[nz] = rowno;
                            nz++;
                        }
                    }
                }
            }

            error = GurobiDLL.GRBaddvars(cmodel, num, nz, beg, ind, val, obj, lb, ub,
                                            type, name);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBVar[] vlist = new GRBVar[num];

            // As in the single-variable case, only update mode 1 assigns index positions
            // immediately. Otherwise each handle gets -1 and is resolved later.
            if (getupdmode() == 1)
            {
                int v = vars.Count;
                for (i = 0; i < num; i++)
                {
                    vlist[i] = new GRBVar(this, v);
                    v++;
                    vars.Add(vlist[i]);
                }
            }
            else
            {
                for (i = 0; i < num; i++)
                {
                    vlist[i] = new GRBVar(this, -1);
                    vars.Add(vlist[i]);
                }
            }

            return vlist;
        }

        /*-------------------------------------------------------
         *
         *                  CONSTRAINTS
         *
         *-------------------------------------------------------
         */

        /*
            Creating a new linear constraint is similar to creating a new variable. You
            can either specify the constraint's attributes directly, or you can create a
            GRBLinExpr, and use a specialized form of GRBModel.AddConstr() that takes a
            GRBLinExpr as an argument. As above with variables, you can also attach new
            constraints to the set of variables that make up the constraint.
        */

        /// <summary>
        /// Add a new constraint to a model
        /// </summary>
        /// <param name="constr">A temporary constraint built using relational operators
        /// between a GRBLinExpr and a constant or between two GRBLinExprs (e.g., x + y &lt;= 2*z + 1)</param>
        /// <param name="name">Name for new constraint</param>
        public GRBConstr AddConstr(GRBTempConstr constr, string name)
        {
            // Only the quadratic part of the temporary expression is checked here. Any quadratic
            // terms mean the caller chose the wrong method.
            if (constr.expr.Size > 0)
            {
                throw new GRBException(
                    "AddConstr is for linear constraints; use AddQConstr to create a quadratic constraint",
                    10003);
            }

            // -1e+100 as the lhs means "no lower side", so the private overload adds a plain
            // single-sided constraint.
            return AddConstr(constr.expr.LinExpr, constr.sense, -1e+100, 0.0, name);
        }

        /// <summary>
        /// Add a new constraint to a model, with a constraint expression built from
        /// two arguments and a specified sense.  
        /// </summary>
        /// <param name="expr1">First term in constraint expression.</param>
        /// <param name="sense">Constraint sense (GRB.LESS_EQUAL, GRB.EQUAL, or GRB.GREATER_EQUAL).</param>
        /// <param name="expr2">Second term in constraint expression.</param>
        /// <param name="name">Name for the new constraint.</param>
        public GRBConstr AddConstr(GRBLinExpr expr1, char sense, GRBLinExpr expr2, String name)
        {
            GRBLinExpr left = new GRBLinExpr(expr1);

            // x + y <= 2z + 1 becomes x + y - 2z - 1 <= 0. The constant is then moved to the
            // right-hand side, giving rhs 1.
            left.MultAdd(-1.0, expr2);

            return AddConstr(left, sense, -1e+100, 0.0, name);
        }

        /*
         * AddConstr -        internal use only, does not put in the updates.
         */
        private GRBConstr AddConstr(GRBLinExpr expr, char sense, double lhs, double rhs, string name)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            int i;
            int nz = expr.Size;
            int[] cbeg = new int[1];
            int[] cind = new int[nz];
            double[] cval = new double[nz];
            char[] csense = new char[1];
            double[] crhs = new double[1];
            double[] clhs = new double[1];
            string[] cname = new string[1];


            // The first pass checks every variable before any array is filled, so a variable not
            // in the model fails early and no native call is made.
            for (i = 0; i < nz; i++)
            {
                int vno = expr.GetVar(i).colno;

                if (vno < 0)
                {
                    throw new GRBException("Not in the model", 20001);
                }
            }

            nz = 0;

            for (i = 0; i < expr.Size; i++)
            {
                int vno = expr.GetVar(i).colno;

                if (vno < 0)
                {
                    throw new GRBException("Internal Error" + 20003);
                }

                cind[nz] = vno;
                cval[nz] = expr.GetCoeff(i);
                nz++;
            }

            // GRBclean2 may shrink nz, for example by merging duplicate variables. After this call
            // only the first nz entries of cind and cval are valid.
            GurobiDLL.GRBclean2(ref nz, cind, cval);

            cbeg[0] = 0;
            csense[0] = sense;
            // The expression constant moves to the right-hand side. For expr = x + 3 with rhs 10,
            // the native rhs is 7.
            crhs[0] = rhs - expr.Constant;
            clhs[0] = lhs;

            // A finite lhs makes this a range, and it is shifted by the same constant. A null clhs
            // tells the native call there is no lower side.
            if (lhs > -1e+100)
            {
                clhs[0] -= expr.Constant;
            }
            else
            {
                clhs = null;
            }

            cname[0] = name;

            int error = GurobiDLL.addconstrs(cmodel, 1, nz, cbeg, cind, cval, csense, clhs, crhs, cname);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }


            int constrind = -1;
            if (getupdmode() == 1)
                constrind = constrs.Count;
            GRBConstr constr = new GRBConstr(this, constrind);
            constrs.Add(constr);

            return constr;
        }

        /// <summary>
        /// Add a new range constraint to a model
        /// </summary>
        /// <param name="expr">Linear constraint expression</param>
        /// <param name="lower">Lower bound for range constraint</param>
        /// <param name="upper">Upper bound for range constraint</param>
        /// <param name="name">Name for the new range</param>
        public GRBConstr AddRange(GRBLinExpr expr, double lower, double upper, string name)
        {

            // Only ranges with both ends finite, meaning strictly inside plus or minus 1e100, are
            // counted in newranges. Infinite ends are clamped to plus or minus RANGEBD.
            if (lower > -RANGEBD && upper < RANGEBD)
            {
                newranges++;
            }

            // A range is stored with sense LESS_EQUAL, the lower bound as lhs and the upper bound
            // as rhs.
            return AddConstr(expr, GRB.LESS_EQUAL,
                             Math.Max(lower, -RANGEBD), Math.Min(upper, RANGEBD), name);
        }

        /// <summary>
        /// Create and add cnt new constraints to a model
        /// </summary>
        /// <param name="cnt">Number of new constraints</param>
        public GRBConstr[] AddConstrs(int cnt)
        {
            if (cnt <= 0)
            {
                return new GRBConstr[0];
            }

            double[] zeros = new double[cnt];
            for (int j = 0; j < cnt; j++)
            {
                zeros[j] = 0.0;
            }
            return AddConstrs(null, null, zeros, null);
        }

        /// <summary>
        ///Create and add multiple new constraints to a model
        /// </summary>
        /// <param name="expr">Linear constraint expressions</param>
        /// <param name="sense">Constraint senses (GRB.LESS_EQUAL, GRB.EQUAL, or GRB.GREATER_EQUAL)</param>
        /// <param name="rhs">Constraint right-hand sides</param>
        /// <param name="names">Constraint name array</param>
        public GRBConstr[] AddConstrs(GRBLinExpr[] expr, char[] sense, double[] rhs,
                                      string[] names)
        {
            return AddConstrs(expr, sense, null, rhs, names);
        }


        /*
         * AddConstrs      internal only.
         */
        private GRBConstr[] AddConstrs(GRBLinExpr[] expr, char[] sense, double[] lhs, double[] rhs,
                                        string[] names)
        {
            if (expr == null && sense == null && rhs == null && names == null)
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            // Range input needs both ends: an lhs without an rhs is rejected.
            if (lhs != null && rhs == null)
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            // As with variables, the batch size is the shortest non-null input array. Unlike
            // AddVars, zero is not short-circuited here.
            int num = Int32.MaxValue;
            int maxnz = 0;
            int i, j;

            if (expr != null && expr.Length < num) num = expr.Length;
            if (sense != null && sense.Length < num) num = sense.Length;
            if (rhs != null && rhs.Length < num) num = rhs.Length;
            if (lhs != null && lhs.Length < num) num = lhs.Length;
            if (names != null && names.Length < num) num = names.Length;

            int nz = 0;
            int[] cbeg = new int[num];
            int[] cind = null;
            double[] cval = null;
            char[] csense;
            double[] crhs;
            double[] clhs = null;
            string[] cname = null;
            if (sense != null)
            {
                csense = sense;

            }
            else
            {
                csense = new char[num];
                for (i = 0; i < num; i++) csense[i] = GRB.LESS_EQUAL;
            }
            if (rhs != null)
            {
                // rhs is cloned because the loop below subtracts each expression constant from
                // crhs. Without the clone, the caller's array would change.
                crhs = (double[])rhs.Clone();
            }
            else
            {
                crhs = new double[num];
                for (i = 0; i < num; i++) crhs[i] = 0.0;
            }

            if (names != null)
            {
                cname = names;
            }
            GRBConstr[] clist;

            if (expr != null)
            {
                for (i = 0; i < num; i++)
                {
                    int exprsize = expr[i].Size;
                    if (exprsize > maxnz)
                        maxnz = exprsize;

                    nz += exprsize;

                    for (j = 0; j < exprsize; j++)
                    {
                        int vno = expr[i].GetVar(j).colno;

                        if (vno < 0)
                        {
                            throw new GRBException("Not in the model", 20001);
                        }
                    }
                }

                cind = new int[nz];
                cval = new double[nz];

                int[] vind = new int[maxnz];
                double[] vval = new double[maxnz];

                nz = 0;
                for (i = 0; i < num; i++)
                {
                    // The constant is moved to the right-hand side for each row, just as in the
                    // single-constraint path.
                    crhs[i] = crhs[i] - expr[i].Constant;

                    cbeg[i] = nz;

                    int sizenz = 0;
                    for (j = 0; j < expr[i].Size; j++)
                    {
                        int vno = expr[i].GetVar(j).colno;

                        if (vno < 0)
                        {
                            throw new GRBException("Internal Error" + 20003);
                        }

                        vind[sizenz] = vno;
                        vval[sizenz] = expr[i].GetCoeff(j);
                        sizenz++;
                    }

                    if (sizenz != 0)
                    {
                        // Each row is cleaned separately in the scratch buffers, which are sized
                        // to the largest row. Only the cleaned entries are appended, so nz can end
                        // below the total counted earlier.
                        GurobiDLL.GRBclean2(ref sizenz, vind, vval);
                        for (j = 0; j < sizenz; j++)
                        {
                            cind[nz] = vind[j];
                            cval[nz] = vval[j];
                            nz++;
                        }
                    }
                }
            }

            if (lhs != null)
            {
                clhs = new double[num];
                // lhs[i] + crhs[i] - rhs[i] shifts the lower side by the same constant as the
                // upper side. For lower 2, upper 8 and constant 3, the result is lhs -1 and rhs 5.
                for (i = 0; i < num; i++) clhs[i] = lhs[i] + crhs[i] - rhs[i];
            }
            int error = GurobiDLL.addconstrs(cmodel, num, nz, cbeg, cind, cval, csense,
                                                clhs, crhs, cname);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            clist = new GRBConstr[num];

            if (getupdmode() == 1)
            {
                int c = constrs.Count;
                for (i = 0; i < num; i++)
                {
                    clist[i] = new GRBConstr(this, c);
                    c++;
                    constrs.Add(clist[i]);
                }
            }
            else
            {
                for (i = 0; i < num; i++)
                {
                    clist[i] = new GRBConstr(this, -1);
                    constrs.Add(clist[i]);
                }
            }

            return clist;
        }

        /// <summary>
        /// Create and add multiple new constraints to a model
        /// </summary>
        /// <param name="expr">Linear constraint expressions</param>
        /// <param name="sense">Constraint senses (GRB.LESS_EQUAL, GRB.EQUAL, or GRB.GREATER_EQUAL)</param>
        /// <param name="rhs">Constraint right-hand sides</param>
        /// <param name="names">Constraint name array</param>
        /// <param name="start">Starting index in the arrays</param>
        /// <param name="len">Number of new constraints to add</param>
        public GRBConstr[] AddConstrs(GRBLinExpr[] expr, char[] sense, double[] rhs,
                                      string[] names, int start, int len)
        {

            int end = start + len;
            if (start < 0 ||
                (expr != null && expr.Length < end) ||
                (names != null && names.Length < end) ||
                (sense != null && sense.Length < end) ||
                (rhs != null && rhs.Length < end))
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            // This all-null check comes after the bounds check, so a negative start is reported
            // first. A zero or negative len returns empty only after both checks.
            if (expr == null && sense == null && rhs == null && names == null)
            {
                throw new GRBException("Invalid arguments", 10003);
            }

            if (len <= 0)
            {
                return new GRBConstr[0];
            }

            // When start is 0 and one array is exactly len long, the arrays are passed through
            // without copying. The shortest-array rule then still limits the count.
            if (start == 0)
            {
                if ((expr != null && expr.Length == len) ||
                    (names != null && names.Length == len) ||
                    (sense != null && sense.Length == len) ||
                    (rhs != null && rhs.Length == len))
                {
                    return AddConstrs(expr, sense, rhs, names);
                }
            }


            string[] anames = null;
            GRBLinExpr[] aexprs = null;
            char[] asenses = null;
            double[] arhss = null;

            if (names != null)
            {
                anames = new string[len];
            }
            if (expr != null)
            {
                aexprs = new GRBLinExpr[len];
            }
            if (sense != null)
            {
                asenses = new char[len];
            }
            if (rhs != null)
            {
                arhss = new double[len];
            }

            int k = 0;
            for (int i = start; i < end; i++)
            {
                if (expr != null)
                {
                    aexprs[k] = expr[i];
                }
                if (sense != null)
                {
                    asenses[k] = sense[i];
                }
                if (rhs != null)
                {
                    arhss[k] = rhs[i];
                }
                if (names != null)
                {
                    anames[k] = names[i];
                }

                k++;
            }

            return AddConstrs(aexprs, asenses, null, arhss, anames);
        }

        /// <summary>
        /// Create and add multiple new range constraints to a model 
        /// </summary>
        /// <param name="expr">Linear constraint expressions</param>
        /// <param name="lower">Lower bounds for range constraints</param>
        /// <param name="upper">Upper bounds for range constraints</param>
        /// <param name="names">Constraint name array</param>
        public GRBConstr[] AddRanges(GRBLinExpr[] expr, double[] lower, double[] upper, string[] names)
        {

            int num = Int32.MaxValue;
            if (expr != null && expr.Length < num) num = expr.Length;
            if (lower != null && lower.Length < num) num = lower.Length;
            if (upper != null && upper.Length < num) num = upper.Length;
            if (names != null && names.Length < num) num = names.Length;

            double[] lhs = new double[num];
            double[] rhs = new double[num];

            for (int i = 0; i < num; i++)
            {
                // Bounds beyond plus or minus RANGEBD are clamped. A null lower or upper array
                // makes that side unbounded for every row.
                if (lower == null || lower[i] < -RANGEBD)
                {
                    lhs[i] = -RANGEBD;
                }
                else
                {
                    lhs[i] = lower[i];
                }

                if (upper == null || upper[i] > RANGEBD)
                {
                    rhs[i] = RANGEBD;
                }
                else
                {
                    rhs[i] = upper[i];
                }

                if (lhs[i] > -RANGEBD && rhs[i] < RANGEBD)
                {
                    newranges++;
                }
            }
            // If expr, lower, upper and names are all null, num stays Int32.MaxValue and the
            // allocation above happens before any argument check.
            return AddConstrs(expr, null, lhs, rhs, names);
        }


        /*-------------------------------------------------------
         *
         *                   REMOVE
         *
         *-------------------------------------------------------
         */
        /// <summary>
        /// Remove a variable from the model
        /// </summary>
        /// <param name="v">Variable to remove from the model</param>
        public void Remove(GRBVar v)
        {
            // A handle that is already marked (-3 or lower) or -2 passes through unchanged, so
            // removing it twice is a no-op rather than an error.
            int vno = v.colno;

            if (vno >= 0)
            {
                // Removal only marks the handle: a live index n becomes -3-n, so index 0 becomes
                // -3 and index 5 becomes -8. Every encoded value is at most -3, which keeps it
                // apart from -1 (never in the model) and from -2. The original index stays
                // recoverable as -3-code.
                vno = -3 - vno;
            }
            else if (vno == -1)
            {
                throw new GRBException("Not in the model for removing", 20001);
            }
            v.colno = vno;
        }


        /// <summary>
        /// Remove a constraint from the model
        /// </summary>
        /// <param name="c">Constraint to remove from the model</param>
        public void Remove(GRBConstr c)
        {
            // The same -3-n marking is used for constraint rows. Row 2 becomes -5, and a second
            // Remove leaves it as it is.
            int cno = c.rowno;

            if (cno >= 0)
            {
                cno = -3 - cno;
            }
            else if (cno == -1)
            {
                throw new GRBException("Not in the model for removing", 20001);
            }

            c.rowno = cno;
        }


        /// <summary>
        /// Remove a general constraint from the model
        /// </summary>
        /// <param name="c">General constraint to remove from the model</param>
        public void Remove(GRBGenConstr c)
        {
            // The same -3-n marking is used for general constraint indices. Only -1 is rejected.
            int cno = c.index;

            if (cno >= 0)
            {
                cno = -3 - cno;
            }
            else if (cno == -1)
            {
                throw new GRBException("Not in the model for removing", 20001);
            }

            c.index = cno;
        }

        /*-------------------------------------------------------
         *
         *           CHANGE COEFFICIENT IN CONSTRAINT
         *
         *-------------------------------------------------------
         */
        /// <summary>
        /// Change a single constraint matrix coefficient of an existing constraint
        /// </summary>
        public void ChgCoeff(GRBConstr c, GRBVar v, double xval)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            // Negative row or column numbers cover handles that were never added, are still
            // pending, or were marked removed.
            if (c == null || c.rowno < 0 || Object.ReferenceEquals(v, null) || v.colno < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }

            int[] rind = new int[1];
            int[] cind = new int[1];
            double[] val = new double[1];

            rind[0] = c.rowno;
            cind[0] = v.colno;
            val[0] = xval;

            int error = GurobiDLL.GRBchgcoeffs(cmodel, 1, rind, cind, val);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        /// <summary>
        /// Change multiple constraint matrix coefficients of existing constraints
        /// </summary>
        public void ChgCoeffs(GRBConstr[] xconstrs, GRBVar[] xvars, double[] val)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            if (xvars == null || xconstrs == null || val == null)
            {
                return;
            }

            // The three arrays are truncated to the shortest one. Null arrays, or a count of zero
            // after truncation, return without doing anything.
            int num = xvars.Length;
            if (num > xconstrs.Length)
            {
                num = xconstrs.Length;
            }
            if (num > val.Length)
            {
                num = val.Length;
            }

            if (num <= 0)
            {
                return;
            }

            int[] rinds = new int[num];
            int[] cinds = new int[num];
            int rind, cind, i, nz;

            nz = 0;
            for (i = 0; i < num; i++)
            {
                rind = xconstrs[i].rowno;
                cind = xvars[i].colno;

                if (rind < 0 || cind < 0)
                {
                    throw new GRBException("Not in the model", 20001);
                }

                rinds[nz] = rind;
                cinds[nz] = cind;
                nz++;
            }

            int error = GurobiDLL.GRBchgcoeffs(cmodel, num, rinds, cinds, val);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

        }

        /*-------------------------------------------------------
         *       QUERY CONSTRAINT MATRIX COEFFICIENT
         *-------------------------------------------------------
         */
        /// <summary>
        /// Query an existing constraint matrix coefficient of an existing constraint
        /// </summary>
        public double GetCoeff(GRBConstr c, GRBVar v)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", 20003);
            }

            int cind = c.rowno;
            int vind = v.colno;

            // Indices are checked against the cached rows and cols counts, so a handle beyond the
            // known size is rejected before the native call.
            if (cind < 0 || cind >= rows || vind < 0 || vind >= cols)
            {
                throw new GRBException("Not in the model", 20001);
            }

            double val;
            int error = GurobiDLL.GRBgetcoeff(cmodel, cind, vind, out val);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            return val;
        }

        /*-------------------------------------------------------
         *
         *                   GET
         *
         *-------------------------------------------------------
         */
        /// <summary>
        /// Return all coefficients and constraints in which a
        /// variable participates
        /// </summary>
        public GRBColumn GetCol(GRBVar v)
        {
            int error = 0;
            int vnum = v.colno;

            if (vnum < 0 || vnum >= cols)
            {
                throw new GRBException("Not in the model", 20001);
            }

            int numnz;

            // This first call passes null buffers so the native side only reports numnz. The
            // arrays are then sized and the call repeated to fill them.
            error = GurobiDLL.GRBgetvars(cmodel, out numnz, null, null, null,
                                          vnum, 1);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            int[] beg = new int[2];
            int[] ind = new int[numnz];
            double[] val = new double[numnz];

            error = GurobiDLL.GRBgetvars(cmodel, out numnz, beg, ind, val,
                                          vnum, 1);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBColumn col = new GRBColumn(numnz);
            for (int i = 0; i < numnz; i++)
            {
                int cind = ind[i];

                // Native row indices map back to handles by position in constrs. This relies on
                // constrs order matching native row order.
                col.AddTerm(val[i], constrs[cind]);
            }

            return col;
        }

        /// <summary>
        /// Returns a linear expression containing all variables and coefficients
        /// that compose the specified constraint.
        /// </summary>
        public GRBLinExpr GetRow(GRBConstr c)
        {
            int error = 0;
            int cnum = c.rowno;

            if (cnum < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }

            int numnz;

            // This is the same two-pass size-then-fill query as GetCol, but for one row.
            error = GurobiDLL.GRBgetconstrs(cmodel, out numnz, null, null, null,
                                             cnum, 1);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            int[] beg = new int[2];
            int[] ind = new int[numnz];
            double[] val = new double[numnz];

            error = GurobiDLL.GRBgetconstrs(cmodel, out numnz, beg, ind, val,
                                             cnum, 1);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBLinExpr e = new GRBLinExpr(numnz);

            for (int i = 0; i < numnz; i++)
            {
                int vind = ind[i];

                // Native column indices map back through vars by position.
                e.AddTerm(val[i], vars[vind]);
            }

            return e;
        }

        /// <summary>
        /// Returns a quadratic expression containing all variables and coefficients
        /// that compose the specified quadratic constraint.
        /// </summary>
        public GRBQuadExpr GetQCRow(GRBQConstr c)
        {
            int error = 0;
            int cnum = c.index;

            if (cnum < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }

            int num = 0, qnumnz = 0;
            // The first pass reports the linear and quadratic nonzero counts. Their buffers are
            // then sized separately for the second pass.
            error = GurobiDLL.GRBgetqconstr(cmodel, cnum,
                                             ref num, null, null,
                                             ref qnumnz, null, null, null);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            int[] ind = new int[num];
            double[] val = new double[num];
            int[] qrow = new int[qnumnz];
            int[] qcol = new int[qnumnz];
            double[] qval = new double[qnumnz];

            error = GurobiDLL.GRBgetqconstr(cmodel, cnum, ref num, ind, val, ref qnumnz, qrow,
                                             qcol, qval);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBQuadExpr e = new GRBQuadExpr(qnumnz, num);

            for (int i = 0; i < num; i++)
            {
                int vind = ind[i];
                e.AddTerm(val[i], vars[vind]);
            }

            for (int i = 0; i < qnumnz; i++)
            {
                // Each quadratic term is rebuilt from its row variable, column variable and
                // coefficient.
                e.AddTerm(qval[i], vars[qrow[i]], vars[qcol[i]]);
            }

            return e;
        }

        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to a max constraint
        /// </summary>
        public void GetGenConstrMax(GRBGenConstr genc, out GRBVar resvar, out GRBVar[] vars, out double constant)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int n = -1, rv = -1;
            // constant is preset to NaN so it has a defined value, since out parameters must be
            // assigned.
            constant = Double.NaN;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrMax(cmodel, genc.index, out rv, out n, null, out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            /* set the resultant variable */
            resvar = this.vars[rv];

            /* copy the variables into the Gurobi.GRBVar[] */
            vars = new GRBVar[n];
            int[] resInd = new int[n];

            error = GurobiDLL.GRBgetgenconstrMax(cmodel, genc.index, out rv, out n, resInd, out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            for (int k = 0; k < n; ++k)
            {
                vars[k] = this.vars[resInd[k]];
            }
        }

        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to a min constraint
        /// </summary>
        public void GetGenConstrMin(GRBGenConstr genc, out GRBVar resvar, out GRBVar[] vars, out double constant)
        {

            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int n = -1, rv = -1;
            constant = Double.NaN;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrMin(cmodel, genc.index, out rv, out n, null, out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            /* set the resultant variable */
            resvar = this.vars[rv];

            /* copy the variables into the Gurobi.GRBVar[] */
            vars = new GRBVar[n];
            int[] resInd = new int[n];

            error = GurobiDLL.GRBgetgenconstrMin(cmodel, genc.index, out rv, out n, resInd, out constant);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            for (int k = 0; k < n; ++k)
            {
                vars[k] = this.vars[resInd[k]];
            }

        }

        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an abs constraint
        /// </summary>
        public void GetGenConstrAbs(GRBGenConstr genc, out GRBVar resvar, out GRBVar argvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int rv = -1, av = -1;

            int error =
              GurobiDLL.GRBgetgenconstrAbs(cmodel, genc.index, out rv, out av);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            resvar = vars[rv];
            argvar = vars[av];
        }


        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an and constraint
        /// </summary>
        public void GetGenConstrAnd(GRBGenConstr genc, out GRBVar resvar, out GRBVar[] vars)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int n = -1, rv = -1;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrAnd(cmodel, genc.index, out rv, out n, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            /* set the resultant variable */
            resvar = this.vars[rv];

            /* copy the variables into the Gurobi.GRBVar[] */
            vars = new GRBVar[n];
            int[] resInd = new int[n];

            error = GurobiDLL.GRBgetgenconstrAnd(cmodel, genc.index, out rv, out n, resInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            for (int k = 0; k < n; ++k)
            {
                vars[k] = this.vars[resInd[k]];
            }
        }

        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an or constraint
        /// </summary>
        public void GetGenConstrOr(GRBGenConstr genc, out GRBVar resvar, out GRBVar[] vars)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int n = -1, rv = -1;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrOr(cmodel, genc.index, out rv, out n, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            /* set the resultant variable */
            resvar = this.vars[rv];

            /* copy the variables into the Gurobi.GRBVar[] */
            vars = new GRBVar[n];
            int[] resInd = new int[n];

            error = GurobiDLL.GRBgetgenconstrOr(cmodel, genc.index, out rv, out n, resInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            for (int k = 0; k < n; ++k)
            {
                vars[k] = this.vars[resInd[k]];
            }
        }

        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to a norm constraint
        /// </summary>
        public void GetGenConstrNorm(GRBGenConstr genc, out GRBVar resvar, out GRBVar[] vars, out double which)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int n = -1, rv = -1;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrNorm(cmodel, genc.index, out rv, out n, null, out which);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            /* set the resultant variable */
            resvar = this.vars[rv];

            /* copy the variables into the Gurobi.GRBVar[] */
            vars = new GRBVar[n];
            int[] resInd = new int[n];

            error = GurobiDLL.GRBgetgenconstrNorm(cmodel, genc.index, out rv, out n, resInd, out which);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            for (int k = 0; k < n; ++k)
            {
                vars[k] = this.vars[resInd[k]];
            }
        }

        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an indicator constraint
        /// </summary>
        public void GetGenConstrIndicator(GRBGenConstr genc, out GRBVar binvar, out int binval,
                 out GRBLinExpr expr, out char sense, out double rhs)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int ind = -1;
            int n = -1;
            binval = -1;
            sense = '?';
            rhs = -1.0;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrIndicator(cmodel, genc.index, out ind, out binval, out n,
                           null, null, out sense, out rhs);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            // The indicator's binary variable is resolved from the first sizing call. The linear
            // part is rebuilt only after the second call fills aind and coeff.
            binvar = vars[ind];
            double[] coeff = new double[n];
            int[] aind = new int[n];

            error = GurobiDLL.GRBgetgenconstrIndicator(cmodel, genc.index, out ind, out binval,
                           out n, aind, coeff, out sense, out rhs);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            expr = new GRBLinExpr(n);

            for (int k = 0; k < n; ++k)
            {
                expr.AddTerm(coeff[k], vars[aind[k]]);
            }

        }


        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to a piecewise-linerar constraint
        /// </summary>
        public void GetGenConstrPWL(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar, out int npts, double[] xpts,
                                     double[] ypts)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int xind = -1, yind = -1;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrPWL(cmodel, genc.index, out xind, out yind, out npts, null, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xind];
            yvar = vars[yind];

            // When xpts or ypts is null, only the variables and npts are returned, so a caller can
            // learn the needed size first. Arrays shorter than npts are rejected.
            if (xpts == null || ypts == null)
            {
                return;
            }

            if (xpts.Length < npts || ypts.Length < npts)
            {
                throw new GRBException("Array too short", 10003);
            }

            error = GurobiDLL.GRBgetgenconstrPWL(cmodel, genc.index, out xind, out yind, out npts, xpts, ypts);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to a polynomial constraint
        /// </summary>
        public void GetGenConstrPoly(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar, out int plen, double[] p)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int xind = -1, yind = -1;

            /* first determine how much memory is needed */
            int error =
              GurobiDLL.GRBgetgenconstrPoly(cmodel, genc.index, out xind, out yind, out plen, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xind];
            yvar = vars[yind];

            // When p is null, only plen is returned, which lets the caller allocate p and call
            // again.
            if (p == null)
            {
                return;
            }

            if (p.Length < plen)
            {
                throw new GRBException("Array too short", 10003);
            }

            error = GurobiDLL.GRBgetgenconstrPoly(cmodel, genc.index, out xind, out yind, out plen, p);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an exp constraint
        /// </summary>
        public void GetGenConstrExp(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int xind = -1, yind = -1;
            int error =
              GurobiDLL.GRBgetgenconstrExp(cmodel, genc.index, out xind, out yind);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xind];
            yvar = vars[yind];
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an exp constraint
        /// </summary>
        public void GetGenConstrExpA(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar, out double a)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int xind = -1, yind = -1;
            int error =
              GurobiDLL.GRBgetgenconstrExpA(cmodel, genc.index, out xind, out yind, out a);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xind];
            yvar = vars[yind];
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an log constraint
        /// </summary>
        public void GetGenConstrLog(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int xind = -1, yind = -1;
            int error =
               GurobiDLL.GRBgetgenconstrLog(cmodel, genc.index, out xind, out yind);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xind];
            yvar = vars[yind];
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }


        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
        /// <summary>
        /// General constraint query routines...
        /// Retrieve the arguments to an log constraint
        /// </summary>
        public void GetGenConstrLogA(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar, out double a)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", 20001);
            }
            int xind = -1, yind = -1;
            int error =
               GurobiDLL.GRBgetgenconstrLogA(cmodel, genc.index, out xind, out yind, out a);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xind];
            yvar = vars[yind];
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
    }
}
