namespace Gurobi {
  using System;

  public partial class GRBModel {
    /// <summary>
    /// Query string-valued parameter.
    /// </summary>
    /// <param name="param">Parameter to query.</param>
    /// <returns>Value of the parameter.</returns>

    public string Get(GRB.StringParam param) {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      string sval;
      int error = GurobiDLL.getstrparam(getModelEnvPtr(),
                                         param.ToString(),
                                         out sval);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      return sval;
    }

    /// <summary>
    /// Set integer-valued parameter.
    /// </summary>
    /// <param name="param">Parameter to set.</param>
    /// <param name="newvalue">Desired value of the parameter.</param>

    public void Set(GRB.IntParam param, int newvalue) {
      int error = GurobiDLL.GRBsetintparam(getModelEnvPtr(), param.ToString(), newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set double-valued parameter.
    /// </summary>
    /// <param name="param">Parameter to set.</param>
    /// <param name="newvalue">Desired value of the parameter.</param>
    public void Set(GRB.DoubleParam param, double newvalue) {
      int error = GurobiDLL.GRBsetdblparam(getModelEnvPtr(), param.ToString(), newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set string-valued parameter.
    /// </summary>
    /// <param name="param">Parameter to set.</param>
    /// <param name="newvalue">Desired value of the parameter.</param>
    public void Set(GRB.StringParam param, string newvalue) {
      int error = GurobiDLL.GRBsetstrparam(getModelEnvPtr(), param.ToString(), 
                                           newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set parameter using its name.
    /// </summary>
    /// <param name="param">Parameter name.</param>
    /// <param name="newvalue">Desired value of the parameter.</param>
    public void Set(string param, string newvalue) {
      int error = GurobiDLL.GRBsetparam(getModelEnvPtr(), param, newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Restore all parameters to their default values.
    /// </summary>
    public void ResetParams() {
      int error = GurobiDLL.GRBresetparams(getModelEnvPtr());
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Query integer model attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <returns>Value of attribute.</returns>
    public int Get(GRB.IntAttr attr) {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      int ival;
      int error = GurobiDLL.GRBgetintattr(cmodel, attr.ToString(), out ival);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
      return ival;
    }

    /// <summary>
    /// Query double model attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <returns>Value of attribute.</returns>
    public double Get(GRB.DoubleAttr attr)  {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      double dval;
      int error = GurobiDLL.GRBgetdblattr(cmodel, attr.ToString(), out dval);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
      return dval;
    }

    /// <summary>
    /// Query string model attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <returns>Value of attribute.</returns>
    public string Get(GRB.StringAttr attr) {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      IntPtr sptr = IntPtr.Zero;
      int error = GurobiDLL.GRBgetstrattr(cmodel, attr.ToString(), out sptr);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
      // copy pointer contents to string
      if (sptr != IntPtr.Zero)
        return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(sptr);
      return "";
    }

    /// <summary>
    /// Set integer model attribute. Use Set(attr, vars, values) to set
    /// an array of values of a vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="newvalue">Desired new value of attribute.</param>
    public void Set(GRB.IntAttr attr, int newvalue) {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      int error = GurobiDLL.GRBsetintattr(cmodel, attr.ToString(), newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set double model attribute. Use Set(attr, vars, values) to set
    /// an array of values of a vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="newvalue">Desired new value of attribute.</param>
    public void Set(GRB.DoubleAttr attr, double newvalue) {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      int error = GurobiDLL.GRBsetdblattr(cmodel, attr.ToString(), newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set string model attribute. Use Set(attr, vars, values) to set
    /// an array of values of a vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="newvalue">Desired new value of attribute.</param>
    public void Set(GRB.StringAttr attr, string newvalue) {
      if (cmodel == IntPtr.Zero)
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);

      int error = GurobiDLL.GRBsetstrattr(cmodel, attr.ToString(), newvalue);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBVar[] vars) {
      int[] values = new int[vars.Length];
      getattr(attr.ToString(), vars, values, 1, 0, 0);
      return values;
    }

    /// <summary>
    /// Query char vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <returns>Attribute values.</returns>
    public char[] Get(GRB.CharAttr attr, GRBVar[] vars) {
      char[] values = new char[vars.Length];
      getattr(attr.ToString(), vars, values, 1, 0, 1);
      return values;
    }

    /// <summary>
    /// Query double vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <returns>Attribute values.</returns>
    public double[] Get(GRB.DoubleAttr attr, GRBVar[] vars) {
      double[] values = new double[vars.Length];
      getattr(attr.ToString(), vars, values, 1, 0, 2);
      return values;
    }

    /// <summary>
    /// Query string vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <returns>Attribute values.</returns>
    public string[] Get(GRB.StringAttr attr, GRBVar[] vars) {
      string[] values = new string[vars.Length];
      getattr(attr.ToString(), vars, values, 1, 0, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="xvars">Variable array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBVar[] xvars, int start, int len) {
      GRBVar[] sub = subArray(xvars, start, len);
      int[] values = new int[len];
      getattr(attr.ToString(), sub, values, 1, 0, 0);
      return values;
    }

    /// <summary>
    /// Query char vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public char[] Get(GRB.CharAttr attr, GRBVar[] vars, int start, int len) {
      GRBVar[] sub = subArray(vars, start, len);
      char[] values = new char[len];
      getattr(attr.ToString(), sub, values, 1, 0, 1);
      return values;
    }

    /// <summary>
    /// Query double vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public double[] Get(GRB.DoubleAttr attr, GRBVar[] vars, int start, int len) {
      GRBVar[] sub = subArray(vars, start, len);
      double[] values = new double[len];
      getattr(attr.ToString(), sub, values, 1, 0, 2);
      return values;
    }

    /// <summary>
    /// Query string vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public string[] Get(GRB.StringAttr attr, GRBVar[] vars, int start,
                     int len) {
      GRBVar[] sub = subArray(vars, start, len);
      string[] values = new string[len];
      getattr(attr.ToString(), sub, values, 1, 0, 3);
      return values;
    }

    /// <summary>
    /// Query integer matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,] Get(GRB.IntAttr attr, GRBVar[,] vars) {
      int[,] values = new int[vars.GetLength(0), vars.GetLength(1)];
      getattr(attr.ToString(), vars, values, 2, 0, 0);
      return values;
    }

    /// <summary>
    /// Query char matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public char[,] Get(GRB.CharAttr attr, GRBVar[,] vars) {
      char[,] values = new char[vars.GetLength(0), vars.GetLength(1)];
      getattr(attr.ToString(), vars, values, 2, 0, 1);
      return values;
    }
 
    /// <summary>
    /// Query double matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public double[,] Get(GRB.DoubleAttr attr, GRBVar[,] vars) {
      double[,] values = new double[vars.GetLength(0), vars.GetLength(1)];
      getattr(attr.ToString(), vars, values, 2, 0, 2);
      return values;
    }

    /// <summary>
    /// Query string matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public string[,] Get(GRB.StringAttr attr, GRBVar[,] vars) {
      string[,] values = new string[vars.GetLength(0), vars.GetLength(1)];
      getattr(attr.ToString(), vars, values, 2, 0, 3);
      return values;
    }

    /// <summary>
    /// Query integer 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,,] Get(GRB.IntAttr attr, GRBVar[,,] vars) {
      int[,,] values = new int[vars.GetLength(0), vars.GetLength(1),
                              vars.GetLength(2)];
      getattr(attr.ToString(), vars, values, 3, 0, 0);
      return values;
    }

    /// <summary>
    /// Query char 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public char[,,] Get(GRB.CharAttr attr, GRBVar[,,] vars) {
      char[,,] values = new char[vars.GetLength(0), vars.GetLength(1),
                                vars.GetLength(2)];
      getattr(attr.ToString(), vars, values, 3, 0, 1);
      return values;
    }

    /// <summary>
    /// Query double 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public double[,,] Get(GRB.DoubleAttr attr, GRBVar[,,] vars) {
      double[,,] values = new double[vars.GetLength(0), vars.GetLength(1),
                                vars.GetLength(2)];
      getattr(attr.ToString(), vars, values, 3, 0, 2);
      return values;
    }

    /// <summary>
    /// Query string 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public string[,,] Get(GRB.StringAttr attr, GRBVar[,,] vars) {
      string[,,] values = new string[vars.GetLength(0), vars.GetLength(1),
                                vars.GetLength(2)];
      getattr(attr.ToString(), vars, values, 3, 0, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBConstr[] constrs) {
      int[] values = new int[constrs.Length];
      getattr(attr.ToString(), constrs, values, 1, 1, 0);
      return values;
    }

    /// <summary>
    /// Query char vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <returns>Attribute values.</returns>
    public char[] Get(GRB.CharAttr attr, GRBConstr[] constrs) {
      char[] values = new char[constrs.Length];
      getattr(attr.ToString(), constrs, values, 1, 1, 1);
      return values;
    }

    /// <summary>
    /// Query double vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <returns>Attribute values.</returns>
    public double[] Get(GRB.DoubleAttr attr, GRBConstr[] constrs) {
      double[] values = new double[constrs.Length];
      getattr(attr.ToString(), constrs, values, 1, 1, 2);
      return values;
    }

    /// <summary>
    /// Query string vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <returns>Attribute values.</returns>
    public string[] Get(GRB.StringAttr attr, GRBConstr[] constrs) {
      string[] values = new string[constrs.Length];
      getattr(attr.ToString(), constrs, values, 1, 1, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBConstr[] constrs, int start,
                     int len) {
      GRBConstr[] sub = subArray(constrs, start, len);
      int[] values = new int[len];
      getattr(attr.ToString(), sub, values, 1, 1, 0);
      return values;
    }

    /// <summary>
    /// Query char vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public char[] Get(GRB.CharAttr attr, GRBConstr[] constrs, int start,
                     int len) {
      GRBConstr[] sub = subArray(constrs, start, len);
      char[] values = new char[len];
      getattr(attr.ToString(), sub, values, 1, 1, 1);
      return values;
    }

    /// <summary>
    /// Query double vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public double[] Get(GRB.DoubleAttr attr, GRBConstr[] constrs, int start,
                     int len) {
      GRBConstr[] sub = subArray(constrs, start, len);
      double[] values = new double[len];
      getattr(attr.ToString(), sub, values, 1, 1, 2);
      return values;
    }

    /// <summary>
    /// Query string vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public string[] Get(GRB.StringAttr attr, GRBConstr[] constrs, int start,
                     int len) {
      GRBConstr[] sub = subArray(constrs, start, len);
      string[] values = new string[len];
      getattr(attr.ToString(), sub, values, 1, 1, 3);
      return values;
    }

    /// <summary>
    /// Query integer matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,] Get(GRB.IntAttr attr, GRBConstr[,] constrs) {
      int[,] values = new int[constrs.GetLength(0), constrs.GetLength(1)];
      getattr(attr.ToString(), constrs, values, 2, 1, 0);
      return values;
    }

    /// <summary>
    /// Query char matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public char[,] Get(GRB.CharAttr attr, GRBConstr[,] constrs) {
      char[,] values = new char[constrs.GetLength(0), constrs.GetLength(1)];
      getattr(attr.ToString(), constrs, values, 2, 1, 1);
      return values;
    }
 
    /// <summary>
    /// Query double matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public double[,] Get(GRB.DoubleAttr attr, GRBConstr[,] constrs) {
      double[,] values = new double[constrs.GetLength(0), constrs.GetLength(1)];
      getattr(attr.ToString(), constrs, values, 2, 1, 2);
      return values;
    }

    /// <summary>
    /// Query string matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public string[,] Get(GRB.StringAttr attr, GRBConstr[,] constrs) {
      string[,] values = new string[constrs.GetLength(0), constrs.GetLength(1)];
      getattr(attr.ToString(), constrs, values, 2, 1, 3);
      return values;
    }

    /// <summary>
    /// Query integer 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,,] Get(GRB.IntAttr attr, GRBConstr[,,] constrs) {
      int[,,] values = new int[constrs.GetLength(0), constrs.GetLength(1),
                              constrs.GetLength(2)];
      getattr(attr.ToString(), constrs, values, 3, 1, 0);
      return values;
    }

    /// <summary>
    /// Query char 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public char[,,] Get(GRB.CharAttr attr, GRBConstr[,,] constrs) {
      char[,,] values = new char[constrs.GetLength(0), constrs.GetLength(1),
                                constrs.GetLength(2)];
      getattr(attr.ToString(), constrs, values, 3, 1, 1);
      return values;
    }

    /// <summary>
    /// Query double 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public double[,,] Get(GRB.DoubleAttr attr, GRBConstr[,,] constrs) {
      double[,,] values = new double[constrs.GetLength(0), constrs.GetLength(1),
                                constrs.GetLength(2)];
      getattr(attr.ToString(), constrs, values, 3, 1, 2);
      return values;
    }

    /// <summary>
    /// Query string 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="constrs">Linear constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public string[,,] Get(GRB.StringAttr attr, GRBConstr[,,] constrs) {
      string[,,] values = new string[constrs.GetLength(0), constrs.GetLength(1),
                                constrs.GetLength(2)];
      getattr(attr.ToString(), constrs, values, 3, 1, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBQConstr[] qconstrs) {
      int[] values = new int[qconstrs.Length];
      getattr(attr.ToString(), qconstrs, values, 1, 3, 0);
      return values;
    }

    /// <summary>
    /// Query char vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <returns>Attribute values.</returns>
    public char[] Get(GRB.CharAttr attr, GRBQConstr[] qconstrs) {
      char[] values = new char[qconstrs.Length];
      getattr(attr.ToString(), qconstrs, values, 1, 3, 1);
      return values;
    }

    /// <summary>
    /// Query double vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <returns>Attribute values.</returns>
    public double[] Get(GRB.DoubleAttr attr, GRBQConstr[] qconstrs) {
      double[] values = new double[qconstrs.Length];
      getattr(attr.ToString(), qconstrs, values, 1, 3, 2);
      return values;
    }

    /// <summary>
    /// Query string vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <returns>Attribute values.</returns>
    public string[] Get(GRB.StringAttr attr, GRBQConstr[] qconstrs) {
      string[] values = new string[qconstrs.Length];
      getattr(attr.ToString(), qconstrs, values, 1, 3, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBQConstr[] qconstrs, int start,
                     int len) {
      GRBQConstr[] sub = subArray(qconstrs, start, len);
      int[] values = new int[len];
      getattr(attr.ToString(), sub, values, 1, 3, 0);
      return values;
    }

    /// <summary>
    /// Query char vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public char[] Get(GRB.CharAttr attr, GRBQConstr[] qconstrs, int start,
                     int len) {
      GRBQConstr[] sub = subArray(qconstrs, start, len);
      char[] values = new char[len];
      getattr(attr.ToString(), sub, values, 1, 3, 1);
      return values;
    }

    /// <summary>
    /// Query double vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public double[] Get(GRB.DoubleAttr attr, GRBQConstr[] qconstrs, int start,
                     int len) {
      GRBQConstr[] sub = subArray(qconstrs, start, len);
      double[] values = new double[len];
      getattr(attr.ToString(), sub, values, 1, 3, 2);
      return values;
    }

    /// <summary>
    /// Query string vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public string[] Get(GRB.StringAttr attr, GRBQConstr[] qconstrs, int start,
                     int len) {
      GRBQConstr[] sub = subArray(qconstrs, start, len);
      string[] values = new string[len];
      getattr(attr.ToString(), sub, values, 1, 3, 3);
      return values;
    }

    /// <summary>
    /// Query integer matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,] Get(GRB.IntAttr attr, GRBQConstr[,] qconstrs) {
      int[,] values = new int[qconstrs.GetLength(0), qconstrs.GetLength(1)];
      getattr(attr.ToString(), qconstrs, values, 2, 3, 0);
      return values;
    }

    /// <summary>
    /// Query char matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public char[,] Get(GRB.CharAttr attr, GRBQConstr[,] qconstrs) {
      char[,] values = new char[qconstrs.GetLength(0), qconstrs.GetLength(1)];
      getattr(attr.ToString(), qconstrs, values, 2, 3, 1);
      return values;
    }
 
    /// <summary>
    /// Query double matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public double[,] Get(GRB.DoubleAttr attr, GRBQConstr[,] qconstrs) {
      double[,] values = new double[qconstrs.GetLength(0), qconstrs.GetLength(1)];
      getattr(attr.ToString(), qconstrs, values, 2, 3, 2);
      return values;
    }

    /// <summary>
    /// Query string matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public string[,] Get(GRB.StringAttr attr, GRBQConstr[,] qconstrs) {
      string[,] values = new string[qconstrs.GetLength(0), qconstrs.GetLength(1)];
      getattr(attr.ToString(), qconstrs, values, 2, 3, 3);
      return values;
    }

    /// <summary>
    /// Query integer 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,,] Get(GRB.IntAttr attr, GRBQConstr[,,] qconstrs) {
      int[,,] values = new int[qconstrs.GetLength(0), qconstrs.GetLength(1),
                              qconstrs.GetLength(2)];
      getattr(attr.ToString(), qconstrs, values, 3, 3, 0);
      return values;
    }

    /// <summary>
    /// Query char 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public char[,,] Get(GRB.CharAttr attr, GRBQConstr[,,] qconstrs) {
      char[,,] values = new char[qconstrs.GetLength(0), qconstrs.GetLength(1),
                                qconstrs.GetLength(2)];
      getattr(attr.ToString(), qconstrs, values, 3, 3, 1);
      return values;
    }

    /// <summary>
    /// Query double 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public double[,,] Get(GRB.DoubleAttr attr, GRBQConstr[,,] qconstrs) {
      double[,,] values = new double[qconstrs.GetLength(0), qconstrs.GetLength(1),
                                qconstrs.GetLength(2)];
      getattr(attr.ToString(), qconstrs, values, 3, 3, 2);
      return values;
    }

    /// <summary>
    /// Query string 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="qconstrs">Quadratic constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public string[,,] Get(GRB.StringAttr attr, GRBQConstr[,,] qconstrs) {
      string[,,] values = new string[qconstrs.GetLength(0), qconstrs.GetLength(1),
                                qconstrs.GetLength(2)];
      getattr(attr.ToString(), qconstrs, values, 3, 3, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="genconstrs">General constraint array.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBGenConstr[] genconstrs) {
      int[] values = new int[genconstrs.Length];
      getattr(attr.ToString(), genconstrs, values, 1, 4, 0);
      return values;
    }

    public double[] Get(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs) {
      double[] values = new double[genconstrs.Length];
      getattr(attr.ToString(), genconstrs, values, 1, 4,
              2);
      return values;
    }

    public string[] Get(GRB.StringAttr attr, GRBGenConstr[] genconstrs) {
      string[] values = new string[genconstrs.Length];
      getattr(attr.ToString(), genconstrs, values, 1, 4,
              3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="genconstrs">General constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBGenConstr[] genconstrs, int start,
                     int len) {
      GRBGenConstr[] sub = subArray(genconstrs, start, len);
      int[] values = new int[len];
      getattr(attr.ToString(), sub, values, 1, 4, 0);
      return values;
    }

    public double[] Get(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs, int start, int len) {
      GRBGenConstr[] sub = subArray(genconstrs, start, len);
      double[] values = new double[len];
      getattr(attr.ToString(), sub, values, 1, 4, 2);
      return values;
    }

    public string[] Get(GRB.StringAttr attr, GRBGenConstr[] genconstrs, int start, int len) {
      GRBGenConstr[] sub = subArray(genconstrs, start, len);
      string[] values = new string[len];
      getattr(attr.ToString(), sub, values, 1, 4, 3);
      return values;
    }

    /// <summary>
    /// Query integer matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="genconstrs">General constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,] Get(GRB.IntAttr attr, GRBGenConstr[,] genconstrs) {
      int[,] values = new int[genconstrs.GetLength(0), genconstrs.GetLength(1)];
      getattr(attr.ToString(), genconstrs, values, 2, 4, 0);
      return values;
    }

    [CLSCompliant(false)]
    public double[,] Get(GRB.DoubleAttr attr, GRBGenConstr[,] genconstrs) {
      double[,] values = new double[genconstrs.GetLength(0), genconstrs.GetLength(1)];
      getattr(attr.ToString(), genconstrs, values, 2, 4, 2);
      return values;
    }

    [CLSCompliant(false)]
    public string[,] Get(GRB.StringAttr attr, GRBGenConstr[,] genconstrs) {
      string[,] values = new string[genconstrs.GetLength(0), genconstrs.GetLength(1)];
      getattr(attr.ToString(), genconstrs, values, 2, 4, 3);
      return values;
    }

    /// <summary>
    /// Query integer 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="genconstrs">General constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,,] Get(GRB.IntAttr attr, GRBGenConstr[,,] genconstrs) {
      int[,,] values = new int[genconstrs.GetLength(0), genconstrs.GetLength(1),
                              genconstrs.GetLength(2)];
      getattr(attr.ToString(), genconstrs, values, 3, 4, 0);
      return values;
    }

    [CLSCompliant(false)]
    public double[,,] Get(GRB.DoubleAttr attr, GRBGenConstr[,,] genconstrs) {
      double[,,] values = new double[genconstrs.GetLength(0), genconstrs.GetLength(1),
                                genconstrs.GetLength(2)];
      getattr(attr.ToString(), genconstrs, values, 3, 4, 2);
      return values;
    }

    [CLSCompliant(false)]
    public string[,,] Get(GRB.StringAttr attr, GRBGenConstr[,,] genconstrs) {
      string[,,] values = new string[genconstrs.GetLength(0), genconstrs.GetLength(1),
                                genconstrs.GetLength(2)];
      getattr(attr.ToString(), genconstrs, values, 3, 4, 3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="nlconstrs">General nonlinear constraint array.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBNLConstr[] nlconstrs) {
      int[] values = new int[nlconstrs.Length];
      getattr(attr.ToString(), nlconstrs, values, 1, 5, 0);
      return values;
    }

    public char[] Get(GRB.CharAttr attr, GRBNLConstr[] nlconstrs) {
      char[] values = new char[nlconstrs.Length];
      getattr(attr.ToString(), nlconstrs, values, 1, 5, 1);
      return values;
    }

    public double[] Get(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs) {
      double[] values = new double[nlconstrs.Length];
      getattr(attr.ToString(), nlconstrs, values, 1, 5,
              2);
      return values;
    }

    public string[] Get(GRB.StringAttr attr, GRBNLConstr[] nlconstrs) {
      string[] values = new string[nlconstrs.Length];
      getattr(attr.ToString(), nlconstrs, values, 1, 5,
              3);
      return values;
    }

    /// <summary>
    /// Query integer vector attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="nlconstrs">General nonlinear constraint array.</param>
    /// <param name="start">First queried element.</param>
    /// <param name="len">Number of queried elements.</param>
    /// <returns>Attribute values.</returns>
    public int[] Get(GRB.IntAttr attr, GRBNLConstr[] nlconstrs, int start,
                     int len) {
      GRBNLConstr[] sub = subArray(nlconstrs, start, len);
      int[] values = new int[len];
      getattr(attr.ToString(), sub, values, 1, 5, 0);
      return values;
    }

    public char[] Get(GRB.CharAttr attr, GRBNLConstr[] nlconstrs, int start, int len) {
      GRBNLConstr[] sub = subArray(nlconstrs, start, len);
      char[] values = new char[len];
      getattr(attr.ToString(), sub, values, 1, 5, 1);
      return values;
    }

    public double[] Get(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs, int start, int len) {
      GRBNLConstr[] sub = subArray(nlconstrs, start, len);
      double[] values = new double[len];
      getattr(attr.ToString(), sub, values, 1, 5, 2);
      return values;
    }

    public string[] Get(GRB.StringAttr attr, GRBNLConstr[] nlconstrs, int start, int len) {
      GRBNLConstr[] sub = subArray(nlconstrs, start, len);
      string[] values = new string[len];
      getattr(attr.ToString(), sub, values, 1, 5, 3);
      return values;
    }

    /// <summary>
    /// Query integer matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="nlconstrs">General nonlinear constraint matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,] Get(GRB.IntAttr attr, GRBNLConstr[,] nlconstrs) {
      int[,] values = new int[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
      getattr(attr.ToString(), nlconstrs, values, 2, 5, 0);
      return values;
    }

    [CLSCompliant(false)]
    public char[,] Get(GRB.CharAttr attr, GRBNLConstr[,] nlconstrs) {
      char[,] values = new char[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
      getattr(attr.ToString(), nlconstrs, values, 2, 5, 1);
      return values;
    }

    [CLSCompliant(false)]
    public double[,] Get(GRB.DoubleAttr attr, GRBNLConstr[,] nlconstrs) {
      double[,] values = new double[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
      getattr(attr.ToString(), nlconstrs, values, 2, 5, 2);
      return values;
    }

    [CLSCompliant(false)]
    public string[,] Get(GRB.StringAttr attr, GRBNLConstr[,] nlconstrs) {
      string[,] values = new string[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
      getattr(attr.ToString(), nlconstrs, values, 2, 5, 3);
      return values;
    }

    /// <summary>
    /// Query integer 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to query.</param>
    /// <param name="nlconstrs">General nonlinear constraint 3d matrix.</param>
    /// <returns>Attribute values.</returns>
    [CLSCompliant(false)]
    public int[,,] Get(GRB.IntAttr attr, GRBNLConstr[,,] nlconstrs) {
      int[,,] values = new int[nlconstrs.GetLength(0), nlconstrs.GetLength(1),
                               nlconstrs.GetLength(2)];
      getattr(attr.ToString(), nlconstrs, values, 3, 5, 0);
      return values;
    }

    [CLSCompliant(false)]
    public char[,,] Get(GRB.CharAttr attr, GRBNLConstr[,,] nlconstrs) {
      char[,,] values = new char[nlconstrs.GetLength(0), nlconstrs.GetLength(1),
                                nlconstrs.GetLength(2)];
      getattr(attr.ToString(), nlconstrs, values, 3, 5, 1);
      return values;
    }

    [CLSCompliant(false)]
    public double[,,] Get(GRB.DoubleAttr attr, GRBNLConstr[,,] nlconstrs) {
      double[,,] values = new double[nlconstrs.GetLength(0), nlconstrs.GetLength(1),
                                nlconstrs.GetLength(2)];
      getattr(attr.ToString(), nlconstrs, values, 3, 5, 2);
      return values;
    }

    [CLSCompliant(false)]
    public string[,,] Get(GRB.StringAttr attr, GRBNLConstr[,,] nlconstrs) {
      string[,,] values = new string[nlconstrs.GetLength(0), nlconstrs.GetLength(1),
                                nlconstrs.GetLength(2)];
      getattr(attr.ToString(), nlconstrs, values, 3, 5, 3);
      return values;
    }

    /// <summary>
    /// Set integer vector attribute. Use Set(attr, value) to set a
    /// scalar attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    public void Set(GRB.IntAttr attr, GRBVar[] vars, int[] values) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 1, 0, 0);
    }

    /// <summary>
    /// Set char vector attribute. Use Set(attr, value) to set a
    /// scalar attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    public void Set(GRB.CharAttr attr, GRBVar[] vars, char[] values) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 1, 0, 1);
    }

    /// <summary>
    /// Set double vector attribute. Use Set(attr, value) to set a
    /// scalar attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    public void Set(GRB.DoubleAttr attr, GRBVar[] vars, double[] values) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 1, 0, 2);
    }

    /// <summary>
    /// Set string vector attribute. Use Set(attr, value) to set a
    /// scalar attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    public void Set(GRB.StringAttr attr, GRBVar[] vars, string[] values) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 1, 0, 3);
    }

    /// <summary>
    /// Set integer vector attribute for a range of elements. This method
    /// is deprecated; use Set(attr, vars, values) instead.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    /// <param name="start">First changed element.</param>
    /// <param name="len">Number of changed elements.</param>
    [Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
    public void Set(GRB.IntAttr attr, GRBVar[] vars, int[] values, int start,
                     int len) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1,
              0, 0);
    }

    /// <summary>
    /// Set char vector attribute for a range of elements. This method
    /// is deprecated; use Set(attr, vars, values) instead.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    /// <param name="start">First changed element.</param>
    /// <param name="len">Number of changed elements.</param>
    [Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
    public void Set(GRB.CharAttr attr, GRBVar[] vars, char[] values, int start,
                     int len) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1,
              0, 1);
    }

    /// <summary>
    /// Set double vector attribute for a range of elements. This method
    /// is deprecated; use Set(attr, vars, values) instead.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    /// <param name="start">First changed element.</param>
    /// <param name="len">Number of changed elements.</param>
    [Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
    public void Set(GRB.DoubleAttr attr, GRBVar[] vars, double[] values, int start,
                     int len) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1,
              0, 2);
    }

    /// <summary>
    /// Set string vector attribute for a range of elements. This method
    /// is deprecated; use Set(attr, vars, values) instead.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable array.</param>
    /// <param name="values">New values for attribute.</param>
    /// <param name="start">First changed element.</param>
    /// <param name="len">Number of changed elements.</param>
    [Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
    public void Set(GRB.StringAttr attr, GRBVar[] vars, string[] values, int start,
                     int len) {
      if (vars == null || values == null || vars.Length > values.Length) {
        throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1,
              0, 3);
    }

    /// <summary>
    /// Set integer matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.IntAttr attr, GRBVar[,] vars, int[,] values) {
      if (!samedim2(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 2, 0, 0);
    }

    /// <summary>
    /// Set char matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.CharAttr attr, GRBVar[,] vars, char[,] values) {
      if (!samedim2(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 2, 0, 1);
    }

    /// <summary>
    /// Set double matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.DoubleAttr attr, GRBVar[,] vars, double[,] values) {
      if (!samedim2(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 2, 0, 2);
    }

    /// <summary>
    /// Set string matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.StringAttr attr, GRBVar[,] vars, string[,] values) {
      if (!samedim2(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 2, 0, 3);
    }

    /// <summary>
    /// Set integer 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.IntAttr attr, GRBVar[,,] vars, int[,,] values) {
      if (!samedim3(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 3, 0, 0);
    }

    /// <summary>
    /// Set char 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.CharAttr attr, GRBVar[,,] vars, char[,,] values) {
      if (!samedim3(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 3, 0, 1);
    }

    /// <summary>
    /// Set double 3d matrix attribute.
    /// </summary>
    /// <param name="attr">Attribute to set.</param>
    /// <param name="vars">Variable 3d matrix.</param>
    /// <param name="values">New values for attribute.</param>
    [CLSCompliant(false)]
    public void Set(GRB.DoubleAttr attr, GRBVar[,,] vars, double[,,] values) {
      if (!samedim3(vars, values)) {
        throw new GRBException("Wrong array dimensions", GRB.Error.INVALID_ARGUMENT);
      }
      setattr(attr.ToString(), vars, values, 3, 0, 2);
    }

  }; // class GRBModel
}; // namespace Gurobi
