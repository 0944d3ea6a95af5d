using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
    /// <summary>
    /// Gurobi model object class.
    /// </summary>
    public partial class GRBModel : IDisposable {

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Array of constraint objects that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.")]
        public void Set(GRB.CharAttr attr, GRBConstr[] constrs, char[] values, int start, int len) {
            // This only rejects a values array shorter than constrs. start and len are not checked
            // here, so out-of-range bounds are left to subArray.
            if (constrs == null || values == null || constrs.Length > values.Length) {
                throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);
            }
            // Only the start..start+len slice of both arrays is sent. The 1, 1, 1 arguments mean
            // one dimension, linear constraints and char values.
            setattr(attr.ToString(), subArray(constrs, start, len), subArray(values, start, len),
                    1, 1, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Array of constraint objects that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.")]
        public void Set(GRB.DoubleAttr attr, GRBConstr[] constrs, double[] values, int start, int len) {
            // The guard compares the full lengths, not the slice, so a longer values array is
            // accepted.
            if (constrs == null || values == null || constrs.Length > values.Length) {
                throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);
            }
            // The trailing 2 selects the double path in setattr.
            setattr(attr.ToString(), subArray(constrs, start, len), subArray(values, start, len),
                    1, 1, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Array of constraint objects that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.")]
        public void Set(GRB.StringAttr attr, GRBConstr[] constrs, String[] values, int start, int len) {
            if (constrs == null || values == null || constrs.Length > values.Length) {
                throw new GRBException("Invalid arguments", GRB.ERROR_INVALID_ARGUMENT);
            }
            // The trailing 3 selects the string path, where setattr copies the values into a fresh
            // string buffer.
            setattr(attr.ToString(), subArray(constrs, start, len), subArray(values, start, len),
                    1, 1, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Multi-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBConstr[,] constrs,
                        int[,] values) {
            // Both arrays must have the same shape, so every constraint pairs with exactly one
            // value at the same [i,j].
            if (!samedim2(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The arguments 2, 1, 0 mean a two-dimensional array, linear constraints and int
            // values.
            setattr(attr.ToString(), constrs, values,
                    2, 1, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Multi-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBConstr[,] constrs,
                        char[,] values) {
            if (!samedim2(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), constrs, values,
                    2, 1, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Multi-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBConstr[,] constrs,
                        double[,] values) {
            if (!samedim2(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), constrs, values,
                    2, 1, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Multi-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBConstr[,] constrs,
                        string[,] values) {
            if (!samedim2(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), constrs, values,
                    2, 1, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Three-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBConstr[,,] constrs,
                        int[,,] values) {
            // The three-dimensional overloads require all three lengths to match, checked by
            // samedim3.
            if (!samedim3(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The arguments 3, 1, 0 mean a three-dimensional array, linear constraints and int
            // values.
            setattr(attr.ToString(), constrs, values,
                    3, 1, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Three-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBConstr[,,] constrs,
                        char[,,] values) {
            if (!samedim3(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), constrs, values,
                    3, 1, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Three-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBConstr[,,] constrs,
                        double[,,] values) {
            if (!samedim3(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), constrs, values,
                    3, 1, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="constrs">Three-dimensional array of constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBConstr[,,] constrs,
                        string[,,] values) {
            if (!samedim3(constrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), constrs, values,
                    3, 1, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.IntAttr attr, GRBQConstr[] qconstrs,
                        int[] values) {
            // For the one-dimensional overloads extra values are allowed; only a values array
            // shorter than the object array is rejected.
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // vorc 3 selects quadratic constraint indices and the matching attribute-kind check in
            // setattr.
            setattr(attr.ToString(), qconstrs, values,
                    1, 3, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.CharAttr attr, GRBQConstr[] qconstrs,
                        char[] values) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    1, 3, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.DoubleAttr attr, GRBQConstr[] qconstrs,
                        double[] values) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    1, 3, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.StringAttr attr, GRBQConstr[] qconstrs,
                        string[] values) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    1, 3, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.")]
        public void Set(GRB.IntAttr attr, GRBQConstr[] qconstrs,
                        int[] values, int start, int len) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The slice is taken from both arrays at the same offset, so objects and values stay
            // paired by position.
            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len),
                    1, 3, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.")]
        public void Set(GRB.CharAttr attr, GRBQConstr[] qconstrs,
                        char[] values, int start, int len) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len),
                    1, 3, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.")]
        public void Set(GRB.DoubleAttr attr, GRBQConstr[] qconstrs,
                        double[] values, int start, int len) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len),
                    1, 3, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Array of quadratic constraint objects 
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, qconstrs, values) function instead.")]
        public void Set(GRB.StringAttr attr, GRBQConstr[] qconstrs,
                        string[] values, int start, int len) {
            if (qconstrs == null || values == null ||
                qconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(qconstrs, start, len),
                    subArray(values, start, len),
                    1, 3, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Multi-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBQConstr[,] qconstrs,
                        int[,] values) {
            if (!samedim2(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The arguments 2, 3, 0 mean a two-dimensional array, quadratic constraints and int
            // values.
            setattr(attr.ToString(), qconstrs, values,
                    2, 3, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Multi-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBQConstr[,] qconstrs,
                        char[,] values) {
            if (!samedim2(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    2, 3, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Multi-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBQConstr[,] qconstrs,
                        double[,] values) {

            if (!samedim2(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    2, 3, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Multi-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBQConstr[,] qconstrs,
                        string[,] values) {
            if (!samedim2(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    2, 3, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Three-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBQConstr[,,] qconstrs,
                        int[,,] values) {
            if (!samedim3(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    3, 3, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Three-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBQConstr[,,] qconstrs,
                        char[,,] values) {
            if (!samedim3(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    3, 3, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Three-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBQConstr[,,] qconstrs,
                        double[,,] values) {
            if (!samedim3(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    3, 3, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="qconstrs">Three-dimensional array of quadratic constraint objects that
        /// identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBQConstr[,,] qconstrs,
                        string[,,] values) {
            if (!samedim3(qconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), qconstrs, values,
                    3, 3, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Array of general constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.IntAttr attr, GRBGenConstr[] genconstrs,
                        int[] values) {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // vorc 4 is not tested by name in setattr; it reaches the general constraint branch
            // through the final else.
            setattr(attr.ToString(), genconstrs, values,
                    1, 4, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Array of general constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs,
                        double[] values) {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // General constraints have no char overload in this set, so only types 0, 2 and 3 are
            // used with vorc 4.
            setattr(attr.ToString(), genconstrs, values,
                    1, 4, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Array of general constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.StringAttr attr, GRBGenConstr[] genconstrs,
                        string[] values) {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    1, 4, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Array of general constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, genconstrs, values) function instead.")]
        public void Set(GRB.IntAttr attr, GRBGenConstr[] genconstrs,
                        int[] values, int start, int len) {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(genconstrs, start, len),
                    subArray(values, start, len),
                    1, 4, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Array of general constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, genconstrs, values) function instead.")]
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs,
                        double[] values, int start, int len) {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(genconstrs, start, len),
                    subArray(values, start, len),
                    1, 4, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Array of general constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, genconstrs, values) function instead.")]
        public void Set(GRB.StringAttr attr, GRBGenConstr[] genconstrs,
                        String[] values, int start, int len) {
            if (genconstrs == null || values == null ||
                genconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(genconstrs, start, len),
                    subArray(values, start, len),
                    1, 4, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Multi-dimensional array of general constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBGenConstr[,] genconstrs,
                        int[,] values) {
            if (!samedim2(genconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    2, 4, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Multi-dimensional array of general constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[,] genconstrs,
                        double[,] values) {
            if (!samedim2(genconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    2, 4, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Multi-dimensional array of general constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBGenConstr[,] genconstrs,
                        string[,] values) {
            if (!samedim2(genconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    2, 4, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Three-dimensional array of general constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBGenConstr[,,] genconstrs,
                        int[,,] values) {
            if (!samedim3(genconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    3, 4, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Three-dimensional array of general constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBGenConstr[,,] genconstrs,
                        double[,,] values) {
            if (!samedim3(genconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    3, 4, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="genconstrs">Three-dimensional array of general constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBGenConstr[,,] genconstrs,
                        string[,,] values) {
            if (!samedim3(genconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), genconstrs, values,
                    3, 4, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.IntAttr attr, GRBNLConstr[] nlconstrs,
                        int[] values) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // vorc 5 selects nonlinear constraint indices and the kind code 6 check in setattr.
            setattr(attr.ToString(), nlconstrs, values,
                    1, 5, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.CharAttr attr, GRBNLConstr[] nlconstrs,
                        char[] values) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    1, 5, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs,
                        double[] values) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    1, 5, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 

        public void Set(GRB.StringAttr attr, GRBNLConstr[] nlconstrs,
                        string[] values) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    1, 5, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.")]
        public void Set(GRB.IntAttr attr, GRBNLConstr[] nlconstrs,
                        int[] values, int start, int len) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The arguments 1, 5, 0 mean a one-dimensional slice, nonlinear constraints and int
            // values.
            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len),
                    1, 5, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.")]
        public void Set(GRB.CharAttr attr, GRBNLConstr[] nlconstrs,
                        char[] values, int start, int len) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len),
                    1, 5, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.")]
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs,
                        double[] values, int start, int len) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len),
                    1, 5, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Array of nonlinear constraint objects
        /// that identify the attribute location</param> 
        /// <param name="values">Array of new attribute values</param> 
        /// <param name="start">Starting point in arrays</param> 
        /// <param name="len">Number of elements to use</param> 

        [Obsolete("This method is deprecated, please use the Set(attr, nlconstrs, values) function instead.")]
        public void Set(GRB.StringAttr attr, GRBNLConstr[] nlconstrs,
                        String[] values, int start, int len) {
            if (nlconstrs == null || values == null ||
                nlconstrs.Length > values.Length) {
                throw new GRBException("Invalid arguments",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), subArray(nlconstrs, start, len),
                    subArray(values, start, len),
                    1, 5, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Multi-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBNLConstr[,] nlconstrs,
                        int[,] values) {
            if (!samedim2(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    2, 5, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Multi-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBNLConstr[,] nlconstrs,
                        char[,] values) {
            if (!samedim2(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    2, 5, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Multi-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[,] nlconstrs,
                        double[,] values) {
            if (!samedim2(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    2, 5, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Multi-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Multi-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBNLConstr[,] nlconstrs,
                        string[,] values) {
            if (!samedim2(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    2, 5, 3);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Three-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.IntAttr attr, GRBNLConstr[,,] nlconstrs,
                        int[,,] values) {
            if (!samedim3(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            // The arguments 3, 5, 0 mean a three-dimensional array, nonlinear constraints and int
            // values.
            setattr(attr.ToString(), nlconstrs, values,
                    3, 5, 0);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Three-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.CharAttr attr, GRBNLConstr[,,] nlconstrs,
                        char[,,] values) {
            if (!samedim3(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    3, 5, 1);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Three-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.DoubleAttr attr, GRBNLConstr[,,] nlconstrs,
                        double[,,] values) {
            if (!samedim3(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    3, 5, 2);
        }

        /// <summary>
        /// Set array attribute values
        /// </summary>
        /// <param name="attr">The attribute to set</param> 
        /// <param name="nlconstrs">Three-dimensional array of nonlinear constraint objects
        /// that identify attribute locations</param> 
        /// <param name="values">Three-dimensional array of new attribute values</param> 

        [CLSCompliant(false)]
        public void Set(GRB.StringAttr attr, GRBNLConstr[,,] nlconstrs,
                        string[,,] values) {
            if (!samedim3(nlconstrs, values)) {
                throw new GRBException("Wrong array dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }
            setattr(attr.ToString(), nlconstrs, values,
                    3, 5, 3);
        }

        /// <summary>
        /// Prefetch the values of an attribute
        /// </summary>
        /// <param name="attr">The attribute to prefetch</param>

        public void PrefetchAttr(GRB.IntAttr attr) {
            // Prefetching is keyed by the enum's name string, so the enum member name must match
            // the native attribute name exactly.
            prefetchattr(attr.ToString());
        }

        /// <summary>
        /// Prefetch the values of an attribute
        /// </summary>
        /// <param name="attr">The attribute to prefetch</param>

        public void PrefetchAttr(GRB.CharAttr attr) {
            prefetchattr(attr.ToString());
        }

        /// <summary>
        /// Prefetch the values of an attribute
        /// </summary>
        /// <param name="attr">The attribute to prefetch</param>

        public void PrefetchAttr(GRB.DoubleAttr attr) {
            prefetchattr(attr.ToString());
        }

        /// <summary>
        /// Prefetch the values of an attribute
        /// </summary>
        /// <param name="attr">The attribute to prefetch</param>

        public void PrefetchAttr(GRB.StringAttr attr) {
            prefetchattr(attr.ToString());
        }

        /// <summary>
        /// Shared by every PrefetchAttr overload; only the attribute's enum name goes to the native
        /// library.
        /// </summary>
        private void prefetchattr(string attrname)
        {
            // 20003 is the same "Model not loaded" code that setattr and getattr throw when the
            // native handle is zero.
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

            int error = GurobiDLL.GRBprefetchattr(cmodel, attrname);
            // A nonzero status becomes a GRBException carrying the environment's latest error
            // message and the native code.
            if (error != 0) {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        /// <summary>
        /// Set callback function for the model.
        /// </summary>
        /// <param name="xcb">Callback function to use</param>

        public void SetCallback(GRBCallback xcb) {
            // int.MaxValue as the mask sets every bit that a non-negative int can hold, so the
            // callback fires at every where code under 31.
            SetCallback(xcb, int.MaxValue);
        }

        /// <summary>
        /// Set callback function for the model.
        /// </summary>
        /// <param name="xcb">Callback function to use</param>
        /// <param name="wheres">Bitmask indicating where callback function should be called</param>

        public void SetCallback(GRBCallback xcb, int wheres) {
            // The native registration is cleared only when a managed callback was set before,
            // which keeps the first call from making a native request.
            if (cb != null) {
                // Passing a null function with a zero user pointer clears the native registration.
                // The mask int.MaxValue, cast to uint, is 0x7FFFFFFF, which has every bit set
                // except the top one.
                int error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, null,
                                                            IntPtr.Zero,
                                                            (uint) int.MaxValue);
                if (error != 0) {
                    throw new GRBException(genv.ErrorMsg, error);
                }
            }

            cb = xcb;
            // A negative mask becomes a large unsigned value through this cast; for example -1
            // becomes 0xFFFFFFFF.
            this.wheres = (uint)wheres;

            // Passing null only clears the callback. The delegate field is dropped so nothing is
            // left to re-register.
            if (cb == null) {
                callback = null;
            } else {
                // The delegate is kept in a field so the garbage collector cannot reclaim it while
                // native code may still hold a pointer to it. This method only builds the
                // delegate; it does not register it with the native library.
                callback = new GurobiDLL.cbfunc(CallbackWrapper);
            }
        }

        /// <summary>
        /// Reader that mirrors setattr with the same meaning for vorc, dim and type. Indices are
        /// gathered first, then one native list call fills a flat buffer, and the results are
        /// scattered back into o2 in the same row-major order.
        /// </summary>
        private void getattr(string attrname, object o1, object o2,
                             int dim, int vorc, int type) {
            int[] ind;
            int error;

            // The kind codes passed to checkattrsize follow the same mapping as in setattr, 0 to
            // 1, 1 to 2, 3 to 4, 5 to 6 and the rest to 5, and both methods must stay in step.
            if (vorc == 0) {
                error = GRB.checkattrsize(this, attrname, 1);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setvarsind(o1, dim);
            } else if (vorc == 1) {
                error = GRB.checkattrsize(this, attrname, 2);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setconstrsind(o1, dim);
            } else if (vorc == 3) {
                error = GRB.checkattrsize(this, attrname, 4);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setqconstrsind(o1, dim);
            } else if (vorc == 5) {
                error = GRB.checkattrsize(this, attrname, 6);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setnlconstrsind(o1, dim);
            } else {
                error = GRB.checkattrsize(this, attrname, 5);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setgenconstrsind(o1, dim);
            }

            int count = ind.Length;
            // Nothing is read or written to o2 when there are no objects, and the handle check is
            // skipped as well.
            if (count == 0)
                return;

            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

            // For ints, chars and doubles the native call fills a managed buffer of count
            // elements, which is then copied into the caller's array of matching rank.
            if (type == 0) {
                int[] values = new int[count];
                error = GurobiDLL.getintattrlist(cmodel, attrname, -1, count,
                                                 ind, values);
                if (error != 0) {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                setints(o2, dim, values);
            } else if (type == 1) {
                char[] values = new char[count];
                error = GurobiDLL.getcharattrlist(cmodel, attrname, -1, count,
                                                  ind, values);
                if (error != 0) {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                setchars(o2, dim, values);
            } else if (type == 2) {
                double[] values = new double[count];
                error = GurobiDLL.getdblattrlist(cmodel, attrname, -1, count,
                                                 ind, values);
                if (error != 0) {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                setdbls(o2, dim, values);
            } else {
                // String attributes come back as native pointers, not managed strings, so each one
                // is converted here with the ANSI decoder.
                IntPtr[] ptrs = new IntPtr[count];
                error = GurobiDLL.getstrattrlist(cmodel, attrname, -1, count,
                                                 ind, ptrs);
                if (error != 0) {
                    throw new GRBException(genv.ErrorMsg, error);
                }
                string[] values = new string[count];
                for (int k = 0; k < count; k++) {
                    // A null native pointer becomes an empty string, so callers always get a
                    // non-null string for every slot.
                    if (ptrs[k] != IntPtr.Zero) {
                        values[k] = Marshal.PtrToStringAnsi(ptrs[k]);
                    } else {
                        values[k] = "";
                    }
                }
                setstrs(o2, dim, values);
            }
        }

        /// <summary>
        /// Shared writer for every array Set overload: vorc picks the object kind (0 variables, 1
        /// linear, 3 quadratic, 5 nonlinear, anything else general constraints), dim is the rank 1
        /// to 3, and type picks the value kind (0 int, 1 char, 2 double, otherwise string). Each
        /// public overload hard-codes these three numbers, so a wrong literal there silently routes
        /// values to the wrong attribute family or the wrong marshalling path.
        /// </summary>
        private void setattr(string attrname, object o1, object o2,
                             int dim, int vorc, int type) {
            int error = 0;
            int[] ind;

            // The attribute is checked against the object kind before any index is built, so a
            // mismatch fails with "Not right attribute" and nothing reaches the solver. The kind
            // code passed to checkattrsize is not vorc itself: 0 maps to 1, 1 to 2, 3 to 4, 5 to 6
            // and the fallback to 5, and reordering these branches would pair the wrong codes.
            if (vorc == 0) {
                error = GRB.checkattrsize(this, attrname, 1);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setvarsind(o1, dim);
            } else if (vorc == 1) {
                error = GRB.checkattrsize(this, attrname, 2);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setconstrsind(o1, dim);
            } else if (vorc == 3) {
                error = GRB.checkattrsize(this, attrname, 4);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setqconstrsind(o1, dim);
            } else if (vorc == 5) {
                error = GRB.checkattrsize(this, attrname, 6);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setnlconstrsind(o1, dim);
            } else {
                error = GRB.checkattrsize(this, attrname, 5);
                if (error != 0) {
                    throw new GRBException("Not right attribute", error);
                }
                ind = setgenconstrsind(o1, dim);
            }

            // The index list is the flattened object array. Its length drives the size of the
            // value buffer, so values beyond that count are ignored; for example 3 constraints
            // with 5 values send only the first 3.
            int count = ind.Length;
            // An empty object array returns before the loaded-model check, so a call with nothing
            // to set succeeds even on a model whose native handle is gone.
            if (count == 0)
                return;

            // The native handle is checked only after the index arrays are built, so an object not
            // in the model reports 20001 before a missing model reports 20003.
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

            // Values are copied into a fresh flat buffer of exactly count elements in the same
            // row-major order that setvarsind and setconstrsind use, which keeps each value paired
            // with its object. The -1 passed to the native list setters goes with the explicit
            // index array ind.
            if (type == 0) {
                int[] values = new int[count];
                getints(o2, dim, values);
                error = GurobiDLL.setintattrlist(cmodel, attrname, -1, count,
                                                 ind, values);
            } else if (type == 1) {
                char[] values = new char[count];
                getchars(o2, dim, values);
                error = GurobiDLL.setcharattrlist(cmodel, attrname, -1, count,
                                                  ind, values);
            } else if (type == 2) {
                double[] values = new double[count];
                getdbls(o2, dim, values);
                error = GurobiDLL.setdblattrlist(cmodel, attrname, -1, count,
                                                 ind, values);
            } else {
                string[] values = new string[count];
                getstrs(o2, dim, values);
                error = GurobiDLL.setstrattrlist(cmodel, attrname, -1, count,
                                                 ind, values);
            }

            // One error check covers all four native setters. The message comes from the
            // environment, so it reflects the last error the native library recorded.
            if (error != 0) {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        /// <summary>
        /// Turns a 1-, 2- or 3-dimensional variable array into a flat list of column numbers in
        /// row-major order, with the last index changing fastest. For example a 2x3 array gives
        /// [0,0],[0,1],[0,2],[1,0] and so on.
        /// </summary>
        private static int[] setvarsind(object o, int dim) {
            // The rank is checked here as well, so a caller passing a dim outside 1 to 3 gets an
            // invalid-argument error instead of a null index array.
            if (dim < 1 || dim > 3) {
                throw new GRBException("Incorrect dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }

            int[] ind = null;
            int pos = 0;

            switch (dim) {
            case 1: {
                GRBVar[] vars = (GRBVar[]) o;
                ind = new int[vars.Length];
                for (int i = 0; i < vars.Length; i++) {
                    int col = vars[i].colno;
                    // A negative column number means the variable is not in this model. The whole
                    // call fails with 20001 before anything is sent, so no partial update happens.
                    if (col < 0) {
                        throw new GRBException("Not in the model", 20001);
                    }
                    ind[pos++] = col;
                }
                break;
            }
            case 2: {
                GRBVar[,] vars = (GRBVar[,]) o;
                // The buffer size is the product of the lengths, for example 2*3 = 6. Very large
                // dimensions can overflow int, and the multiplication is unchecked.
                ind = new int[vars.GetLength(0) * vars.GetLength(1)];
                for (int i = 0; i < vars.GetLength(0); i++) {
                    for (int j = 0; j < vars.GetLength(1); j++) {
                        // A null element throws NullReferenceException here, not a GRBException.
                        int col = vars[i, j].colno;
                        if (col < 0) {
                            throw new GRBException("Not in the model", 20001);
                        }
                        ind[pos++] = col;
                    }
                }
                break;
            }
            case 3: {
                GRBVar[,,] vars = (GRBVar[,,]) o;
                ind = new int[vars.GetLength(0) * vars.GetLength(1) *
                              vars.GetLength(2)];
                for (int i = 0; i < vars.GetLength(0); i++) {
                    for (int j = 0; j < vars.GetLength(1); j++) {
                        for (int k = 0; k < vars.GetLength(2); k++) {
                            int col = vars[i, j, k].colno;
                            if (col < 0) {
                                throw new GRBException("Not in the model", 20001);
                            }
                            ind[pos++] = col;
                        }
                    }
                }
                break;
            }
            }
            return ind;
        }

        /// <summary>
        /// The same flattening as setvarsind, but it reads row numbers of linear constraints in the
        /// same row-major order the value buffers rely on.
        /// </summary>
        private static int[] setconstrsind(object o, int dim) {
            if (dim < 1 || dim > 3) {
                throw new GRBException("Incorrect dimensions",
                                       GRB.ERROR_INVALID_ARGUMENT);
            }

            int[] ind = null;
            int pos = 0;

            switch (dim) {
            case 1: {
                GRBConstr[] cons = (GRBConstr[]) o;
                ind = new int[cons.Length];
                for (int i = 0; i < cons.Length; i++) {
                    int row = cons[i].rowno;
                    // A negative row number marks a constraint outside this model, for example
                    // after removal. The call fails with 20001 before any native call.
                    if (row < 0) {
                        throw new GRBException("Not in the model", 20001);
                    }
                    ind[pos++] = row;
                }
                break;
            }
            case 2: {
                GRBConstr[,] cons = (GRBConstr[,]) o;
                // For example a 4x5 constraint array yields a 20-element index list with [i,j] at
                // position i*5+j.
                ind = new int[cons.GetLength(0) * cons.GetLength(1)];
                for (int i = 0; i < cons.GetLength(0); i++) {
                    for (int j = 0; j < cons.GetLength(1); j++) {
                        int row = cons[i, j].rowno;
                        if (row < 0) {
                            throw new GRBException("Not in the model", 20001);
                        }
                        ind[pos++] = row;
                    }
                }
                break;
            }
            case 3: {
                GRBConstr[,,] cons = (GRBConstr[,,]) o;
                // For a 3-dimensional array [i,j,k] lands at (i*d1 + j)*d2 + k, where d1 and d2
                // are the second and third lengths.
                ind = new int[cons.GetLength(0) * cons.GetLength(1) *
                              cons.GetLength(2)];
                for (int i = 0; i < cons.GetLength(0); i++) {
                    for (int j = 0; j < cons.GetLength(1); j++) {
                        for (int k = 0; k < cons.GetLength(2); k++) {
                            int row = cons[i, j, k].rowno;
                            if (row < 0) {
                                throw new GRBException("Not in the model", 20001);
                            }
                            ind[pos++] = row;
                        }
                    }
                }
                break;
            }
            }
            return ind;
        }
    }
}
