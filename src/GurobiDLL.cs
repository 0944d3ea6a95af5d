/*
 * Declares the managed entry points into a native solver library, plus a few helpers that reshape
 * arguments or results around those calls. Nearly every member is a static extern bound to the
 * library named by the gurobiDLL constant. Callers pass opaque IntPtr handles for environments,
 * models, callback data and batches that earlier native calls produced, and get back int status
 * codes; the helpers here treat zero as success. The helpers choose between list and range forms
 * of attribute calls, widen byte buffers to chars, grow string buffers for a second try, and turn
 * native string pointers into managed strings. Delegate types at the end describe the callbacks
 * that native code can invoke.
 */
namespace Gurobi {
using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Holds only static P/Invoke declarations and static helpers, so the public constructor creates an
/// object with no state; all work goes through the static members.
/// </summary>
internal class GurobiDLL {
  public GurobiDLL() {}

  /// <summary>
  /// Library name shared by every DllImport in the class. The runtime loads the library on the
  /// first call to any of these methods and probes for it using the platform's file naming
  /// conventions, so changing this one string rebinds every entry point at once.
  /// </summary>
  private const string gurobiDLL = "solvetia";

  /// <summary>
  /// Reports three numbers through out parameters and has no status return. Parameters with
  /// matching names appear as inputs on GRBemptyenvadvinternal and GRBloadenvadv.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBversion(out int major,
                                       out int minor,
                                       out int technical);

  // Interface functions

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBemptyenvadvinternal(out IntPtr env,
                                          int apitype,
                                          int major,
                                          int minor,
                                          int tech,
                                          malloccbfunc malloccb,
                                          calloccbfunc calloccb,
                                          realloccbfunc realloccb,
                                          freecbfunc freecb,
                                          threadcreatecbfunc threadcreatecb,
                                          threadjoincbfunc threadjoin,
                                          IntPtr syscbusrdata);

  /// <summary>
  /// Takes an environment handle obtained through an out IntPtr creator such as
  /// GRBemptyenvadvinternal. The int result is a status code, under the same convention the helpers
  /// below test against zero.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBstartenv(IntPtr env);

  /// <summary>
  /// Declared void, so the caller gets no outcome back from this call.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBabortstartenv(IntPtr env);

  /// <summary>
  /// Every string argument is marshaled as a null-terminated ANSI copy that lasts only for the
  /// call, and a null string reaches native code as a null pointer. The two delegates are converted
  /// to native function pointers. The managed delegate objects must stay referenced elsewhere for
  /// as long as native code may call them, because the function pointer alone does not keep them
  /// from being collected.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBloadenvadv(out IntPtr env,
                                         string logfilename,
                                         int apitype,
                                         int major,
                                         int minor,
                                         int tech,
                                         string server,
                                         string router,
                                         string password,
                                         string group,
                                         int priority,
                                         int idletimeout,
                                         string cloudaccessid,
                                         string cloudsecretkey,
                                         cbfunc callback,
                                         IntPtr usrdata,
                                         logcbfunc logcallback,
                                         IntPtr logdata);

  /// <summary>
  /// Creates a model handle and delivers it through the out parameter, so the runtime copies back
  /// whatever pointer native code stored there. The returned int is the only success signal.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBreadmodel(IntPtr env, string filename,
                                         out IntPtr model);

  /// <summary>
  /// Unlike GRBreadmodel, this takes an existing model handle and produces no new one.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBread(IntPtr model, string filename);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBwrite(IntPtr model, string filename);

  /// <summary>
  /// Its signature takes only a file name and no environment or model handle; the answer comes back
  /// as the int result.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBismodelfile(string filename);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBisattrfile(string filename);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsync(IntPtr model);

  /// <summary>
  /// Returns the copy's handle directly instead of through an out parameter and has no separate
  /// status code. The returned IntPtr is therefore all the caller gets back.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern IntPtr GRBcopymodel(IntPtr model);

  /// <summary>
  /// Unlike GRBcopymodel, this names the target environment explicitly, returns a status code, and
  /// delivers the copy through out.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcopymodeltoenv(IntPtr model, IntPtr env, 
                                             out IntPtr copy);

  /// <summary>
  /// This call and the derived-model calls through GRBsinglescenariomodel share one shape: the
  /// source model goes in, a new handle comes out through out, and the int is the status.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBfixmodel(IntPtr model, out IntPtr fixmodel);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBpresolvemodel(IntPtr model, out IntPtr presolved);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBfeasibility(IntPtr model, out IntPtr feas);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBrelaxmodel(IntPtr model, out IntPtr relax);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBlinearizemodel(IntPtr model, out IntPtr linearized);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdualmodel(IntPtr model, out IntPtr dual);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsinglescenariomodel(IntPtr model, out IntPtr singlescenario);

  /// <summary>
  /// The penalty arrays are double[], which is blittable, so the marshaler pins them and passes
  /// their addresses directly, and a null array arrives as a null pointer. feasobjP is passed the
  /// same way, so any value native code stores in its first slot is visible to the caller
  /// afterwards without a copy.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBfeasrelax(IntPtr model, int relaxobjtype,
			  int minrelax, double[] lbpen, double[] ubpen,
			  double[] rhspen, double[] feasobjP);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBreleaselicense(IntPtr env);

  /// <summary>
  /// Declared void, like GRBreleaselicense above, so neither call reports a status.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBfreeenv(IntPtr env);

  /// <summary>
  /// obj, lb, ub, vtype and varnames are each expected to hold numvars entries. The double arrays
  /// are pinned. vtype is a char[], which the default ANSI setting converts to one byte per element
  /// for the call. varnames is converted element by element to ANSI strings.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBnewmodel(IntPtr env, out IntPtr model,
                                       string Pname, int numvars,
                                       double[] obj, double[] lb,
                                       double[] ub, char[] vtype,
                                       string[] varnames);

  /// <summary>
  /// Takes an environment handle rather than a model and returns nothing.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBmsg(IntPtr env, string msg);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBoptimize(IntPtr model);

  /// <summary>
  /// Has the same signature as GRBoptimize; the two differ only in the native entry point they
  /// bind.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBoptimizeasync(IntPtr model);

  /// <summary>
  /// batchID is marshaled as an ANSI buffer sized by the StringBuilder's capacity, and any text
  /// native code writes into it is copied back on return. No length is passed, so the caller must
  /// give the StringBuilder enough capacity before the call.
  /// </summary>
  [DllImport(gurobiDLL,
      SetLastError = true, CharSet=CharSet.Ansi)]
  public static extern int GRBoptimizebatch(IntPtr model, [MarshalAs(UnmanagedType.LPStr)] StringBuilder batchID);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBconverttofixed(IntPtr model);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcomputeIIS(IntPtr model);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBtunemodel(IntPtr model);

  /// <summary>
  /// models is an IntPtr[] whose first nummodels entries are handles. IntPtr[] is blittable, so
  /// native code reads the managed storage directly.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBtunemodels(IntPtr model, int nummodels, IntPtr[] models);

  /// <summary>
  /// n selects one tuning result by position; only the status comes back.
  /// </summary>
  [DllImport(gurobiDLL,
    SetLastError = true)]
  public static extern int GRBgettuneresult(IntPtr model, int n);

  /// <summary>
  /// Declared void and takes the model handle, not callback data, so it reports no outcome.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBterminate(IntPtr model);

  /// <summary>
  /// Takes the cbdata pointer that native code passes as the second argument of a cbfunc callback.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbproceed(IntPtr cbdata);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBfreemodel(IntPtr model);

  // Model update routines

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddvar(IntPtr model, int nz,
                                     int[] Vind, double[] Vval,
                                     double obj, double lb, double ub,
                                     char vtype, string Rname);

  /// <summary>
  /// Uses a compressed column layout. Vbeg[i] is the offset where variable i's coefficients begin
  /// within Vind and Vval, and nz is the total length of those two arrays. For example, two
  /// variables with 2 and 1 nonzeros give Vbeg {0, 2}, nz 3, and Vind and Vval of length 3.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddvars(IntPtr model, int numvars, int nz,
                                      int[] Vbeg, int[] Vind,
                                      double[] Vval, double[] obj,
                                      double[] lb, double[] ub,
                                      char[] Vtype, string[] Vname);

  /// <summary>
  /// Rind and Rval are parallel arrays of nz entries. With the default ANSI character set, the
  /// single char sense crosses as one byte.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddconstr(IntPtr model, int nz,
                                       int[] Rind, double[] Rval,
                                       char sense, double Rhs, string Rname);
  /// <summary>
  /// Uses the same compressed layout as GRBaddvars, but per constraint: Cbeg[i] is constraint i's
  /// offset into Cind and Cval. The addconstrs helper below calls this when lhs is null.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError = true)]
  public static extern int GRBaddconstrs(IntPtr model, int numconstrs, int nz,
                                        int[] Cbeg, int[] Cind,
                                        double[] Cval, char[] sense,
                                        double[] rhs, string[] Cname);

  /// <summary>
  /// The linear part is lnz parallel entries in Lind and Rval. The quadratic part is qnz triples,
  /// with entry k spread across Qrow[k], Qcol[k] and Qval[k].
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddqconstr(IntPtr model, int lnz, int[] Lind,
				   double[] Rval, int qnz, int[] Qrow,
				   int[] Qcol, double[] Qval, char sense,
                                   double Rhs, string Rname);

  /// <summary>
  /// The general constraint adders take an optional name, a result variable position, and operands
  /// given as a count plus an int[] of variable positions. Max and Min also carry one double
  /// constant.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrMax(IntPtr model, string Rname, int resvar,
                                             int nvars, int[] vars,
                                             double constant);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrMin(IntPtr model, string Rname, int resvar,
                                             int nvars, int[] vars,
                                             double constant);

  /// <summary>
  /// Abs links two single variables by position and takes no array.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrAbs(IntPtr model, string Rname, int resvar,
                                             int argvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrAnd(IntPtr model, string Rname, int resvar,
                                             int nvars, int[] vars);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrOr(IntPtr model, string Rname, int resvar,
                                            int nvars, int[] vars);

  /// <summary>
  /// Uses the same shape as Max and Min, except that the trailing double is named which instead of
  /// constant.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrNorm(IntPtr model, string Rname, int resvar,
                                              int nvars, int[] vars,
                                              double which);

  /// <summary>
  /// vars and vals are parallel arrays of nvars entries that describe a linear expression with
  /// sense and rhs. binvar and binval select the controlling variable and its value.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrIndicator(IntPtr model, string Rname,
                                                   int binvar, int binval,
                                                   int nvars, int[] vars,
                                                   double[] vals, char sense,
                                                   double rhs);

  /// <summary>
  /// xpts and ypts are parallel arrays of npts breakpoints, linking xvar to yvar.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrPWL(IntPtr model, string Rname, int xvar,
                                             int yvar, int npts, double[] xpts,
                                             double[] ypts);

  /// <summary>
  /// plen is the number of entries read from p. options crosses as an ANSI string, and a null
  /// options value becomes a null pointer.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrPoly(IntPtr model, string name, int xvar,
			   		      int yvar, int plen, double[] p,
					      string options);

  /// <summary>
  /// From here through GRBaddgenconstrLogistic, each adder links xvar to yvar by position and
  /// accepts an options string. ExpA, LogA and Pow also take one double named a.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrExpA(IntPtr model, string name, int xvar,
			   		      int yvar, double a,
					      string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrLogA(IntPtr model, string name, int xvar,
			   		      int yvar, double a,
					      string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrPow(IntPtr model, string name, int xvar,
			   		      int yvar, double a,
					      string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrExp(IntPtr model, string name, int xvar,
			   		      int yvar, string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrLog(IntPtr model, string name, int xvar,
			   		      int yvar, string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrSin(IntPtr model, string name, int xvar,
			   		      int yvar, string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrCos(IntPtr model, string name, int xvar,
			   		      int yvar, string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrTan(IntPtr model, string name, int xvar,
			   		      int yvar, string options);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrLogistic(IntPtr model, string name, int xvar,
			   		      int yvar, string options);

  /// <summary>
  /// Passes an expression as three parallel arrays of nnodes entries: opcode, data and parent.
  /// GRBsetnlobj, GRBaddnlconstr and the matching getters use the same triple layout.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddgenconstrNL(IntPtr model, string name,
                                             int yvar,
                                             int nnodes, int[] opcode,
                                             double[] data, int[] parent);

  /// <summary>
  /// Uses the same layout as GRBaddconstrs, but takes lhs and rhs arrays instead of sense. The
  /// addconstrs helper chooses this call whenever lhs is non-null.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddrangeconstrs(IntPtr model, int numconstrs, int nz,
                                            int[] Cbeg, int[] Cind,
                                            double[] Cval, double[] lhs,
                                            double[] rhs, string[] Cname);

  /// <summary>
  /// SOSbeg indexes into SOSind and SOSweight the way Vbeg does for GRBaddvars. nummembers is the
  /// total length of those two arrays, and numsos is the length of SOStype and SOSbeg.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddsos(IntPtr model, int numsos, int nummembers,
                                     int[] SOStype, int[] SOSbeg,
                                     int[] SOSind, double[] SOSweight);

  /// <summary>
  /// qnz triples, with entry k taken from qrow[k], qcol[k] and qval[k].
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddqpterms(IntPtr model, int qnz, int[] qrow,
                                         int[] qcol, double[] qval);

  /// <summary>
  /// Sets the linear and quadratic objective parts in one call. lnz pairs come from lind and lval,
  /// and qnz triples come from qrow, qcol and qval, alongside sense and the constant objcon.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetobjective(IntPtr model, int sense, double objcon, 
                                  int lnz, int[] lind, double[] lval,
                                  int qnz, int[] qrow, int[] qcol, 
                                  double[] qval);

  /// <summary>
  /// index chooses which objective is written. Priority, weight, both tolerances, name and constant
  /// travel with its lnz linear pairs.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetobjectiven(IntPtr model, int index, int priority, 
                                     double weight, double abstol, double reltol,
                                     string name, double objcon,
                                     int lnz, int[] lind, double[] lval);
  
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetpwlobj(IntPtr model, int col, int npoints,
                                 double[] ptval, double[] ptobj);

  /// <summary>
  /// The point count comes back through out, while ptval and ptobj are caller-supplied double
  /// arrays. Because they are pinned rather than copied, native code fills them in place, so they
  /// must already be large enough.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetpwlobj(IntPtr model, int col, out int npoints,
                                 double[] ptval, double[] ptobj);


  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetnlobj(IntPtr model, int nnodes, int[] opcode,
                                double[] data, int[] parent);

  /// <summary>
  /// Getter counterpart of GRBsetnlobj. nnodes returns through out, and the three arrays are filled
  /// in place, so they must be preallocated.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetnlobj(IntPtr model, 
                                out int nnodes, int[] opcode,
                                double[] data, int[] parent);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelnlobj(IntPtr model);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBaddnlconstr(IntPtr model, int nnodes, int[] opcode,
                           double[] data, int[] parent, 
                           char sense, double rhs, string name);

  /// <summary>
  /// index selects which nonlinear constraint is read. Results use the same out-count plus
  /// caller-array pattern as GRBgetnlobj.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetnlconstr(IntPtr model, int index,
                           out int nnodes, int[] opcode,
                           double[] data, int[] parent);

  /// <summary>
  /// Name lookups return a position through out int; GRBgetvarbyname and GRBgetconstrbyname follow
  /// the same form.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetnlconstrbyname(IntPtr model, string name,
				   out int index);

  /// <summary>
  /// ind holds len positions of the constraints to remove.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelnlconstrs(IntPtr model, int len, int[] ind);

  /// <summary>
  /// Reads one coefficient, with the constraint position first and the variable position second.
  /// Both are int, so swapping them still compiles but reads a different entry.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetcoeff(IntPtr model, int cind, int vind,
                                       out double val);

  /// <summary>
  /// Reads len variables starting at start, in the same compressed layout that GRBaddvars takes. nz
  /// returns the total count, and Vbeg, Vind and Vval are pinned caller arrays filled in place.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetvars(IntPtr model, out int nz,
                                      int[] Vbeg, int[] Vind,
				      double[] Vval, int start, int len);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetvarbyname(IntPtr model, string name,
				   out int index);

  /// <summary>
  /// Constraint-side counterpart of GRBgetvars, using the Cbeg, Cind and Cval layout of
  /// GRBaddconstrs.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetconstrs(IntPtr model, out int nz,
                                       int[] Cbeg, int[] Cind,
				       double[] Cval, int start, int len);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetconstrbyname(IntPtr model, string name,
				   out int index);

  /// <summary>
  /// Returns the SOS layout of GRBaddsos for len sets starting at start. nmembers comes back
  /// through out.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetsos(IntPtr model, out int nmembers,
                                      int[] SOStype, int[] SOSbeg,
				      int[] SOSind, double[] SOSweight,
				      int start, int len);

  /// <summary>
  /// lnz and qnz are ref rather than out, so each carries a value into the call and may carry a
  /// different value back, unlike the out counts most getters here use.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetqconstr(IntPtr model, int qconstrno,
				  ref int lnz, int[] lind, double[] lval,
				  ref int qnz, int[] qrow,
				  int[] qcol, double[] qval);

  /// <summary>
  /// Returns the quadratic objective triples, with qnz through out and the arrays filled in place.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetq(IntPtr model, out int qnz, int[] qrow,
                                   int[] qcol, double[] qval);
 
  /// <summary>
  /// The general constraint getters mirror the adders. gcindex selects the constraint, scalar
  /// fields return through out parameters, and operand lists fill caller arrays that must already
  /// be large enough.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrMax(IntPtr model, int gcindex,
                                             out int resvar, out int nvars,
                                             int[] vars, out double constant);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrMin(IntPtr model, int gcindex,
                                             out int resvar, out int nvars,
                                             int[] vars, out double constant);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrAbs(IntPtr model, int gcindex,
                                             out int resvar, out int argvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrAnd(IntPtr model, int gcindex,
                                             out int resvar, out int nvars,
                                             int[] vars);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrOr(IntPtr model, int gcindex,
                                            out int resvar, out int nvars,
                                            int[] vars);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrNorm(IntPtr model, int gcindex,
                                              out int resvar, out int nvars,
                                              int[] vars, out double which);

  /// <summary>
  /// The out char sense is marshaled back from a single ANSI byte.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrIndicator(IntPtr model, int gcindex,
                                                   out int binvar, out int binval,
                                                   out int nvars, int[] vars,
                                                   double[] vals,
                                                   out char sense, out double rhs);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrPWL(IntPtr model, int gcindex,
                                             out int xvar, out int yvar,
                                             out int npts, double[] xpts,
                                             double[] ypts);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrPoly(IntPtr model, int gcindex,
			      out int xvar, out int yvar,
			      out int plen, double[] p);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrExpA(IntPtr model, int gcindex,
			      out int xvar, out int yvar,
			      out double a);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrLogA(IntPtr model, int gcindex,
			      out int xvar, out int yvar,
			      out double a);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrPow(IntPtr model, int gcindex,
			      out int xvar, out int yvar,
			      out double a);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrExp(IntPtr model, int gcindex,
			      out int xvar, out int yvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrLog(IntPtr model, int gcindex,
			      out int xvar, out int yvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrSin(IntPtr model, int gcindex,
			      out int xvar, out int yvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrCos(IntPtr model, int gcindex,
			      out int xvar, out int yvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrTan(IntPtr model, int gcindex,
			      out int xvar, out int yvar);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrLogistic(IntPtr model, int gcindex,
			      out int xvar, out int yvar);

  /// <summary>
  /// Combines the general-constraint getter shape with the nonlinear triple layout used by
  /// GRBgetnlobj.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetgenconstrNL(IntPtr model, int gcindex,
                                             out int yvar,
                                             out int nnodes, int[] opcode,
                                             double[] data, int[] parent);

  // Model modification routines
  
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBchgcoeffs(IntPtr model, int numchgs, int[] cind,
                                       int[] vind, double[] val);

  /// <summary>
  /// indices holds numvars positions. GRBdelconstrs, GRBdelqconstrs, GRBdelgenconstrs and GRBdelsos
  /// use the same count-plus-array shape.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelvars(IntPtr model, int numvars, int[] indices);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelconstrs(IntPtr model, int numconstrs, int[] indices);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelqconstrs(IntPtr model, int numqconstrs,
				   int[] indices);

  [DllImport(gurobiDLL,
            SetLastError = true)]
  public static extern int GRBdelgenconstrs(IntPtr model, int numgenconstrs,
                                           int[] indices);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelsos(IntPtr model, int numsos, int[] indices);

  /// <summary>
  /// Takes only the model handle, with no count or positions.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBdelq(IntPtr model);

  /// <summary>
  /// The getattrinfo helper below maps these three out values to info[0], info[1] and info[2].
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern int GRBgetattrinfo(IntPtr model, string attrname,
                                          out int datatype, out int size,
                                          out int settable);

  /// <summary>
  /// The out char crosses as one ANSI byte and is widened on return.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetcharattrelement(IntPtr model, string attrname,
                                                int element,
                                                out char value);

  /// <summary>
  /// Declared with byte[] rather than char[]. Under the ANSI setting a char[] is not blittable and
  /// is marshaled in only by default, so native writes would not return. A byte[] is pinned, and
  /// getcharattrlist reads it one byte per element.
  /// </summary>
  [ DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern int GRBgetcharattrlist(IntPtr model, string attrname,
                                               int len, int[] ind,
                                               byte[] values);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetcharattrarray(IntPtr model, string attrname,
                                               int start, int len,
                                               byte[] values);

  /// <summary>
  /// The single char crosses as one ANSI byte, matching GRBgetcharattrelement.
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern int GRBsetcharattrelement(IntPtr model, string attrname,
                                                int element, char value);

  /// <summary>
  /// The setters take char[] directly, because converted values only need to go into native code.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetcharattrlist(IntPtr model, string attrname,
                                             int len, int[] ind, char[] value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetcharattrarray(IntPtr model, string attrname,
                                               int start, int len, char[] value);

  /// <summary>
  /// start == -1 selects the list form, which uses ind; any other start selects the contiguous
  /// form, and ind is ignored. value must hold at least len entries.
  /// </summary>
  public static int getcharattrlist(IntPtr model, string attrname, int start,
                                    int len, int[] ind, char[] value) {
    int error;
    // Temporary buffer that native code can write through, because byte[] is pinned.
    byte[] tmpval = new byte[len];
    if (start == -1) {
      error = GRBgetcharattrlist(model, attrname, len, ind, tmpval);
    } else {
      error = GRBgetcharattrarray(model, attrname, start, len, tmpval);
    }
    // The copy runs even when error is nonzero. A new byte[] starts zeroed, so any slots native
    // code did not write come back as '\0'.
    for (int i = 0; i < len; ++i) {
      value[i] = (char) tmpval[i];
    }
    return error;
  }

  /// <summary>
  /// Int arrays are blittable and pinned, so native code writes straight into value and no copy is
  /// needed, unlike the char helper.
  /// </summary>
  public static int getintattrlist(IntPtr model, string attrname, int start,
                                   int len, int[] ind, int[] value) {
    int error;
    if (start == -1) {
      error = GRBgetintattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBgetintattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  /// <summary>
  /// Uses the same -1 sentinel as getintattrlist, with double[] pinned the same way.
  /// </summary>
  public static int getdblattrlist(IntPtr model, string attrname, int start,
                                   int len, int[] ind, double[] value) {
    int error;
    if (start == -1) {
      error = GRBgetdblattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBgetdblattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  /// <summary>
  /// value receives raw native string pointers. Converting each one to a managed string is left to
  /// the caller.
  /// </summary>
  public static int getstrattrlist(IntPtr model, string attrname, int start,
                                   int len, int[] ind, IntPtr[] value) {
    int error;
    if (start == -1) {
      error = GRBgetstrattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBgetstrattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  /// <summary>
  /// Uses the same sentinel rule as the getters: -1 passes ind to the list form, and any other
  /// start passes start and len to the array form.
  /// </summary>
  public static int setcharattrlist(IntPtr model, string attrname, int start,
                                    int len, int[] ind, char[] value) {
    int error;
    if (start == -1) {
      error = GRBsetcharattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBsetcharattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  public static int setintattrlist(IntPtr model, string attrname, int start,
                                   int len, int[] ind, int[] value) {
    int error;
    if (start == -1) {
      error = GRBsetintattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBsetintattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  public static int setdblattrlist(IntPtr model, string attrname, int start,
                                   int len, int[] ind, double[] value) {
    int error;
    if (start == -1) {
      error = GRBsetdblattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBsetdblattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  /// <summary>
  /// The string[] is converted element by element to ANSI copies that exist only for the duration
  /// of the call.
  /// </summary>
  public static int setstrattrlist(IntPtr model, string attrname, int start,
                                   int len, int[] ind, string[] value) {
    int error;
    if (start == -1) {
      error = GRBsetstrattrlist(model, attrname, len, ind, value);
    } else {
      error = GRBsetstrattrarray(model, attrname, start, len, value);
    }
    return error;
  }

  /// <summary>
  /// info must have at least three elements. Passing an array element as out writes directly into
  /// that slot, so no temporaries are needed.
  /// </summary>
  public static int getattrinfo(IntPtr model, string attrname, int[] info) {
    return GRBgetattrinfo(model, attrname, out info[0], out info[1],
                          out info[2]);
  }

  /// <summary>
  /// info needs four slots, filled in the order value, minimum, maximum and default.
  /// </summary>
  public static int getintparaminfo(IntPtr env, string paramname, int[] info) {
    return GRBgetintparaminfo(env, paramname, out info[0], out info[1],
                              out info[2], out info[3]);
  }

  /// <summary>
  /// Double counterpart of getintparaminfo, with the same four-slot order.
  /// </summary>
  public static int getdblparaminfo(IntPtr env, string paramname, double[] info) {
    return GRBgetdblparaminfo(env, paramname, out info[0], out info[1],
                              out info[2], out info[3]);
  }

  /// <summary>
  /// Reads a string parameter of any length in at most two native calls.
  /// </summary>
  public static int getstrparam(IntPtr env, string paramname, out string valueP) {
    var value = new StringBuilder(512);
    // C# requires an out parameter to be assigned on every return path, including the early error
    // returns. This assignment gives those paths an empty string.
    valueP = value.ToString();
    int requiredlen;
    // The first attempt uses a 512-character buffer, and requiredlen reports how long the value
    // actually is.
    int error = GRBgetlongstrparam(env, paramname, value, value.Capacity, out requiredlen);
    if (error != 0) {
        return error;
    }

    // The test uses >=, and the new capacity adds one, which leaves room for a terminating null
    // after requiredlen characters. For example, requiredlen 700 grows the capacity to 701, and
    // the call repeats with that size.
    if (requiredlen >= value.Capacity) {
        value.Capacity = requiredlen + 1;
        error = GRBgetlongstrparam(env, paramname, value, value.Capacity, out requiredlen);
        if (error != 0) {
            return error;
        }
    }
    valueP = value.ToString();
    return error;
  }

  /// <summary>
  /// Uses two fixed 512-capacity buffers with no length passed to native code. info needs two
  /// slots: [0] receives the current value and [1] the default. Both slots are assigned even when
  /// error is nonzero.
  /// </summary>
  public static int getstrparaminfo(IntPtr env, string paramname, string[] info) {
    var value = new StringBuilder(512);
    var defvalue = new StringBuilder(512);
    int error = GRBgetstrparaminfo(env, paramname, value, defvalue);
    info[0] = value.ToString();
    info[1] = defvalue.ToString();
    return error;
  }

  /// <summary>
  /// Converts the returned pointer with PtrToStringAnsi only when the call succeeded and the
  /// pointer is non-null. In every other case result is the empty string, so callers always get a
  /// non-null string and must check err to tell a failure from an empty value.
  /// </summary>
  public static int getstrattrelement(IntPtr model, string attrname,
                                      int index, out string result) {
    IntPtr tmpres = IntPtr.Zero;
    int err = GRBgetstrattrelement(model, attrname, index, out tmpres);

    if (err == 0 && tmpres != IntPtr.Zero) {
      result = Marshal.PtrToStringAnsi(tmpres);
    } else {
      result = "";
    }

    return err;
  }

  /// <summary>
  /// lhs decides which native call is made. A non-null lhs sends lhs and rhs to GRBaddrangeconstrs,
  /// and sense is ignored. A null lhs sends sense and rhs to GRBaddconstrs. Both calls take the
  /// same cbeg, cind and cval layout.
  /// </summary>
  public static int addconstrs(IntPtr model, int numconstrs, int numnz, int[] cbeg,
			int[] cind, double[] cval, char[] sense,
			double[] lhs, double[] rhs, string[] cnames)
  {
    int error;
    if (lhs != null) {
      error = GurobiDLL.GRBaddrangeconstrs(model, numconstrs, numnz,
					   cbeg, cind, cval,
					   lhs, rhs, cnames);
    } else {
      error = GurobiDLL.GRBaddconstrs(model, numconstrs, numnz,
				      cbeg, cind, cval,
				      sense, rhs, cnames);
    }

    return error;
  }

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBresetparams(IntPtr env);

  /// <summary>
  /// The parameter file path crosses as an ANSI string, as it does in GRBwriteparams.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBreadparams(IntPtr env, string paramfile);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBwriteparams(IntPtr env, string paramfile);

  /// <summary>
  /// The scalar, element, array and list variants that follow differ only in addressing. The
  /// element form takes one index, the array form a start and length, and the list form an explicit
  /// index array. The helpers above choose between the list and array forms.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetintattr(IntPtr model, string attrname,
                                        out int value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetintattrelement(IntPtr model, string attrname,
                                                int element, out int value);
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetintattrarray(IntPtr model, string attrname,
                                               int start, int len,
                                               int[] values);

  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern int GRBgetintattrlist(IntPtr model, string attrname,
                                              int len, int[] ind, int[] values);

  /// <summary>
  /// Setters use the same addressing variants as the getters, with values passed by value or as
  /// pinned arrays.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetintattr(IntPtr model, string attrname, int newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetintattrelement(IntPtr model, string attrname,
                                                int element, int value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetintattrlist(IntPtr model, string attrname,
                                             int len, int[] ind, int[] newvalues);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetintattrarray(IntPtr model, string attrname,
                                              int start, int len,
                                              int[] newvalues);

  /// <summary>
  /// Double counterparts of the int attribute calls, with the same four addressing forms.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetdblattr(IntPtr model, string attrname,
                                         out double value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetdblattrelement(IntPtr model, string attrname,
                                                int element, out double value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetdblattrarray(IntPtr model, string attrname,
                                               int start, int len,
                                               double[] value);

  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern int GRBgetdblattrlist(IntPtr model, string attrname,
                                              int len, int[] ind,
                                              double[] value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetdblattr(IntPtr model, string attrname, double value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetdblattrelement(IntPtr model, string attrname,
                                                int element, double newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetdblattrlist(IntPtr model, string attrname,
                                              int len, int[] ind,
                                              double[] newvalues);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetdblattrarray(IntPtr model, string attrname,
                                              int start, int len,
                                              double[] newvalues);

  /// <summary>
  /// Returns the string as a raw pointer rather than a managed string. The caller converts it, as
  /// getstrattrelement does for the element form.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetstrattr(IntPtr model, string attrname,
                                         out IntPtr value);

  /// <summary>
  /// Also delivers text as a raw pointer through out IntPtr, for the caller to convert.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetjsonsolution(IntPtr model, out IntPtr value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern void GRBfree(IntPtr ptr);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetstrattrelement(IntPtr model, string attrname,
                                                int element,
                                                out IntPtr value);

  /// <summary>
  /// IntPtr[] is blittable and pinned, so the pointers native code stores are visible in the
  /// caller's array; getstrattrlist uses this form.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetstrattrlist(IntPtr model, string attrname, int len,
                                             int[] ind, IntPtr[] value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetstrattrarray(IntPtr model, string attrname,
                                              int start, int len,
                                              IntPtr[] value);

  /// <summary>
  /// The string setters send ANSI copies that last only for the call.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetstrattr(IntPtr model, string attrname,
                                         string newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetstrattrelement(IntPtr model, string attrname,
                                                int element, string newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetstrattrlist(IntPtr model, string attrname,
                                             int len, int[] ind,
                                             string[] newvalues);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetstrattrarray(IntPtr model, string attrname,
                                              int start, int len,
                                              string[] newvalues);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBprefetchattr(IntPtr model, string attrname);

  /// <summary>
  /// Returns the environment handle directly, with no status code.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern IntPtr GRBgetenv(IntPtr model);

  /// <summary>
  /// num selects one environment by position. GRBdiscardconcurrentenvs takes only the model.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern IntPtr GRBgetconcurrentenv(IntPtr model, int num);

  [DllImport(gurobiDLL,
             SetLastError = true)]
  public static extern void GRBdiscardconcurrentenvs(IntPtr model);

  /// <summary>
  /// Uses the same pattern as the concurrent pair, for per-objective environments.
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError = true)]
  public static extern IntPtr GRBgetmultiobjenv(IntPtr model, int num);

  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern void GRBdiscardmultiobjenvs(IntPtr model);

  /// <summary>
  /// Unlike the two pairs above, the tuning pair takes an environment handle rather than a model.
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern IntPtr GRBgettuneenv(IntPtr env, int num);

  [DllImport(gurobiDLL,
             SetLastError = true)]
  public static extern void GRBdiscardtuneenvs(IntPtr env);

  /// <summary>
  /// Returns a pointer to text, not a string; callers convert it, for example with
  /// Marshal.PtrToStringAnsi as getstrattrelement does.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern IntPtr GRBgeterrormsg(IntPtr env);

  /// <summary>
  /// len tells native code the buffer size, which getstrparam passes as value.Capacity. requiredlen
  /// reports the size actually needed so a second, larger call can follow.
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError = true, CharSet=CharSet.Ansi)]
  public static extern int GRBgetlongstrparam(
      IntPtr env,
      string paramname,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder value,
      int len,
      out int requiredlen);

  /// <summary>
  /// getintparaminfo maps these four outs to info[0] through info[3].
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError=true)]
  public static extern int GRBgetintparaminfo(IntPtr env, string paramname,
                                              out int value,
                                              out int minvalue,
                                              out int maxvalue,
                                              out int defvalue);

  /// <summary>
  /// Declared with a parameter named model; the marshaler only sees an IntPtr. getstrparam passes
  /// env handles to the string counterpart.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetintparam(IntPtr model, string paramname,
				   out int value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetintparam(IntPtr model, string paramname,
				   int newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetdblparaminfo(IntPtr env, string paramname,
				       out double value, out double minvalue,
				       out double maxvalue,
				       out double defvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetdblparam(IntPtr model, string paramname,
				   out double value);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBsetdblparam(IntPtr model, string paramname,
				   double newvalue);

  /// <summary>
  /// Both StringBuilders are LPStr buffers with the caller's capacity and no size argument;
  /// getstrparaminfo supplies 512 for each.
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError = true, CharSet = CharSet.Ansi)]
  public static extern int GRBgetstrparaminfo(IntPtr env, string paramname,
                                       [MarshalAs(UnmanagedType.LPStr)] StringBuilder value,
                                       [MarshalAs(UnmanagedType.LPStr)] StringBuilder defvalue);
  [DllImport(gurobiDLL, CharSet=CharSet.Ansi,
            SetLastError=true)]
  public static extern int GRBsetstrparam(IntPtr model, string paramname,
				   string newvalue);

  /// <summary>
  /// Takes the new value as a string whatever the parameter's type, unlike the typed setters above.
  /// </summary>
  [DllImport(gurobiDLL, CharSet=CharSet.Ansi,
            SetLastError=true)]
  public static extern int GRBsetparam(IntPtr model, string paramname,
				   string newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBupdatemodel(IntPtr model);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcheckmodel(IntPtr model);

  /// <summary>
  /// len is ref, so the current count goes in and native code can write a new count back. ind and
  /// val are pinned, so any edits native code makes land in the caller's arrays.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBclean2(ref int len,
                                     int[] ind, double[] val);

  /// <summary>
  /// Three-array counterpart of GRBclean2, with the same ref count.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBclean3(ref int len,
                                     int[] ind1, int[] ind2, double[] val);

  /// <summary>
  /// clearall is an int rather than a bool, so it crosses as a plain 32-bit integer.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBreset(IntPtr model, int clearall);

  /// <summary>
  /// Reports two ints for a given what code through out parameters.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBgetcbwhatinfo(IntPtr cbdata, int what,
				   out int cbtype,
				   out int cbsize);

  /// <summary>
  /// Four overloads bind the same native entry point and differ only in how the result slot is
  /// marshaled: an int, a double, a pointer, or a pinned double[]. C# overload resolution picks the
  /// overload from the caller's argument type, so the caller must choose the one whose slot matches
  /// what native code writes for that what code.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbget(IntPtr cbdata, int where, int what,
                                   out int result);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbget(IntPtr cbdata, int where, int what,
                                   out double result);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbget(IntPtr cbdata, int where, int what,
                                    out IntPtr result);

  /// <summary>
  /// Native code writes into the caller's storage in the array form, so the array must already be
  /// long enough.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbget(IntPtr cbdata, int where, int what,
				    double[] result);

  /// <summary>
  /// cutlen parallel entries in cutind and cutval, then one sense byte and a right-hand side.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbcut(IntPtr cbdata, int cutlen,
				   int[] cutind, double[] cutval,
				   char cutsense, double cutrhs);

  /// <summary>
  /// Has exactly the same argument list as GRBcbcut and differs only in the native entry point.
  /// </summary>
  [DllImport(gurobiDLL,
             SetLastError = true)]
  public static extern int GRBcblazy(IntPtr cbdata, int cutlen,
                                   int[] cutind, double[] cutval,
                                   char cutsense, double cutrhs);

  /// <summary>
  /// The pinned sol array is passed as is, and objval comes back through out.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbsolution(IntPtr cbdata,
					 double[] sol,
					 out double objval);

  /// <summary>
  /// The bool return uses the default P/Invoke marshaling as a 4-byte integer. A delegate of this
  /// type given to GRBloadenvadv or GRBsetcallbackfuncadv becomes a native function pointer that
  /// does not keep the delegate alive, so the caller must hold a reference to it.
  /// </summary>
  public delegate bool cbfunc(IntPtr model, IntPtr cbdata, int where,
                              IntPtr usrdata);

  /// <summary>
  /// wheres is a uint passed unchanged. usrdata is an opaque pointer that the marshaler does not
  /// interpret.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBsetcallbackfuncadv(IntPtr model,
                                                 cbfunc callback,
                                                 IntPtr usrdata,
                                                 uint wheres);

  /// <summary>
  /// Takes both the model and the cbdata handle, plus the position of an objective.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBcbstoponemultiobj(IntPtr model,
                                         IntPtr cbdata, int objnum);

  /// <summary>
  /// Parameter setters that take callback data instead of an environment or model; GRBcbsetstrparam
  /// sends its value as an ANSI copy.
  /// </summary>
  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbsetintparam(IntPtr cbdata,
                                            string paramname, int newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbsetdblparam(IntPtr cbdata,
                                            string paramname, double newvalue);

  [DllImport(gurobiDLL,
            SetLastError=true)]
  public static extern int GRBcbsetstrparam(IntPtr cbdata,
                                            string paramname, string newvalue);  

  /// <summary>
  /// The message reaches managed code as a string converted from native ANSI text, and the bool
  /// result crosses back as a 4-byte integer.
  /// </summary>
  public delegate bool logcbfunc(string msg);

  // Cluster Gurobi Routines
  // Batch Functions

                                      
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBfreebatch(IntPtr batch);


  /// <summary>
  /// Looks up a batch by a text ID, such as the one GRBoptimizebatch writes into its StringBuilder,
  /// and returns a batch handle through out.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBgetbatch(IntPtr env, string batchID, out IntPtr batch);

  /// <summary>
  /// This call and the three that follow take the batch handle produced by GRBgetbatch and report
  /// only a status.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBretrybatch(IntPtr batch);

  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBabortbatch(IntPtr batch);

  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBdiscardbatch(IntPtr batch);

  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBupdatebatch(IntPtr batch);
  /// <summary>
  /// Delivers text as a raw pointer through out, like GRBgetjsonsolution.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBgetbatchjsonsolution(IntPtr batch, out IntPtr jsonsolP);
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBwritebatchjsonsolution(IntPtr batch, string filename);

  /// <summary>
  /// Batch attribute readers: the string form returns a raw pointer, and the int form returns
  /// through out int.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBgetbatchstrattr(IntPtr model, string attrname, out IntPtr value);

  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBgetbatchintattr(IntPtr model, string attrname, out int value);

  /// <summary>
  /// Reads one int for the environment through out, with the status as the return value.
  /// </summary>
  [DllImport(gurobiDLL, SetLastError = true)]
  public static extern int GRBgetwlstokenlifespan(IntPtr env, out int value);

  
  /// <summary>
  /// Allocation hook types used by GRBemptyenvadvinternal. Sizes are int, so they cross as 32-bit
  /// values, and each hook receives an extra cbdata pointer.
  /// </summary>
  public delegate IntPtr malloccbfunc(int size, IntPtr cbdata);
  public delegate IntPtr calloccbfunc(int nmemb, int size, IntPtr cbdata);
  public delegate IntPtr realloccbfunc(IntPtr ptr, int size, IntPtr cbdata);
  public delegate IntPtr freecbfunc(IntPtr ptr, IntPtr cbdata);

  /// <summary>
  /// Describes a native routine taking one pointer argument.
  /// </summary>
  public delegate void startfunc(IntPtr arg);
  /// <summary>
  /// When native code calls this hook, the start argument arrives as a native function pointer, and
  /// the runtime wraps it in a startfunc delegate. Invoking that delegate calls back into native
  /// code.
  /// </summary>
  public delegate void threadcreatecbfunc(IntPtr threadP,
					  startfunc start,
					  IntPtr arg,
					  IntPtr cbdata);
  /// <summary>
  /// Thread join hook, which receives the thread pointer and the same kind of cbdata argument as
  /// the creation hook.
  /// </summary>
  public delegate void threadjoincbfunc(IntPtr thread,
					IntPtr cbdata);
}

}
