using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Gurobi
{
    public partial class GRBModel : IDisposable
    {
        /// \if COPYRIGHT Undocumented methods \endif
        // This method gets information on a general constraint of
        // type log.

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrLog(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrLog(cmodel, genc.index,
                                                   out xvarInd, out yvarInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrLogA(GRBGenConstr genc, out GRBVar xvar,
                                           out GRBVar yvar, out double a)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrLogA(cmodel, genc.index,
                                                    out xvarInd, out yvarInd,
                                                    out a);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrPow(GRBGenConstr genc, out GRBVar xvar,
                                           out GRBVar yvar, out double a)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrPow(cmodel, genc.index,
                                                    out xvarInd, out yvarInd,
                                                    out a);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrSin(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrSin(cmodel, genc.index,
                                                   out xvarInd, out yvarInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrCos(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrCos(cmodel, genc.index,
                                                   out xvarInd, out yvarInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrTan(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrTan(cmodel, genc.index,
                                                   out xvarInd, out yvarInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrLogistic(GRBGenConstr genc, out GRBVar xvar,
                                         out GRBVar yvar)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int xvarInd = -1,
                yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrLogistic(cmodel, genc.index,
                                                   out xvarInd, out yvarInd);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            xvar = vars[xvarInd];
            yvar = vars[yvarInd];

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public void GetGenConstrNL(GRBGenConstr genc, out GRBVar yvar, out int nnodes, int[] opcode, double[] data, int[] parent)
        {
            if (genc.index < 0)
            {
                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
            }

            int yvarInd = -1;

            int error = GurobiDLL.GRBgetgenconstrNL(cmodel, genc.index,
                                                   out yvarInd, out nnodes, null, null, null);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            yvar = vars[yvarInd];

            if (opcode == null || data == null || parent == null)
                return; // stop if user did not provide arrays to receive expression tree

            if (opcode.Length < nnodes)
            {
                throw new GRBException("Opcode array too short", GRB.Error.INVALID_ARGUMENT);
            }
            if (data.Length < nnodes)
            {
                throw new GRBException("Data array too short", GRB.Error.INVALID_ARGUMENT);
            }
            if (parent.Length < nnodes)
            {
                throw new GRBException("Parent array too short", GRB.Error.INVALID_ARGUMENT);
            }

            error = GurobiDLL.GRBgetgenconstrNL(cmodel, genc.index,
                                              out yvarInd, out nnodes,
                                              opcode, data, parent);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
        /// \endif COPYRIGHT

        /**
         * <summary>
         * Add a new special ordered set (SOS) to a model.
         * See <a href="../../refman/cs_model_addsos.html">GRBModel.AddSOS()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="xvars"> Array of variables to participate in this SOS constraint.</param>
         * <param name="weight"> Array of weights, one for each variable in the SOS.</param>
         * <param name="type"> SOS type (SOS_TYPE1 or SOS_TYPE2).</param>
         *
         * <returns> The new SOS object</returns>
         * <exception cref="GRBException"> Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         * <remarks>
         * The weights determines the order in which the SOS variables are considered.
         * The added SOS becomes part of the model. The change will required a optimize call before it takes effect.
         * <p>
         * The type of an SOS can be either 1 or 2. In a typical SOS1, all
         * variables in the set must take value zero except one. In
         * a typical SOS2, all variables in the set must take value zero
         * except two consecutive (in the order defined by the array
         * of weights).
         * <see cref="GRBVar">Variable</see>.</remarks>
         **/
        public GRBSOS AddSOS(GRBVar[] xvars, double[] weight, int type)
        {
            if (weight == null || xvars == null ||
              xvars.Length < 2)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int j = xvars.Length;
            if (weight.Length < xvars.Length)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int[] beg = new int[2];
            int[] types = new int[1];
            int[] varind = new int[j];

            int idx = 0;
            for (int i = 0; i < j; i++)
            {
                int col = xvars[i].colno;
                if (col < 0) throw new GRBException("Variable not in the model", GRB.Error.NOT_IN_MODEL);
                varind[idx++] = col;
            }

            beg[0] = 0;
            types[0] = type;
            int error = GurobiDLL.GRBaddsos(cmodel, 1, j, types, beg, varind, weight);
            if (error != 0) throw new GRBException(genv.ErrorMsg, error);

            GRBSOS sosConstr = new GRBSOS(this, /* index */ -1);
            sos.Add(sosConstr);
            return sosConstr;
        }

        /**
         * <summary>
         * Add a new quadratic constraint to a model.
         * See <a href="../../refman/cs_model_addqconstr.html#GRBModel::AddQConstr(GRBQuadExpr, char, GRBQuadExpr, std::string)">GRBModel.AddQConstr()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="qconstr">The temporary constraint to add.</param>
         * <param name="name">Name for new quadratic constraint.</param>
         *
         * <returns> Newly created quadratic constraint object</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         * <remarks>
         * The added quadratic constraint becomes part of the model.
         * The change will required a optimize call before it takes effect.
         * </remarks>
         **/
        public GRBQConstr AddQConstr(GRBTempConstr qconstr, string name)
        {
            return AddQConstr(qconstr.expr, qconstr.sense, name);
        }

        /**
         * <returns> A <c>GRBQConstr</c> object that represents the new quadratic constraint.</returns>
        **/
        public GRBQConstr AddQConstr(GRBQuadExpr expr1, char sense,
                                    GRBQuadExpr expr2, string name)
        {
            GRBQuadExpr lhs = new GRBQuadExpr(expr1);
            lhs.MultAdd(-1.0, expr2);
            return AddQConstr(lhs, sense, name);
        }

        private GRBQConstr AddQConstr(GRBQuadExpr expr, char sense, string name)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            GRBLinExpr linPart = expr.LinExpr;

            int lnum = linPart.Size;

            int[] lind = new int[lnum];
            double[] lval = new double[lnum];
            int qnum = expr.Size;
            int[] qrow = new int[qnum];
            int[] qcol = new int[qnum];
            double[] qval = new double[qnum];

            for (int i = 0; i < lnum; i++)
            {
                GRBVar var = linPart.GetVar(i);

                if (var.colno < 0)
                    throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);

                lind[i] = var.colno;
                lval[i] = linPart.GetCoeff(i);
            }

            GurobiDLL.GRBclean2(ref lnum, lind, lval);

            for (int i = 0; i < qnum; i++)
            {
                GRBVar v1 = expr.GetVar1(i);
                GRBVar v2 = expr.GetVar2(i);
                if (v1.colno < 0 || v2.colno < 0)
                    throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
                if (v1.colno < v2.colno)
                {
                    qrow[i] = v1.colno;
                    qcol[i] = v2.colno;
                }
                else
                {
                    qcol[i] = v1.colno;
                    qrow[i] = v2.colno;
                }
                qval[i] = expr.GetCoeff(i);
            }

            GurobiDLL.GRBclean3(ref qnum, qrow, qcol, qval);

            int error = GurobiDLL.GRBaddqconstr(cmodel, lnum, lind, lval,
                                             qnum, qrow, qcol, qval, sense,
                                             -linPart.Constant, name);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBQConstr constr = new GRBQConstr(this, /* index */ -1);
            qconstrs.Add(constr);
            return constr;
        }

        /**
         * <summary>
         * Add a general constraint (resvar = max(vars, constant)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrmax.html">GRBModel.AddGenConstrMax()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="resvar">Variable into which result is stored.</param>
         * <param name="vars">Array of variables over which to take the maximum.</param>
         * <param name="constant">Additional constant over which to take the maximum.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>The new general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrMax(GRBVar resvar, GRBVar[] vars, double constant, string name)
        {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (resvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (vars == null)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int[] varinds = new int[vars.Length];
            int idx = 0;

            for (int i = 0; i < vars.Length; i++)
            {
                if (!ReferenceEquals(vars[i], null))
                {
                    if (vars[i].colno < 0)
                    {
                        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    varinds[idx++] = vars[i].colno;
                }
            }

            int error = GurobiDLL.GRBaddgenconstrMax(Cmodel, name, resvar.colno, idx, varinds, constant);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /**
         * <summary>
         * Add a general constraint (resvar = min(vars, constant)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrmin.html">GRBModel.AddGenConstrMin()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="resvar">Variable into which result is stored.</param>
         * <param name="vars">Array of variables over which to take the minimum.</param>
         * <param name="constant">Additional constant over which to take the minimum.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>The new general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrMin(GRBVar resvar, GRBVar[] vars, double constant, string name) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (resvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (vars == null)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int[] varinds = new int[vars.Length];
            int idx = 0;

            for (int i = 0; i < vars.Length; i++)
            {
                if (!ReferenceEquals(vars[i], null))
                {
                    if (vars[i].colno < 0)
                    {
                        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    varinds[idx++] = vars[i].colno;
                }
            }

            int error = GurobiDLL.GRBaddgenconstrMin(Cmodel, name, resvar.colno, idx, varinds, constant);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /**
         * <summary>
         * Add a general constraint (resvar = abs(argvar)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrabs.html">GRBModel.AddGenConstrAbs()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="resvar">Variable into which result is stored.</param>
         * <param name="argvar">Variable over which to take the absolute value.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>The new general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrAbs(GRBVar resvar, GRBVar argvar, string name) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (resvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (argvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrAbs(Cmodel, name, resvar.colno, argvar.colno);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /**
         * <summary>
         * Add a general constraint (resvar = and(vars)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrand.html">GRBModel.AddGenConstrAnd()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="resvar">Variable into which result is stored.</param>
         * <param name="vars">Array of variables over which to take the and.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>The new general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrAnd(GRBVar resvar, GRBVar[] vars, string name) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (resvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (vars == null)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int[] varinds = new int[vars.Length];
            int idx = 0;

            for (int i = 0; i < vars.Length; i++)
            {
                if (!ReferenceEquals(vars[i], null))
                {
                    if (vars[i].colno < 0)
                    {
                        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    varinds[idx++] = vars[i].colno;
                }
            }

            int error = GurobiDLL.GRBaddgenconstrAnd(Cmodel, name, resvar.colno, idx, varinds);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /**
         * <summary>
         * Add a general constraint (resvar = or(vars)) to the model.
         * See <a href="../../refman/cs_model_addgenconstror.html">GRBModel.AddGenConstrOr()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="resvar">Variable into which result is stored.</param>
         * <param name="vars">Array of variables over which to take the or.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>The new general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrOr(GRBVar resvar, GRBVar[] vars, string name) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (resvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (vars == null)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int[] varinds = new int[vars.Length];
            int idx = 0;

            for (int i = 0; i < vars.Length; i++)
            {
                if (!ReferenceEquals(vars[i], null))
                {
                    if (vars[i].colno < 0)
                    {
                        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    varinds[idx++] = vars[i].colno;
                }
            }

            int error = GurobiDLL.GRBaddgenconstrOr(Cmodel, name, resvar.colno, idx, varinds);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /**
         * <summary>
         * Add a general constraint (resvar = norm(vars)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrnorm.html">GRBModel.AddGenConstrNorm()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="resvar">Variable into which result is stored.</param>
         * <param name="vars">Array of variables over which to take the norm.</param>
         * <param name="which">Type of norm.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>The new general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrNorm(GRBVar resvar, GRBVar[] vars, double which, string name) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (resvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (vars == null)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }

            int[] varinds = new int[vars.Length];
            int idx = 0;

            for (int i = 0; i < vars.Length; i++)
            {
                if (!ReferenceEquals(vars[i], null))
                {
                    if (vars[i].colno < 0)
                    {
                        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    varinds[idx++] = vars[i].colno;
                }
            }

            int error = GurobiDLL.GRBaddgenconstrNorm(Cmodel, name, resvar.colno, idx, varinds, which);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /**
         * <summary>
         * Add a general constraint (binvar == binval -> expr sense rhs) to the model.
         * See <a href="../../refman/cs_model_addgenconstrindicator.html">GRBModel.AddGenConstrIndicator()</a>
         * in the Reference Manual for complete information.
         * </summary>
         * <note>Linear indicator constraints cannot use the == comparator, since linear expressions can only be forced
         * to be equal to a constant when they are accompanied by a \<= or a \>= comparator. Therefore, specifying ==
         * is equivalent to specifying two indicator constraints. The first one with a \<=, and the second one with a
         * \>=. If you want a clearer modelling, we recommend adding the two constraints separately.</note>
         * <param name="binvar">Variable on which to predicate.</param>
         * <param name="binval">Value of binary variable for which to enforce constraint.</param>
         * <param name="expr">Left-hand side of linear constraint.</param>
         * <param name="sense">Sense of linear constraint (GRB.LESS_EQUAL, GRB.EQUAL, or GRB.GREATER_EQUAL).</param>
         * <param name="rhs">Right-hand side of linear constraint.</param>
         * <param name="name">Name of constraint</param>
         * <returns> Newly created GRBGenConstr indicator object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrIndicator(GRBVar binvar, int binval,
                                                  GRBLinExpr expr, char sense, double rhs,
                                                  string name)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            if (binvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }
            if (ReferenceEquals(expr, null))
            {
                throw new GRBException("Invalid expression argument", GRB.Error.INVALID_ARGUMENT);
            }

            int[] varinds = new int[expr.Size];
            double[] vals = new double[expr.Size];

            int cnt = 0;
            for (int i = 0; i < expr.Size; i++)
            {
                int varidx = expr.GetVar(i).colno;
                if (varidx < 0)
                {
                    throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                }
                varinds[i] = varidx;
                vals[i] = expr.GetCoeff(i);
                cnt++;
            }

            GurobiDLL.GRBclean2(ref cnt, varinds, vals);

            int error = GurobiDLL.GRBaddgenconstrIndicator(Cmodel, name, binvar.colno, binval,
                                                        cnt, varinds, vals, sense, rhs-expr.Constant);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;
        }

        /**
         * <summary>
         * Add a general constraint (binvar == binval -> expr sense rhs) to the model.
         * See <a href="../../refman/cs_model_addgenconstrindicator.html">GRBModel.AddGenConstrIndicator()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="binvar">Variable on which to predicate.</param>
         * <param name="binval">Value of binary variable for which to enforce constraint.</param>
         * <param name="constr">Temporary constraint on which to predicate.</param>
         * <param name="name">Name of constraint</param>
         *
         * <returns>Newly created GRBGenConstr indicator object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrIndicator(GRBVar binvar, int binval, GRBTempConstr constr, string name) {
            if (constr.expr.Size > 0) {
                throw new GRBException("Unsupported quadratic constraint", GRB.Error.INVALID_ARGUMENT);
            }
            return AddGenConstrIndicator(binvar, binval, constr.expr.LinExpr, constr.sense, 0, name);
        }

        /**
         * <summary>
         * Add a general constraint (yvar = pwl(xvar)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrpwl.html">GRBModel.AddGenConstrPWL()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="xvar">Variable in domain for piecewise linear constraint.</param>
         * <param name="yvar">Variable in range for piecewise linear constraint.</param>
         * <param name="xpts">Array of x values for PWL function.</param>
         * <param name="ypts">Array of y values for PWL function.</param>
         * <param name="name">Name of constraint.</param>
         *
         * <returns>Newly created GRBGenConstr general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        public GRBGenConstr AddGenConstrPWL(GRBVar xvar, GRBVar yvar,
                                            double[] xpts, double[] ypts, string name) {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (xpts == null || ypts == null )
            {
                throw new GRBException("Array xpts or ypts is null", GRB.Error.INVALID_ARGUMENT);
            }

            int npts = xpts.Length;
            if (ypts.Length < npts)
                npts = ypts.Length;
            if (npts < 2)
            {
                throw new GRBException("Not enough points or too short arrays", GRB.Error.INVALID_ARGUMENT);
            }

            int error = GurobiDLL.GRBaddgenconstrPWL(Cmodel, name, xvar.colno,
                                                   yvar.colno, npts, xpts, ypts);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;
        }


        /**
         * <summary>
         * Add a general constraint (yvar = poly(xvar)) to the model.
         * See <a href="../../refman/cs_model_addgenconstrpoly.html">GRBModel.AddGenConstrPoly()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="xvar">Variable in domain for polynomial constraint.</param>
         * <param name="yvar">Variable in range for polynomial constraint.</param>
         * <param name="p">coefficient array of the polynomial.</param>
         * <param name="name">Name of constraint.</param>
         * <param name="options">Options string for constraint.</param>
         *
         * <returns>Newly created GRBGenConstr general constraint object.</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         **/

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrPoly(GRBVar xvar, GRBVar yvar,
                                 double[] p, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (p == null || p.Length <= 0)
            {
                throw new GRBException("Empty polynomial function constraint", GRB.Error.INVALID_ARGUMENT);
            }

            int plen = p.Length;

            int error = GurobiDLL.GRBaddgenconstrPoly(Cmodel, name, xvar.colno, yvar.colno, plen, p, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        /// \if COPYRIGHT Undocumented methods \endif

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrExp(GRBVar xvar, GRBVar yvar, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrExp(Cmodel, name, xvar.colno, yvar.colno, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrExpA(GRBVar xvar, GRBVar yvar, double a, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrExpA(Cmodel, name, xvar.colno, yvar.colno, a, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrLog(GRBVar xvar, GRBVar yvar, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrLog(Cmodel, name, xvar.colno, yvar.colno, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrLogA(GRBVar xvar, GRBVar yvar, double a, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrLogA(Cmodel, name, xvar.colno, yvar.colno, a, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrPow(GRBVar xvar, GRBVar yvar, double a, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrPow(Cmodel, name, xvar.colno, yvar.colno, a, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrSin(GRBVar xvar, GRBVar yvar, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrSin(Cmodel, name, xvar.colno, yvar.colno, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrCos(GRBVar xvar, GRBVar yvar, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrCos(Cmodel, name, xvar.colno, yvar.colno, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrTan(GRBVar xvar, GRBVar yvar, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrTan(Cmodel, name, xvar.colno, yvar.colno, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrLogistic(GRBVar xvar, GRBVar yvar, string name, string options) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (xvar.colno < 0 || yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            int error = GurobiDLL.GRBaddgenconstrLogistic(Cmodel, name, xvar.colno, yvar.colno, options);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }

        [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.", false)]
        public GRBGenConstr AddGenConstrNL(GRBVar yvar, int[] opcode, double[] data, int[] parent, string name) {

            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            if (yvar.colno < 0)
            {
                throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
            }

            if (opcode == null || opcode.Length <= 0)
            {
                throw new GRBException("Empty opcode array in NL function constraint", GRB.Error.INVALID_ARGUMENT);
            }
            int len = opcode.Length;

            if (data == null || data.Length <= 0)
            {
                throw new GRBException("Empty data array in NL function constraint", GRB.Error.INVALID_ARGUMENT);
            }
            len = Math.Min(len, data.Length);

            if (parent == null || parent.Length <= 0)
            {
                throw new GRBException("Empty parent array in NL function constraint", GRB.Error.INVALID_ARGUMENT);
            }
            len = Math.Min(len, parent.Length);

            int error = GurobiDLL.GRBaddgenconstrNL(Cmodel, name, yvar.colno, len, opcode, data, parent);

            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            GRBGenConstr constr = new GRBGenConstr(this, /* index */ -1);
            genconstrs.Add(constr);
            return constr;

        }
        /// \endif COPYRIGHT

        /**
         * <summary>
         * Query a SOS constraint.
         * See <a href="../../refman/cs_model_getsos.html">GRBModel.GetSOS()</a>
         * in the Reference Manual for complete information.
         * </summary>
         *
         * <param name="xsos">SOS constraint object.</param>
         * <param name="xvars">Returned array of variables participating in the SOS constraint.</param>
         * <param name="weight">Returned array of weights for the SOS variables.</param>
         * <param name="type">Returned type for the SOS constraint (SOS_TYPE1 or SOS_TYPE2).</param>
         * <returns>Number of elements in the returned arrays</returns>
         * <exception cref="GRBException">Will be thrown if a parameter is illegal or a Gurobi error occurs.</exception>
         */
        public int GetSOS(GRBSOS xsos, GRBVar[] xvars, double[] weight, int[] type) {
            int index = xsos.index;
            if (index < 0)
                return 0;

            int error = 0;
            int len = 0;

            error = GurobiDLL.GRBgetsos(cmodel, out len, null, null, null, null, index, 1);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            if (xvars == null)
                return len;

            if (xvars.Length < len || weight.Length < len)
                throw new GRBException("Array too short", GRB.Error.INVALID_ARGUMENT);

            int[] beg = new int[2];
            int[] ind = new int[len];

            error = GurobiDLL.GRBgetsos(cmodel, out len, type, beg, ind, weight, index, 1);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }

            for (int i = 0; i < len; i++) {
                GRBVar var = vars[ind[i]];
                xvars[i] = var;
            }

            return len;
        }

        /// <summary>Delete a SOS constraint from the model.</summary>
        public void Remove(GRBSOS xsos) {
            int index = xsos.index;
            if (index >= 0) {
                xsos.index = -3-index;
            } else if (index == -1) {
                throw new GRBException("Not in the model for removing", GRB.Error.NOT_IN_MODEL);
            }
        }

        /// <summary>Delete a quadratic constraint from the model.</summary>
        public void Remove(GRBQConstr xqconstr)
        {
            int index = xqconstr.index;
            if (index >= 0)
            {
                xqconstr.index = -3-index;
            } else if (index == -1)
            {
                throw new GRBException("Not in the model for removing", GRB.Error.NOT_IN_MODEL);
            }
        }

        /// <summary>Delete a nonlinear constraint from the model.</summary>
        public void Remove(GRBNLConstr nlc) {
            int index = nlc.index;
            if (index >= 0) {
                nlc.index = -3-index;
            } else if (index == -1) {
                throw new GRBException("Not in the model for removing", GRB.Error.NOT_IN_MODEL);
            }
        }

        private IntPtr getModelEnvPtr()
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            return GurobiDLL.GRBgetenv(cmodel);
        }

        public GRBEnv GetEnv() {
            IntPtr modelEnvPtr = getModelEnvPtr();

            return new GRBEnv(modelEnvPtr);
        }

        public GRBEnv GetConcurrentEnv(int num)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            IntPtr p = GurobiDLL.GRBgetconcurrentenv(cmodel, num);

            if (p == IntPtr.Zero)
            {
                throw new GRBException("Failed to create concurrent env", GRB.Error.INVALID_ARGUMENT);
            }

            return new GRBEnv(p);
        }

        public void DiscardConcurrentEnvs()
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            GurobiDLL.GRBdiscardconcurrentenvs(cmodel);
        }

        public GRBEnv GetMultiobjEnv(int num)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            IntPtr p = GurobiDLL.GRBgetmultiobjenv(cmodel, num);

            if (p == IntPtr.Zero)
            {
                throw new GRBException("Failed to create multiobj env", GRB.Error.INVALID_ARGUMENT);
            }

            return new GRBEnv(p);
        }

        public void DiscardMultiobjEnvs()
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            GurobiDLL.GRBdiscardmultiobjenvs(cmodel);
        }

        public GRBEnv GetTuneEnv(int num)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            IntPtr modelEnvPtr = getModelEnvPtr();
            IntPtr p = GurobiDLL.GRBgettuneenv(modelEnvPtr, num);

            if (p == IntPtr.Zero)
            {
                throw new GRBException("Failed to create tune env", GRB.Error.INVALID_ARGUMENT);
            }

            return new GRBEnv(p);
        }

        public void DiscardTuneEnvs()
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            IntPtr modelEnvPtr = getModelEnvPtr();
            GurobiDLL.GRBdiscardtuneenvs(modelEnvPtr);
        }

        ///<summary>
        /// Retrieve the value of an integer parameter associated with this model. </summary>
        public int Get(GRB.IntParam param)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            int valP;
            int error = GurobiDLL.GRBgetintparam(getModelEnvPtr(),
                                                  param.ToString(), out valP);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            return valP;
        }

        ///<summary>
        /// Retrieve the value of a double-valued parameter associated with this model. </summary>
        public double Get(GRB.DoubleParam param)
        {
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            double valP;
            int error = GurobiDLL.GRBgetdblparam(getModelEnvPtr(),
                                                  param.ToString(), out valP);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            return valP;
        }
    }
}
