using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace Gurobi
{
   public partial class GRBModel : IDisposable
   {
	/////////////////////
	// Attribute Query //
	/////////////////////
	/// <summary>
	/// Query the value of an integer model attribute.
	/// </summary>
        public int Get(GRB.IntAttr attr) {
            // Every model-level accessor first rejects a model with no native handle. It raises
            // error 20003 without calling into the library.
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

		int value;
		// The enum member's name is the attribute name handed to the native library. Renaming a
		// GRB.IntAttr member therefore changes which attribute is read.
		int error = GurobiDLL.GRBgetintattr(cmodel, attr.ToString(), out value);
		// Any nonzero return from the library is a failure. The message comes from the
		// environment, not from this call.
		if (error != 0)
			throw new GRBException(genv.ErrorMsg, error);
		return value;
	}

	/// <summary>
	/// Query the value of a double model attribute.
	/// </summary>
        public double Get(GRB.DoubleAttr attr) {
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

		double value;
		// The double is read under the attribute's enum name, with the same failure rule as the
		// integer query.
		int error = GurobiDLL.GRBgetdblattr(cmodel, attr.ToString(), out value);
		if (error != 0)
			throw new GRBException(genv.ErrorMsg, error);
		return value;
	}

	/// <summary>
	/// Query the value of a string model attribute.
	/// </summary>
        public String Get(GRB.StringAttr attr) {
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

		// The pointer is set to zero first, so the null test below still holds if the call leaves
		// it untouched.
		IntPtr value = IntPtr.Zero;
		int error = GurobiDLL.GRBgetstrattr(cmodel, attr.ToString(), out value);
		if (error != 0)
			throw new GRBException(genv.ErrorMsg, error);
		// A null pointer from the library gives "" rather than null. A non-null pointer is read as
		// an ANSI string up to its terminator, copied into a managed string.
		if (value != IntPtr.Zero)
			return Marshal.PtrToStringAnsi(value);
		else
			return "";
	}

	/////////////////////
	// Attribute Modification //
	/////////////////////
	/// <summary>
	/// Modify the value of an integer model attribute.
	/// </summary>
        public void Set(GRB.IntAttr attr, int newvalue) {
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

		// The value goes to the model directly. Any rejection from the library surfaces as a
		// GRBException carrying the library's error code.
		int error = GurobiDLL.GRBsetintattr(cmodel, attr.ToString(), newvalue);
		if (error != 0)
			throw new GRBException(genv.ErrorMsg, error);
	}

	/// <summary>
	/// Modify the value of a double model attribute.
	/// </summary>
        public void Set(GRB.DoubleAttr attr, double newvalue) {
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

		// The double setter follows the integer setter: handle check, then one native call, then
		// raise on any nonzero code.
		int error = GurobiDLL.GRBsetdblattr(cmodel, attr.ToString(), newvalue);
		if (error != 0)
			throw new GRBException(genv.ErrorMsg, error);
	}

	/// <summary>
	/// Modify the value of a string model attribute.
	/// </summary>
        public void Set(GRB.StringAttr attr, String newvalue) {
            if (cmodel == IntPtr.Zero)
                throw new GRBException("Model not loaded", 20003);

		// The string is marshalled by the platform for the duration of the call only.
		int error = GurobiDLL.GRBsetstrattr(cmodel, attr.ToString(), newvalue);
		if (error != 0)
			throw new GRBException(genv.ErrorMsg, error);
	}

	/////////////////////////////	
	// Variable Attribute Query//
	/////////////////////////////
	/// <summary>
	/// Retrieve integer attribute values for the specified variables.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBVar[] vars)
	{
		// The result is sized from vars, so an empty array yields an empty result. The trailing
		// three arguments are rank 1, element kind 0 and value type 0. Across this file, kind 0
		// goes with variables, 1 with linear constraints, 3 with quadratic, 4 with general and 5
		// with nonlinear constraints. Type codes run 0 int, 1 char, 2 double, 3 string.
		int[] values = new int[vars.Length];
		getattr(attr.ToString(), vars, values, 1, 0, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified variables.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBVar[] vars)
	{
		char[] values = new char[vars.Length];
		// The type code is 1, matching the char result array. The code and the array's element
		// type must agree.
		getattr(attr.ToString(), vars, values, 1, 0, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified variables.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBVar[] vars)
	{
		double[] values = new double[vars.Length];
		// Type code 2 goes with the double array.
		getattr(attr.ToString(), vars, values, 1, 0, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified variables.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBVar[] vars)
	{
		String[] values = new String[vars.Length];
		// Type code 3 goes with the string array. Entries are filled by getattr, not by this
		// method.
		getattr(attr.ToString(), vars, values, 1, 0, 3);
		return values;
	}

	/// <summary>
	/// Retrieve integer attribute values for a subset of the specified variables.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBVar[] xvars, int start, int len)
	{
		// Only the slice from start for len elements is queried, and the result has exactly len
		// entries. With start 5 and len 2, the attributes of xvars[5] and xvars[6] come back as
		// values[0] and values[1].
		GRBVar[] vars = subArray(xvars, start, len);
		int[] values = new int[len];
		getattr(attr.ToString(), vars, values, 1, 0, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for a subset of the specified variables.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBVar[] vars, int start, int len)
	{
		GRBVar[] subvars = subArray(vars, start, len);
		char[] values = new char[len];
		getattr(attr.ToString(), subvars, values, 1, 0, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for a subset of the specified variables.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBVar[] vars, int start, int len)
	{
		GRBVar[] subvars = subArray(vars, start, len);
		double[] values = new double[len];
		getattr(attr.ToString(), subvars, values, 1, 0, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for a subset of the specified variables.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBVar[] vars, int start, int len)
	{
		GRBVar[] subvars = subArray(vars, start, len);
		String[] values = new String[len];
		getattr(attr.ToString(), subvars, values, 1, 0, 3);
		return values;
	}


	/// <summary>
	/// Retrieve integer attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public int[,] Get(GRB.IntAttr attr, GRBVar[,] vars)
	{
		// The result grid takes the shape of vars, so values[i,j] holds the attribute of
		// vars[i,j]. Rank 2 tells getattr to walk both dimensions.
		int[,] values = new int[vars.GetLength(0), vars.GetLength(1)];
		getattr(attr.ToString(), vars, values, 2, 0, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public char[,] Get(GRB.CharAttr attr, GRBVar[,] vars)
	{
		char[,] values = new char[vars.GetLength(0), vars.GetLength(1)];
		getattr(attr.ToString(), vars, values, 2, 0, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public double[,] Get(GRB.DoubleAttr attr, GRBVar[,] vars)
	{
		double[,] values = new double[vars.GetLength(0), vars.GetLength(1)];
		getattr(attr.ToString(), vars, values, 2, 0, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public String[,] Get(GRB.StringAttr attr, GRBVar[,] vars)
	{
		String[,] values = new String[vars.GetLength(0), vars.GetLength(1)];
		getattr(attr.ToString(), vars, values, 2, 0, 3);
		return values;
	}


	/// <summary>
	/// Retrieve integer attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public int[,,] Get(GRB.IntAttr attr, GRBVar[,,] vars)
	{
		// The three-dimensional form works the same way. The output has the shape of vars, and
		// rank 3 is passed.
		int[,,] values = new int[vars.GetLength(0), vars.GetLength(1), vars.GetLength(2)];
		getattr(attr.ToString(), vars, values, 3, 0, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public char[,,] Get(GRB.CharAttr attr, GRBVar[,,] vars)
	{
		char[,,] values = new char[vars.GetLength(0), vars.GetLength(1), vars.GetLength(2)];
		getattr(attr.ToString(), vars, values, 3, 0, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public double[,,] Get(GRB.DoubleAttr attr, GRBVar[,,] vars)
	{
		double[,,] values = new double[vars.GetLength(0), vars.GetLength(1), vars.GetLength(2)];
		getattr(attr.ToString(), vars, values, 3, 0, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public String[,,] Get(GRB.StringAttr attr, GRBVar[,,] vars)
	{
		String[,,] values = new String[vars.GetLength(0), vars.GetLength(1), vars.GetLength(2)];
		getattr(attr.ToString(), vars, values, 3, 0, 3);
		return values;
	}


	/////////////////////////////		
	// Constraint Attribute Query //
	/////////////////////////////
	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBConstr[] constrs)
	{
		// Linear constraints use kind 1. Everything else matches the variable query.
		int[] values = new int[constrs.Length];
		getattr(attr.ToString(), constrs, values, 1, 1, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBConstr[] constrs)
	{
		char[] values = new char[constrs.Length];
		getattr(attr.ToString(), constrs, values, 1, 1, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBConstr[] constrs)
	{
		double[] values = new double[constrs.Length];
		getattr(attr.ToString(), constrs, values, 1, 1, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBConstr[] constrs)
	{
		String[] values = new String[constrs.Length];
		getattr(attr.ToString(), constrs, values, 1, 1, 3);
		return values;
	}

	/// <summary>
	/// Retrieve integer attribute values for a subset of the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBConstr[] constrs, int start, int len)
	{
		// A constraint subset works like a variable subset. The output holds len entries, starting
		// at constrs[start].
		GRBConstr[] c = subArray(constrs, start, len);
		int[] values = new int[len];
		getattr(attr.ToString(), c, values, 1, 1, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for a subset of the specified constraints.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBConstr[] constrs, int start, int len)
	{
		GRBConstr[] c = subArray(constrs, start, len);
		char[] values = new char[len];
		getattr(attr.ToString(), c, values, 1, 1, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for a subset of the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBConstr[] constrs, int start, int len)
	{
		GRBConstr[] c = subArray(constrs, start, len);
		double[] values = new double[len];
		getattr(attr.ToString(), c, values, 1, 1, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for a subset of the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBConstr[] constrs, int start, int len)
	{
		GRBConstr[] c = subArray(constrs, start, len);
		String[] values = new String[len];
		getattr(attr.ToString(), c, values, 1, 1, 3);
		return values;
	}
	

	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,] Get(GRB.IntAttr attr, GRBConstr[,] constrs)
	{
		// Rank 2 with kind 1 mirrors the two-dimensional variable query for constraints.
		int[,] values = new int[constrs.GetLength(0), constrs.GetLength(1)];
		getattr(attr.ToString(), constrs, values, 2, 1, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public char[,] Get(GRB.CharAttr attr, GRBConstr[,] constrs)
	{
		char[,] values = new char[constrs.GetLength(0), constrs.GetLength(1)];
		getattr(attr.ToString(), constrs, values, 2, 1, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,] Get(GRB.DoubleAttr attr, GRBConstr[,] constrs)
	{
		double[,] values = new double[constrs.GetLength(0), constrs.GetLength(1)];
		getattr(attr.ToString(), constrs, values, 2, 1, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,] Get(GRB.StringAttr attr, GRBConstr[,] constrs)
	{
		String[,] values = new String[constrs.GetLength(0), constrs.GetLength(1)];
		getattr(attr.ToString(), constrs, values, 2, 1, 3);
		return values;
	}


	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,,] Get(GRB.IntAttr attr, GRBConstr[,,] constrs)
	{
		// Rank 3 with kind 1 gives a constraint grid of the same shape as the output.
		int[,,] values = new int[constrs.GetLength(0), constrs.GetLength(1), constrs.GetLength(2)];
		getattr(attr.ToString(), constrs, values, 3, 1, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public char[,,] Get(GRB.CharAttr attr, GRBConstr[,,] constrs)
	{
		char[,,] values = new char[constrs.GetLength(0), constrs.GetLength(1), constrs.GetLength(2)];
		getattr(attr.ToString(), constrs, values, 3, 1, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,,] Get(GRB.DoubleAttr attr, GRBConstr[,,] constrs)
	{
		double[,,] values = new double[constrs.GetLength(0), constrs.GetLength(1), constrs.GetLength(2)];
		getattr(attr.ToString(), constrs, values, 3, 1, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,,] Get(GRB.StringAttr attr, GRBConstr[,,] constrs)
	{
		String[,,] values = new String[constrs.GetLength(0), constrs.GetLength(1), constrs.GetLength(2)];
		getattr(attr.ToString(), constrs, values, 3, 1, 3);
		return values;
	}


	/////////////////////////////		
	// QConstraint Attribute Query //
	/////////////////////////////
	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBQConstr[] qconstrs)
	{
		// Quadratic constraints use kind 3. Kind 2 is never passed in this file.
		int[] values = new int[qconstrs.Length];
		getattr(attr.ToString(), qconstrs, values, 1, 3, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBQConstr[] qconstrs)
	{
		char[] values = new char[qconstrs.Length];
		getattr(attr.ToString(), qconstrs, values, 1, 3, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBQConstr[] qconstrs)
	{
		double[] values = new double[qconstrs.Length];
		getattr(attr.ToString(), qconstrs, values, 1, 3, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBQConstr[] qconstrs)
	{
		String[] values = new String[qconstrs.Length];
		getattr(attr.ToString(), qconstrs, values, 1, 3, 3);
		return values;
	}

	/// <summary>
	/// Retrieve integer attribute values for a subset of the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBQConstr[] qconstrs, int start, int len)
	{
		// For a quadratic-constraint slice, the output position i maps to qconstrs[start + i].
		GRBQConstr[] c = subArray(qconstrs, start, len);
		int[] values = new int[len];
		getattr(attr.ToString(), c, values, 1, 3, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for a subset of the specified constraints.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBQConstr[] qconstrs, int start, int len)
	{
		GRBQConstr[] c = subArray(qconstrs, start, len);
		char[] values = new char[len];
		getattr(attr.ToString(), c, values, 1, 3, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for a subset of the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBQConstr[] qconstrs, int start, int len)
	{
		GRBQConstr[] c = subArray(qconstrs, start, len);
		double[] values = new double[len];
		getattr(attr.ToString(), c, values, 1, 3, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for a subset of the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBQConstr[] qconstrs, int start, int len)
	{
		GRBQConstr[] c = subArray(qconstrs, start, len);
		String[] values = new String[len];
		getattr(attr.ToString(), c, values, 1, 3, 3);
		return values;
	}
	

	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,] Get(GRB.IntAttr attr, GRBQConstr[,] qconstrs)
	{
		// This is the rank 2 form for quadratic constraints. The shape follows qconstrs.
		int[,] values = new int[qconstrs.GetLength(0), qconstrs.GetLength(1)];
		getattr(attr.ToString(), qconstrs, values, 2, 3, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public char[,] Get(GRB.CharAttr attr, GRBQConstr[,] qconstrs)
	{
		char[,] values = new char[qconstrs.GetLength(0), qconstrs.GetLength(1)];
		getattr(attr.ToString(), qconstrs, values, 2, 3, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,] Get(GRB.DoubleAttr attr, GRBQConstr[,] qconstrs)
	{
		double[,] values = new double[qconstrs.GetLength(0), qconstrs.GetLength(1)];
		getattr(attr.ToString(), qconstrs, values, 2, 3, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,] Get(GRB.StringAttr attr, GRBQConstr[,] qconstrs)
	{
		String[,] values = new String[qconstrs.GetLength(0), qconstrs.GetLength(1)];
		getattr(attr.ToString(), qconstrs, values, 2, 3, 3);
		return values;
	}


	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,,] Get(GRB.IntAttr attr, GRBQConstr[,,] qconstrs)
	{
		// This is the rank 3 form for quadratic constraints.
		int[,,] values = new int[qconstrs.GetLength(0), qconstrs.GetLength(1), qconstrs.GetLength(2)];
		getattr(attr.ToString(), qconstrs, values, 3, 3, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public char[,,] Get(GRB.CharAttr attr, GRBQConstr[,,] qconstrs)
	{
		char[,,] values = new char[qconstrs.GetLength(0), qconstrs.GetLength(1), qconstrs.GetLength(2)];
		getattr(attr.ToString(), qconstrs, values, 3, 3, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,,] Get(GRB.DoubleAttr attr, GRBQConstr[,,] qconstrs)
	{
		double[,,] values = new double[qconstrs.GetLength(0), qconstrs.GetLength(1), qconstrs.GetLength(2)];
		getattr(attr.ToString(), qconstrs, values, 3, 3, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,,] Get(GRB.StringAttr attr, GRBQConstr[,,] qconstrs)
	{
		String[,,] values = new String[qconstrs.GetLength(0), qconstrs.GetLength(1), qconstrs.GetLength(2)];
		getattr(attr.ToString(), qconstrs, values, 3, 3, 3);
		return values;
	}


	/////////////////////////////		
        // General Constraint Attribute Query //
	/////////////////////////////
	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBGenConstr[] genconstrs)
	{
		// General constraints use kind 4. This group has no char overloads.
		int[] values = new int[genconstrs.Length];
		getattr(attr.ToString(), genconstrs, values, 1, 4, 0);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs)
	{
		double[] values = new double[genconstrs.Length];
		getattr(attr.ToString(), genconstrs, values, 1, 4, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBGenConstr[] genconstrs)
	{
		String[] values = new String[genconstrs.Length];
		getattr(attr.ToString(), genconstrs, values, 1, 4, 3);
		return values;
	}

	/// <summary>
	/// Retrieve integer attribute values for a subset of the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBGenConstr[] genconstrs, int start, int len)
	{
		// For a general-constraint slice, the output position i maps to genconstrs[start + i].
		GRBGenConstr[] c = subArray(genconstrs, start, len);
		int[] values = new int[len];
		getattr(attr.ToString(), c, values, 1, 4, 0);
		return values;
	}
	
	/// <summary>
	/// Retrieve double attribute values for a subset of the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBGenConstr[] genconstrs, int start, int len)
	{
		GRBGenConstr[] c = subArray(genconstrs, start, len);
		double[] values = new double[len];
		getattr(attr.ToString(), c, values, 1, 4, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for a subset of the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBGenConstr[] genconstrs, int start, int len)
	{
		GRBGenConstr[] c = subArray(genconstrs, start, len);
		String[] values = new String[len];
		getattr(attr.ToString(), c, values, 1, 4, 3);
		return values;
	}
	

	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,] Get(GRB.IntAttr attr, GRBGenConstr[,] genconstrs)
	{
		// This is the rank 2 form for general constraints.
		int[,] values = new int[genconstrs.GetLength(0), genconstrs.GetLength(1)];
		getattr(attr.ToString(), genconstrs, values, 2, 4, 0);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,] Get(GRB.DoubleAttr attr, GRBGenConstr[,] genconstrs)
	{
		double[,] values = new double[genconstrs.GetLength(0), genconstrs.GetLength(1)];
		getattr(attr.ToString(), genconstrs, values, 2, 4, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,] Get(GRB.StringAttr attr, GRBGenConstr[,] genconstrs)
	{
		String[,] values = new String[genconstrs.GetLength(0), genconstrs.GetLength(1)];
		getattr(attr.ToString(), genconstrs, values, 2, 4, 3);
		return values;
	}


	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,,] Get(GRB.IntAttr attr, GRBGenConstr[,,] genconstrs)
	{
		// This is the rank 3 form for general constraints.
		int[,,] values = new int[genconstrs.GetLength(0), genconstrs.GetLength(1), genconstrs.GetLength(2)];
		getattr(attr.ToString(), genconstrs, values, 3, 4, 0);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,,] Get(GRB.DoubleAttr attr, GRBGenConstr[,,] genconstrs)
	{
		double[,,] values = new double[genconstrs.GetLength(0), genconstrs.GetLength(1), genconstrs.GetLength(2)];
		getattr(attr.ToString(), genconstrs, values, 3, 4, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,,] Get(GRB.StringAttr attr, GRBGenConstr[,,] genconstrs)
	{
		String[,,] values = new String[genconstrs.GetLength(0), genconstrs.GetLength(1), genconstrs.GetLength(2)];
		getattr(attr.ToString(), genconstrs, values, 3, 4, 3);
		return values;
	}

	/////////////////////////////		
	// General Nonlinear Constraint Attribute Query //
	/////////////////////////////
	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBNLConstr[] nlconstrs)
	{
		// Nonlinear constraints use kind 5, with all four value types.
		int[] values = new int[nlconstrs.Length];
		getattr(attr.ToString(), nlconstrs, values, 1, 5, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBNLConstr[] nlconstrs)
	{
		char[] values = new char[nlconstrs.Length];
		getattr(attr.ToString(), nlconstrs, values, 1, 5, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs)
	{
		double[] values = new double[nlconstrs.Length];
		getattr(attr.ToString(), nlconstrs, values, 1, 5, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBNLConstr[] nlconstrs)
	{
		String[] values = new String[nlconstrs.Length];
		getattr(attr.ToString(), nlconstrs, values, 1, 5, 3);
		return values;
	}

	/// <summary>
	/// Retrieve integer attribute values for a subset of the specified constraints.
	/// </summary>
	public int[] Get(GRB.IntAttr attr, GRBNLConstr[] nlconstrs, int start, int len)
	{
		// For a nonlinear-constraint slice, the output position i maps to nlconstrs[start + i].
		GRBNLConstr[] c = subArray(nlconstrs, start, len);
		int[] values = new int[len];
		getattr(attr.ToString(), c, values, 1, 5, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for a subset of the specified constraints.
	/// </summary>
	public char[] Get(GRB.CharAttr attr, GRBNLConstr[] nlconstrs, int start, int len)
	{
		GRBNLConstr[] c = subArray(nlconstrs, start, len);
		char[] values = new char[len];
		getattr(attr.ToString(), c, values, 1, 5, 1);
		return values;
	}
	
	/// <summary>
	/// Retrieve double attribute values for a subset of the specified constraints.
	/// </summary>
	public double[] Get(GRB.DoubleAttr attr, GRBNLConstr[] nlconstrs, int start, int len)
	{
		GRBNLConstr[] c = subArray(nlconstrs, start, len);
		double[] values = new double[len];
		getattr(attr.ToString(), c, values, 1, 5, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for a subset of the specified constraints.
	/// </summary>
	public String[] Get(GRB.StringAttr attr, GRBNLConstr[] nlconstrs, int start, int len)
	{
		GRBNLConstr[] c = subArray(nlconstrs, start, len);
		String[] values = new String[len];
		getattr(attr.ToString(), c, values, 1, 5, 3);
		return values;
	}
	

	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,] Get(GRB.IntAttr attr, GRBNLConstr[,] nlconstrs)
	{
		// This is the rank 2 form for nonlinear constraints.
		int[,] values = new int[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
		getattr(attr.ToString(), nlconstrs, values, 2, 5, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public char[,] Get(GRB.CharAttr attr, GRBNLConstr[,] nlconstrs)
	{
		char[,] values = new char[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
		getattr(attr.ToString(), nlconstrs, values, 2, 5, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,] Get(GRB.DoubleAttr attr, GRBNLConstr[,] nlconstrs)
	{
		double[,] values = new double[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
		getattr(attr.ToString(), nlconstrs, values, 2, 5, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,] Get(GRB.StringAttr attr, GRBNLConstr[,] nlconstrs)
	{
		String[,] values = new String[nlconstrs.GetLength(0), nlconstrs.GetLength(1)];
		getattr(attr.ToString(), nlconstrs, values, 2, 5, 3);
		return values;
	}


	/// <summary>
	/// Retrieve integer attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public int[,,] Get(GRB.IntAttr attr, GRBNLConstr[,,] nlconstrs)
	{
		// This is the rank 3 form for nonlinear constraints.
		int[,,] values = new int[nlconstrs.GetLength(0), nlconstrs.GetLength(1), nlconstrs.GetLength(2)];
		getattr(attr.ToString(), nlconstrs, values, 3, 5, 0);
		return values;
	}

	/// <summary>
	/// Retrieve char attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public char[,,] Get(GRB.CharAttr attr, GRBNLConstr[,,] nlconstrs)
	{
		char[,,] values = new char[nlconstrs.GetLength(0), nlconstrs.GetLength(1), nlconstrs.GetLength(2)];
		getattr(attr.ToString(), nlconstrs, values, 3, 5, 1);
		return values;
	}

	/// <summary>
	/// Retrieve double attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public double[,,] Get(GRB.DoubleAttr attr, GRBNLConstr[,,] nlconstrs)
	{
		double[,,] values = new double[nlconstrs.GetLength(0), nlconstrs.GetLength(1), nlconstrs.GetLength(2)];
		getattr(attr.ToString(), nlconstrs, values, 3, 5, 2);
		return values;
	}

	/// <summary>
	/// Retrieve string attribute values for the specified constraints.
	/// </summary>
	[CLSCompliant(false)]
	public String[,,] Get(GRB.StringAttr attr, GRBNLConstr[,,] nlconstrs)
	{
		String[,,] values = new String[nlconstrs.GetLength(0), nlconstrs.GetLength(1), nlconstrs.GetLength(2)];
		getattr(attr.ToString(), nlconstrs, values, 3, 5, 3);
		return values;
	}


	/////////////////////////////	
	// Variable Attribute Modification //
	/////////////////////////////
	/// <summary>
	/// Modify integer attribute values for the specified variables.
	/// </summary>
	public void Set(GRB.IntAttr attr, GRBVar[] vars, int[] values)
	{
            // The arrays are checked before anything reaches the native layer. A null array, or
            // fewer values than variables, raises error 10003. Extra trailing values are allowed
            // and are not checked further here, so values[i] pairs with vars[i] for each index of
            // vars.
            if (vars == null || values == null || vars.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), vars, values, 1, 0, 0);
	}

	/// <summary>
	/// Modify char attribute values for the specified variables.
	/// </summary>
	public void Set(GRB.CharAttr attr, GRBVar[] vars, char[] values)
	{
            if (vars == null || values == null || vars.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), vars, values, 1, 0, 1);
	}

	/// <summary>
	/// Modify double attribute values for the specified variables.
	/// </summary>
	public void Set(GRB.DoubleAttr attr, GRBVar[] vars, double[] values)
	{
            if (vars == null || values == null || vars.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), vars, values, 1, 0, 2);
	}

	/// <summary>
	/// Modify string attribute values for the specified variables.
	/// </summary>
	public void Set(GRB.StringAttr attr, GRBVar[] vars, String[] values)
	{
            if (vars == null || values == null || vars.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), vars, values, 1, 0, 3);
	}


	/// <summary>
	/// Modify integer attribute values for a subset of the specified variables.
	/// </summary>
	[Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
	public void Set(GRB.IntAttr attr, GRBVar[] vars, int[] values, int start, int len)
	{
            if (vars == null || values == null || vars.Length > values.Length)
               throw new GRBException("Invalid arguments", 10003);
		// The start/len slice is taken from vars and values alike, so the same positions are
		// paired. With start 2 and len 3, vars[2..4] receives values[2..4]. The length check above
		// compares the whole arrays, not the slice.
		setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1, 0, 0);
	}

	/// <summary>
	/// Modify char attribute values for a subset of the specified variables.
	/// </summary>
	[Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
	public void Set(GRB.CharAttr attr, GRBVar[] vars, char[] values, int start, int len)
	{
            if (vars == null || values == null || vars.Length > values.Length)
               throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1, 0, 1);
	}

	/// <summary>
	/// Modify double attribute values for a subset of the specified variables.
	/// </summary>
	[Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
	public void Set(GRB.DoubleAttr attr, GRBVar[] vars, double[] values, int start, int len)
	{
            if (vars == null || values == null || vars.Length > values.Length)
               throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1, 0, 2);
	}

	/// <summary>
	/// Modify string attribute values for a subset of the specified variables.
	/// </summary>
	[Obsolete("This method is deprecated, please use the Set(attr, vars, values) function instead.")]
	public void Set(GRB.StringAttr attr, GRBVar[] vars, String[] values, int start, int len)
	{
            if (vars == null || values == null || vars.Length > values.Length)
               throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), subArray(vars, start, len), subArray(values, start, len), 1, 0, 3);
	}


	/// <summary>
	/// Modify integer attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.IntAttr attr, GRBVar[,] vars, int[,] values)
	{
            // A GRBVar[,] converts to Object[,] through array covariance, with no copy, so one
            // dimension check can serve every reference element type. The value array is passed as
            // it is, because an int[,] cannot convert to Object[,].
            Object[,] v = vars;
            // Both grids must match in every dimension before setattr walks them together. If they
            // don't, error 10003 is raised and no attribute is changed.
            if (!samedim2(v, values))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 2, 0, 0);
	}

	/// <summary>
	/// Modify char attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.CharAttr attr, GRBVar[,] vars, char[,] values)
	{
            Object[,] v = vars;
            if (!samedim2(v, values))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 2, 0, 1);
	}

	/// <summary>
	/// Modify double attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.DoubleAttr attr, GRBVar[,] vars, double[,] values)
	{
            Object[,] v = vars;
            if (!samedim2(v, values))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 2, 0, 2);
	}

	/// <summary>
	/// Modify string attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.StringAttr attr, GRBVar[,] vars, String[,] values)
	{
            Object[,] v = vars;
            // Here both grids hold reference types, so both are converted to Object[,] before the
            // dimension check.
            Object[,] s = values;
            if (!samedim2(v, s))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 2, 0, 3);
	}
	
	
	/// <summary>
	/// Modify integer attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.IntAttr attr, GRBVar[,,] vars, int[,,] values)
	{
            // This is the same covariant view used by the two-dimensional setters, extended to
            // three dimensions.
            Object[,,] v = vars;
            if (!samedim3(v, values))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 3, 0, 0);
	}

	/// <summary>
	/// Modify char attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.CharAttr attr, GRBVar[,,] vars, char[,,] values)
	{
            Object[,,] v = vars;
            if (!samedim3(v, values))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 3, 0, 1);
	}

	/// <summary>
	/// Modify double attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.DoubleAttr attr, GRBVar[,,] vars, double[,,] values)
	{
            Object[,,] v = vars;
            if (!samedim3(v, values))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 3, 0, 2);
	}

	/// <summary>
	/// Modify string attribute values for the specified variables.
	/// </summary>
	[CLSCompliant(false)]
	public void Set(GRB.StringAttr attr, GRBVar[,,] vars, String[,,] values)
	{
            Object[,,] v = vars;
            // Both three-dimensional grids hold references, so both take the Object[,,] view
            // before samedim3 compares them.
            Object[,,] s = values;
            if (!samedim3(v, s))
                throw new GRBException("Wrong array dimensions", 10003);
		setattr(attr.ToString(), vars, values, 3, 0, 3);
	}


	/////////////////////////////		
	// Constraint Attribute Modification //
	/////////////////////////////
	/// <summary>
	/// Modify integer attribute values for the specified constraints.
	/// </summary>
	public void Set(GRB.IntAttr attr, GRBConstr[] constrs, int[] values)
	{
            // Constraint setters apply the same rule as variable setters. Both arrays must be
            // non-null, and values must be at least as long as constrs. Otherwise error 10003 is
            // raised.
            if (constrs == null || values == null || constrs.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), constrs, values, 1, 1, 0);
	}

	/// <summary>
	/// Modify char attribute values for the specified constraints.
	/// </summary>
	public void Set(GRB.CharAttr attr, GRBConstr[] constrs, char[] values)
	{
            if (constrs == null || values == null || constrs.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), constrs, values, 1, 1, 1);
	}

	/// <summary>
	/// Modify double attribute values for the specified constraints.
	/// </summary>
	public void Set(GRB.DoubleAttr attr, GRBConstr[] constrs, double[] values)
	{
            if (constrs == null || values == null || constrs.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), constrs, values, 1, 1, 2);
	}

	/// <summary>
	/// Modify string attribute values for the specified constraints.
	/// </summary>
	public void Set(GRB.StringAttr attr, GRBConstr[] constrs, String[] values)
	{
            if (constrs == null || values == null || constrs.Length > values.Length)
                throw new GRBException("Invalid arguments", 10003);
		setattr(attr.ToString(), constrs, values, 1, 1, 3);
	}


	/// <summary>
	/// Modify integer attribute values for a subset of the specified constraints.
	/// </summary>
	[Obsolete("This method is deprecated, please use the Set(attr, constrs, values) function instead.")]
	public void Set(GRB.IntAttr attr, GRBConstr[] constrs, int[] values, int start, int len)
	{
            if (constrs == null || values == null || constrs.Length > values.Length)
               throw new GRBException("Invalid arguments", 10003);
		// Both arrays are sliced from the same start and len, so constrs[start + i] receives
		// values[start + i].
		setattr(attr.ToString(), subArray(constrs, start, len), subArray(values, start, len), 1, 1, 0);
	}
    }
}
