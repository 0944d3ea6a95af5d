/*
 * Sets and prefetches attributes for arrays of model elements and installs a callback, passing
 * managed arrays to the native library through cmodel. Each Set overload here checks its arrays
 * and then calls setattr with three codes: the array rank, the element kind (0 variables, 1 linear
 * constraints, 3 quadratic constraints, 4 general constraints, 5 nonlinear constraints) and the
 * value type (0 int, 1 char, 2 double, 3 string). setattr checks the attribute name for that
 * element kind, turns the elements into native indexes, copies the values into one flat buffer and
 * makes a single native list call. getattr takes the same path in reverse. Nonzero native return
 * codes become GRBException carrying genv.ErrorMsg.
 */
using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
    public partial class GRBModel : IDisposable
    {
        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-var']/CLSType/*" />
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBVar[,,] vars, string[,,] values)
        {
            // samedim3 must accept the two arrays as matching in shape before anything is sent.
            // setattr then pairs elements and values by position.
            if (!samedim3(vars, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // attr.ToString() yields the enum member's name, and that name is what reaches the
            // native library, so renaming an enum member changes the attribute requested. The
            // codes here are rank 3, kind 0 (variables) and type 3 (string).
            setattr(attr.ToString(), vars, values, 3, 0, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr']/CLSType/*" />
        ///
        public void Set(GRB.IntAttr attr, GRBConstr[] constrs, int[] values)
        {
            // One-dimensional overloads throw on a null array or when values is shorter than
            // constrs; a longer values array passes this check. setattr sizes its buffers by the
            // number of constraints.
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 1 routes setattr to the SENSE attribute check and the linear-constraint index
            // helper. Type 0 selects the int buffer and the native int list setter.
            setattr(attr.ToString(), constrs, values, 1, 1, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr']"/>
        ///
        public void Set(GRB.CharAttr attr, GRBConstr[] constrs, char[] values)
        {
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Same path as the int overload, but type 1 sends the values through a char buffer and
            // the native char list setter.
            setattr(attr.ToString(), constrs, values, 1, 1, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr']"/>
        ///
        public void Set(GRB.DoubleAttr attr, GRBConstr[] constrs,
                        double[] values)
        {
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Type 2 sends the values through a double buffer and the native double list setter.
            setattr(attr.ToString(), constrs, values, 1, 1, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr']"/>
        ///
        public void Set(GRB.StringAttr attr, GRBConstr[] constrs,
                        string[] values)
        {
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Type 3 sends the values as a string array to the native string list setter.
            setattr(attr.ToString(), constrs, values, 1, 1, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr-start']/CLSType/*" />
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.", false)]
        public void Set(GRB.IntAttr attr, GRBConstr[] constrs, int[] values,
                        int start, int len)
        {
            // Marked Obsolete. The length check compares the full arrays, not the requested range.
            // Then subArray results for start and len, not the full arrays, are handed to setattr.
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(constrs, start, len),
                    subArray(values, start, len), 1, 1, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.", false)]
        public void Set(GRB.CharAttr attr, GRBConstr[] constrs, char[] values,
                        int start, int len)
        {
            // Same as the int range overload, with type 1 for char values.
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(constrs, start, len),
                    subArray(values, start, len), 1, 1, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.", false)]
        public void Set(GRB.DoubleAttr attr, GRBConstr[] constrs,
                        double[] values, int start, int len)
        {
            // Same as the int range overload, with type 2 for double values.
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(constrs, start, len),
                    subArray(values, start, len), 1, 1, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.", false)]
        public void Set(GRB.StringAttr attr, GRBConstr[] constrs,
                        string[] values, int start, int len)
        {
            // Same as the int range overload, with type 3 for string values.
            if (constrs == null || values == null ||
                constrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(constrs, start, len),
                    subArray(values, start, len), 1, 1, 3);
        }


        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBConstr[,] constrs, int[,] values)
        {
            // Two-dimensional overloads skip the null and length test and depend on samedim2
            // alone. The rank code 2 tells setattr's helpers how to read both arrays, so it must
            // equal the arrays' real rank.
            if (!samedim2(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), constrs, values, 2, 1, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBConstr[,] constrs, char[,] values)
        {
            if (!samedim2(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 2, kind 1, type 1: a 2-D array of linear constraints with char values.
            setattr(attr.ToString(), constrs, values, 2, 1, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBConstr[,] constrs,
                        double[,] values)
        {
            if (!samedim2(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 2, kind 1, type 2: a 2-D array of linear constraints with double values.
            setattr(attr.ToString(), constrs, values, 2, 1, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBConstr[,] constrs,
                        string[,] values)
        {
            if (!samedim2(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 2, kind 1, type 3: a 2-D array of linear constraints with string values.
            setattr(attr.ToString(), constrs, values, 2, 1, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBConstr[,,] constrs, int[,,] values)
        {
            // Three-dimensional overloads check shape with samedim3 and pass rank 3, so the index
            // helper walks three nested loops.
            if (!samedim3(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), constrs, values, 3, 1, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBConstr[,,] constrs,
                        char[,,] values)
        {
            if (!samedim3(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 1, type 1.
            setattr(attr.ToString(), constrs, values, 3, 1, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBConstr[,,] constrs,
                        double[,,] values)
        {
            if (!samedim3(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 1, type 2.
            setattr(attr.ToString(), constrs, values, 3, 1, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-constr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBConstr[,,] constrs,
                        string[,,] values)
        {
            if (!samedim3(constrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 1, type 3.
            setattr(attr.ToString(), constrs, values, 3, 1, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr']/CLSType/*" />
        ///
        public void Set(GRB.IntAttr attr, GRBQConstr[] qconstrs, int[] values)
        {
            // Kind 3 sends quadratic constraints through the QCSENSE attribute check and the
            // quadratic-constraint index helper. The null and length rules match the
            // linear-constraint overloads.
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), qconstrs, values, 1, 3, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr']"/>
        ///
        public void Set(GRB.CharAttr attr, GRBQConstr[] qconstrs, char[] values)
        {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 3 with type 1, char values.
            setattr(attr.ToString(), qconstrs, values, 1, 3, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr']"/>
        ///
        public void Set(GRB.DoubleAttr attr, GRBQConstr[] qconstrs,
                        double[] values)
        {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 3 with type 2, double values.
            setattr(attr.ToString(), qconstrs, values, 1, 3, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr']"/>
        ///
        public void Set(GRB.StringAttr attr, GRBQConstr[] qconstrs,
                        string[] values)
        {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 3 with type 3, string values.
            setattr(attr.ToString(), qconstrs, values, 1, 3, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr-start']/CLSType/*" />
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.", false)]
        public void Set(GRB.IntAttr attr, GRBQConstr[] qconstrs, int[] values,
                        int start, int len)
        {
            // Marked Obsolete. As with the linear-constraint range overloads, the full arrays are
            // checked and the subArray results for start and len are what setattr receives.
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len), 1, 3, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.", false)]
        public void Set(GRB.CharAttr attr, GRBQConstr[] qconstrs, char[] values,
                        int start, int len)
        {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len), 1, 3, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.", false)]
        public void Set(GRB.DoubleAttr attr, GRBQConstr[] qconstrs,
                        double[] values, int start, int len)
        {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len), 1, 3, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.", false)]
        public void Set(GRB.StringAttr attr, GRBQConstr[] qconstrs,
                        string[] values, int start, int len)
        {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len), 1, 3, 3);
        }


        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBQConstr[,] qconstrs, int[,] values)
        {
            if (!samedim2(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 2, kind 3: samedim2 replaces the null and length test.
            setattr(attr.ToString(), qconstrs, values, 2, 3, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBQConstr[,] qconstrs,
                        char[,] values)
        {
            if (!samedim2(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), qconstrs, values, 2, 3, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBQConstr[,] qconstrs,
                        double[,] values)
        {
            if (!samedim2(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), qconstrs, values, 2, 3, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBQConstr[,] qconstrs,
                        string[,] values)
        {
            if (!samedim2(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), qconstrs, values, 2, 3, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBQConstr[,,] qconstrs,
                        int[,,] values)
        {
            if (!samedim3(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 3, int values.
            setattr(attr.ToString(), qconstrs, values, 3, 3, 0);
        }

        ///
        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBQConstr[,,] qconstrs,
                        char[,,] values)
        {
            if (!samedim3(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 3, char values.
            setattr(attr.ToString(), qconstrs, values, 3, 3, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBQConstr[,,] qconstrs,
                        double[,,] values)
        {
            if (!samedim3(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 3, double values.
            setattr(attr.ToString(), qconstrs, values, 3, 3, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-qconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBQConstr[,,] qconstrs,
                        string[,,] values)
        {
            if (!samedim3(qconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 3, string values.
            setattr(attr.ToString(), qconstrs, values, 3, 3, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr']/CLSType/*" />
        ///
        public void Set(GRB.IntAttr attr, GRBGenConstr[] genconstrs,
                        int[] values)
        {
            // No earlier branch in setattr matches kind 4, so general constraints take its last
            // branch: the GENCONSTRTYPE attribute check and the general-constraint index helper.
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), genconstrs, values, 1, 4, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr']"/>
        ///
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs,
                        double[] values)
        {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 4 with type 2, double values.
            setattr(attr.ToString(), genconstrs, values, 1, 4, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr']"/>
        ///
        public void Set(GRB.StringAttr attr, GRBGenConstr[] genconstrs,
                        string[] values)
        {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 4 with type 3, string values.
            setattr(attr.ToString(), genconstrs, values, 1, 4, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr-start']/CLSType/*" />
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, genconstrs, values) function instead.", false)]
        public void Set(GRB.IntAttr attr, GRBGenConstr[] genconstrs,
                        int[] values, int start, int len)
        {
            // Marked Obsolete. The full arrays are checked, then the subArray results for start
            // and len go to setattr with kind 4.
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(genconstrs, start, len),
                    subArray(values, start, len), 1, 4, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, genconstrs, values) function instead.", false)]
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs,
                        double[] values, int start, int len)
        {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(genconstrs, start, len),
                    subArray(values, start, len), 1, 4, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, genconstrs, values) function instead.", false)]
        public void Set(GRB.StringAttr attr, GRBGenConstr[] genconstrs,
                        string[] values, int start, int len)
        {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(genconstrs, start, len),
                    subArray(values, start, len), 1, 4, 3);
        }


        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBGenConstr[,] genconstrs,
                        int[,] values)
        {
            if (!samedim2(genconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 2, kind 4, int values, shape checked by samedim2.
            setattr(attr.ToString(), genconstrs, values, 2, 4, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[,] genconstrs,
                        double[,] values)
        {
            if (!samedim2(genconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), genconstrs, values, 2, 4, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBGenConstr[,] genconstrs,
                        string[,] values)
        {
            if (!samedim2(genconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), genconstrs, values, 2, 4, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBGenConstr[,,] genconstrs,
                        int[,,] values)
        {
            if (!samedim3(genconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 4, int values, shape checked by samedim3.
            setattr(attr.ToString(), genconstrs, values, 3, 4, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[,,] genconstrs,
                        double[,,] values)
        {
            if (!samedim3(genconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), genconstrs, values, 3, 4, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-genconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBGenConstr[,,] genconstrs,
                        string[,,] values)
        {
            if (!samedim3(genconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), genconstrs, values, 3, 4, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr']/CLSType/*" />
        ///
        public void Set(GRB.IntAttr attr, GRBNLConstr[] nlconstrs, int[] values)
        {
            // Kind 5 sends nonlinear constraints through the NLCONSTR attribute check and the
            // nonlinear-constraint index helper.
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 1, 5, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr']"/>
        ///
        public void Set(GRB.CharAttr attr, GRBNLConstr[] nlconstrs,
                        char[] values)
        {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 5 with type 1, char values.
            setattr(attr.ToString(), nlconstrs, values, 1, 5, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr']"/>
        ///
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs,
                        double[] values)
        {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 5 with type 2, double values.
            setattr(attr.ToString(), nlconstrs, values, 1, 5, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr']"/>
        ///
        public void Set(GRB.StringAttr attr, GRBNLConstr[] nlconstrs,
                        string[] values)
        {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Kind 5 with type 3, string values.
            setattr(attr.ToString(), nlconstrs, values, 1, 5, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr-start']/CLSType/*" />
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.", false)]
        public void Set(GRB.IntAttr attr, GRBNLConstr[] nlconstrs,
                        int[] values, int start, int len)
        {
            // Marked Obsolete. The full arrays are checked, then the subArray results for start
            // and len go to setattr with kind 5.
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len), 1, 5, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.", false)]
        public void Set(GRB.CharAttr attr, GRBNLConstr[] nlconstrs,
                        char[] values, int start, int len)
        {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len), 1, 5, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.", false)]
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs,
                        double[] values, int start, int len)
        {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len), 1, 5, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr-start']"/>
        ///
        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.", false)]
        public void Set(GRB.StringAttr attr, GRBNLConstr[] nlconstrs,
                        string[] values, int start, int len)
        {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length)
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len), 1, 5, 3);
        }


        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBNLConstr[,] nlconstrs,
                        int[,] values)
        {
            if (!samedim2(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 2, kind 5, int values, shape checked by samedim2.
            setattr(attr.ToString(), nlconstrs, values, 2, 5, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBNLConstr[,] nlconstrs,
                        char[,] values)
        {
            if (!samedim2(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 2, 5, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[,] nlconstrs,
                        double[,] values)
        {
            if (!samedim2(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 2, 5, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr2']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBNLConstr[,] nlconstrs,
                        string[,] values)
        {
            if (!samedim2(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 2, 5, 3);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBNLConstr[,,] nlconstrs,
                        int[,,] values)
        {
            if (!samedim3(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            // Rank 3, kind 5, int values, shape checked by samedim3.
            setattr(attr.ToString(), nlconstrs, values, 3, 5, 0);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBNLConstr[,,] nlconstrs,
                        char[,,] values)
        {
            if (!samedim3(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 3, 5, 1);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[,,] nlconstrs,
                        double[,,] values)
        {
            if (!samedim3(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 3, 5, 2);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.Set.cs.include" path="GRBModel.Set[@name='multi-nlconstr3']"/>
        ///
        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBNLConstr[,,] nlconstrs,
                        string[,,] values)
        {
            if (!samedim3(nlconstrs, values))
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);

            setattr(attr.ToString(), nlconstrs, values, 3, 5, 3);
        }


        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.PrefetchAttr.cs.include" path="GRBModel.PrefetchAttr[@name='multi-var']/CLSType/*" />
        ///
        public void PrefetchAttr(GRB.IntAttr attr)
        {
            // Each PrefetchAttr overload only forwards the enum member's name to prefetchattr.
            // None checks which element kind the attribute belongs to.
            prefetchattr(attr.ToString());
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.PrefetchAttr.cs.include" path="GRBModel.PrefetchAttr[@name='multi-var']"/>
        ///
        public void PrefetchAttr(GRB.CharAttr attr)
        {
            prefetchattr(attr.ToString());
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.PrefetchAttr.cs.include" path="GRBModel.PrefetchAttr[@name='multi-var']"/>
        ///
        public void PrefetchAttr(GRB.DoubleAttr attr)
        {
            prefetchattr(attr.ToString());
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.PrefetchAttr.cs.include" path="GRBModel.PrefetchAttr[@name='multi-var']"/>
        ///
        public void PrefetchAttr(GRB.StringAttr attr)
        {
            prefetchattr(attr.ToString());
        }

        /// <summary>
        /// Throws INTERNAL when no native model is attached. Otherwise it makes one native call,
        /// and a nonzero return becomes a GRBException with genv.ErrorMsg.
        /// </summary>
        private void prefetchattr(string attrname)
        {
            // Make sure model is loaded
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

            int error = GurobiDLL.GRBprefetchattr(cmodel, attrname);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.SetCallback.cs.include" path="GRBModel.SetCallback/CLSType/*" />
        ///
        public void SetCallback(GRBCallback xcb)
        {
            // The default wheres of Int32.MaxValue has every bit set except the sign bit.
            SetCallback(xcb, Int32.MaxValue);
        }

        ///
        ///
        /// <include file="Com.Gurobi.GRBModel.SetCallback.cs.include" path="GRBModel.SetCallback[@name='multi-w']/CLSType/*" />
        ///
        public void SetCallback(GRBCallback xcb, int wheres)
        {
            // When a callback is already stored, the native registration is first cleared by
            // passing a null function. If that fails, the method throws before cb or wheres
            // change.
            if (cb != null) {
                int retval = GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, (uint)Int32.MaxValue);
                if (retval != 0) {
                    throw new GRBException(genv.ErrorMsg, retval);
                }
            }

            cb = xcb;
            // The int mask is reinterpreted as uint: Int32.MaxValue stays 2147483647, while -1
            // would become 4294967295.
            this.wheres = (uint)wheres;

            // callback follows cb: null when cb is null, otherwise bound to CallbackWrapper. This
            // method stores the delegate but makes no native call to register it.
            if (cb == null) {
                callback = null;
            }
            else {
                callback = this.CallbackWrapper;
            }
        }

        /// <summary>
        /// Reverse of setattr. It resolves indexes the same way, fetches num values in one native
        /// list call, and writes them back into o2 through the set* helpers in index order.
        /// </summary>
        private void getattr(string attrname, object o1, object o2, int dim,
                             int vorc, int type)
        {
            int[] ind;
            // Each kind calls GRB.checkattrsize with a char attribute tied to that kind (VTYPE for
            // variables) and throws 'Not right attribute' on a nonzero status before any index is
            // built.
            if (vorc == 0)
            {
                int status = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.VTYPE);
                if (status != 0)
                {
                    throw new GRBException("Not right attribute", status);
                }
                ind = setvarsind(o1, dim);
            }
            else if (vorc == 1)
            {
                int status = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.SENSE);
                if (status != 0)
                {
                    throw new GRBException("Not right attribute", status);
                }
                ind = setconstrsind(o1, dim);
            }
            else if (vorc == 3)
            {
                int status = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.QCSENSE);
                if (status != 0)
                {
                    throw new GRBException("Not right attribute", status);
                }
                ind = setqconstrsind(o1, dim);
            }
            else if (vorc == 5)
            {
                int status = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.NLCONSTR);
                if (status != 0)
                {
                    throw new GRBException("Not right attribute", status);
                }
                ind = setnlconstrsind(o1, dim);
            }
            else
            {
                // Any kind other than 0, 1, 3 or 5 lands here, which is where the callers' code 4
                // for general constraints goes.
                int status = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.GENCONSTRTYPE);
                if (status != 0)
                {
                    throw new GRBException("Not right attribute", status);
                }
                ind = setgenconstrsind(o1, dim);
            }

            int num = ind.Length;
            // An empty index list returns before the loaded-model check, so empty arrays are a
            // no-op even when cmodel is zero.
            if (ind.Length == 0)
            {
                return;
            }

            // Make sure model is loaded
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

            int error;
            // type picks both the buffer and the native getter; any value other than 0, 1 or 2 is
            // treated as string.
            if (type == 0)
            {
                int[] ivals = new int[num];
                error = GurobiDLL.getintattrlist(cmodel, attrname, -1, num,
                                                 ind, ivals);
                if (error != 0)
                {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                // setints spreads the flat buffer back over o2 using dim, in the same order the
                // indexes were built.
                setints(o2, dim, ivals);
            }
            else if (type == 1)
            {
                char[] cvals = new char[num];
                error = GurobiDLL.getcharattrlist(cmodel, attrname, -1, num,
                                                  ind, cvals);
                if (error != 0)
                {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                setchars(o2, dim, cvals);
            }
            else if (type == 2)
            {
                double[] dvals = new double[num];
                error = GurobiDLL.getdblattrlist(cmodel, attrname, -1, num,
                                                 ind, dvals);
                if (error != 0)
                {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                setdbls(o2, dim, dvals);
            }
            else
            {
                // Strings come back as native pointers. Each non-null pointer is read as an ANSI
                // string and a null pointer becomes an empty string, so res never holds null.
                IntPtr[] svals = new IntPtr[num];
                error = GurobiDLL.getstrattrlist(cmodel, attrname, -1, num,
                                                 ind, svals);
                if (error != 0)
                {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                string[] res = new string[num];
                for (int i = 0; i < num; i++)
                    if (svals[i] != IntPtr.Zero)
                        res[i] = Marshal.PtrToStringAnsi(svals[i]);
                    else
                        res[i] = "";
                setstrs(o2, dim, res);
            }
        }

        /// <summary>
        /// Checks the kind and builds the indexes, then copies o2 into a flat buffer of num entries
        /// in index order and makes one native list call. A single return-code check after the
        /// branches covers all four value types.
        /// </summary>
        private void setattr(string attrname, object o1, object o2, int dim,
                             int vorc, int type)
        {
            int retval = 0;
            int[] ind;

            // vorc picks both the reference attribute given to checkattrsize and the index helper.
            // setvarsind throws for a variable not in the model before anything is written.
            if (vorc == 0)
            {
                retval = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.VTYPE);
                if (retval != 0)
                {
                    throw new GRBException("Not right attribute", retval);
                }
                ind = setvarsind(o1, dim);
            }
            else if (vorc == 1)
            {
                retval = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.SENSE);
                if (retval != 0)
                {
                    throw new GRBException("Not right attribute", retval);
                }
                ind = setconstrsind(o1, dim);
            }
            else if (vorc == 3)
            {
                retval = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.QCSENSE);
                if (retval != 0)
                {
                    throw new GRBException("Not right attribute", retval);
                }
                ind = setqconstrsind(o1, dim);
            }
            else if (vorc == 5)
            {
                retval = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.NLCONSTR);
                if (retval != 0)
                {
                    throw new GRBException("Not right attribute", retval);
                }
                ind = setnlconstrsind(o1, dim);
            }
            else
            {
                retval = GRB.checkattrsize(this, attrname, (int)GRB.Char_Attr.GENCONSTRTYPE);
                if (retval != 0)
                {
                    throw new GRBException("Not right attribute", retval);
                }
                ind = setgenconstrsind(o1, dim);
            }

            int num = ind.Length;
            // An empty index list is a no-op and skips the loaded-model check, just as in getattr.
            if (ind.Length == 0)
            {
                return;
            }

            // Make sure model is loaded
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

            // Values are copied out of o2 into plain arrays of num items before the call, so
            // position k of the buffer pairs with ind[k].
            if (type == 0)
            {
                int[] ivals = new int[num];
                getints(o2, dim, ivals);
                retval = GurobiDLL.setintattrlist(cmodel, attrname, -1, num,
                                                  ind, ivals);
            }
            else if (type == 1)
            {
                char[] cvals = new char[num];
                getchars(o2, dim, cvals);
                retval = GurobiDLL.setcharattrlist(cmodel, attrname, -1, num,
                                                   ind, cvals);
            }
            else if (type == 2)
            {
                double[] dvals = new double[num];
                getdbls(o2, dim, dvals);
                retval = GurobiDLL.setdblattrlist(cmodel, attrname, -1, num,
                                                  ind, dvals);
            }
            else
            {
                string[] svals = new string[num];
                getstrs(o2, dim, svals);
                retval = GurobiDLL.setstrattrlist(cmodel, attrname, -1, num,
                                                  ind, svals);
            }
            // One check covers every branch; a nonzero code becomes a GRBException with
            // genv.ErrorMsg.
            if (retval != 0)
            {
                throw new GRBException(genv.ErrorMsg, retval);
            }
        }

        /// <summary>
        /// Turns a one-, two- or three-dimensional GRBVar array into the variables' column numbers
        /// in row-major order. A negative colno marks a variable not in the model and throws
        /// NOT_IN_MODEL.
        /// </summary>
        static private int[] setvarsind(object o, int dim)
        {
            // A rank outside 1..3 throws before o is cast. A rank that does not match o's real
            // type fails in the cast instead.
            if (dim < 1 || dim > 3)
            {
                throw new GRBException("Incorrect dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }

            int[] ind = null;
            int size = 0;
            // i is one write position shared by all loops, so it keeps counting across rows and
            // ends at size.
            int i = 0;
            switch (dim)
            {
                case 1:
                    {
                        GRBVar[] arr = (GRBVar[])o;
                        size = arr.Length;
                        ind = new int[size];
                        for (int j = 0; j < arr.Length; j++)
                        {
                            // colno is read straight from the variable. Any value of 0 or more is
                            // passed on as the native index without further checks.
                            int iind = arr[j].colno;
                            if (iind < 0)
                            {
                                throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
                            }
                            ind[i++] = iind;
                        }
                        break;
                    }
                case 2:
                    {
                        GRBVar[,] arr = (GRBVar[,])o;
                        // Example: a 2x3 array fills ind[0..2] from row 0 and ind[3..5] from row
                        // 1. Any values array paired with these indexes must be read in the same
                        // order for the positions to line up.
                        size = arr.GetLength(0) * arr.GetLength(1);
                        ind = new int[size];
                        for (int j1 = 0; j1 < arr.GetLength(0); j1++)
                        {
                            for (int j2 = 0; j2 < arr.GetLength(1); j2++)
                            {
                                int iind = arr[j1, j2].colno;
                                if (iind < 0)
                                {
                                    throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
                                }
                                ind[i++] = iind;
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        GRBVar[,,] arr = (GRBVar[,,])o;
                        // Example: in a 2x2x2 array, element [1,0,1] is written at position 1*4 +
                        // 0*2 + 1 = 5.
                        size = arr.GetLength(0) * arr.GetLength(1) * arr.GetLength(2);
                        ind = new int[size];
                        for (int j1 = 0; j1 < arr.GetLength(0); j1++)
                        {
                            for (int j2 = 0; j2 < arr.GetLength(1); j2++)
                            {
                                for (int j3 = 0; j3 < arr.GetLength(2); j3++)
                                {
                                    int iind = arr[j1, j2, j3].colno;
                                    if (iind < 0)
                                    {
                                        throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
                                    }
                                    ind[i++] = iind;
                                }
                            }
                        }
                        break;
                    }
            }

            // The result holds one entry per element. An array with a zero-length dimension gives
            // an empty list, which setattr and getattr treat as a no-op.
            return ind;
        }
    }
}
