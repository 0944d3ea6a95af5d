/*
 * Declares platform-invoke bindings from managed code to the native Gurobi optimizer library, plus
 * a small set of managed helpers built on them. Callers first obtain an environment pointer,
 * either through GRBemptyenvadvinternal followed by GRBstartenv or through GRBloadenvadv. They
 * then create or read a model from that environment, pass the model pointer to the add, change,
 * query, attribute and optimize functions, and release it with GRBfreemodel before releasing the
 * environment with GRBfreeenv. Every native handle travels as an opaque IntPtr, and most functions
 * report their status as an int return code, with zero meaning success. The helper methods choose
 * between the index-list and contiguous-range forms of the attribute calls, unpack info arrays,
 * and grow string buffers. The delegate types give the shapes native code expects for solver,
 * logging, memory and thread callbacks.
 */
namespace Gurobi
{
  using System;
  using System.Text;
  using System.Security;
  using System.Runtime.InteropServices;

  // Wrapper around gurobi140.dll.

  [SuppressUnmanagedCodeSecurityAttribute]
  class GurobiDLL
  {

    /// <summary>
    /// Single library file name shared by every DllImport below, so all bindings resolve against
    /// the same native module. The runtime loads that module on the first call to any of these
    /// entry points. Changing this value retargets every entry point at once. If the file cannot be
    /// found, the failure appears as a DllNotFoundException at that first call, not when the class
    /// is loaded. Each import also sets SetLastError, so the marshaller captures the operating
    /// system's last-error value after every call.
    /// </summary>
    private const string gurobiDLL = "gurobi140.dll";

    //********************************************************
    //                      TOP-LEVEL
    //********************************************************

    // GRBversion
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBversion(
                out int                major,
                out int                minor,
                out int                technical
                 );

     // GRBemptyenvadv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBemptyenvadvinternal(
                out IntPtr             env,
                int                    apitype,
                int                    major,
                int                    minor,
                int                    tech,
                malloccbfunc           malloccb,
                calloccbfunc           calloccb,
                realloccbfunc          realloccb,
                freecbfunc             freecb,
                threadcreatecbfunc     threadcreatecb,
                threadjoincbfunc       threadjoin,
                IntPtr                 syscbusrdata
                 );

     // GRBstartenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBstartenv(
                IntPtr                 env
                 );

     // GRBabortstartenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBabortstartenv(
                IntPtr                 env
                 );

     // GRBloadenvadv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBloadenvadv(
                out IntPtr             env,
                string                 logfilename,
                int                    apitype,
                int                    major,
                int                    minor,
                int                    tech,
                string                 server,
                string                 router,
                string                 password,
                string                 group,
                int                    priority,
                int                    idletimeout,
                string                 cloudaccessid,
                string                 cloudsecretkey,
                cbfunc                 callback,
                IntPtr                 usrdata,
                logcbfunc              logcallback,
                IntPtr                 logdata
                 );
    
    // GRBreadmodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBreadmodel(
                IntPtr                 env,
                string                 filename,
                out IntPtr             model
                 );

    // GRBread
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBread(
                IntPtr                 model,
                string                 filename
                 );

    // GRBwrite
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBwrite(
                IntPtr                 model,
                string                 filename
                 );

    // GRBismodelfile
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBismodelfile(
                string                 filename
                 );

    // GRBisattrfile
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBisattrfile(
                string                 filename
                 );

    // GRBsync
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsync(
                IntPtr                 model
                 );

    // GRBcopymodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      IntPtr GRBcopymodel(
                IntPtr                 model
                 );

    // GRBcopymodeltoenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcopymodeltoenv(
                IntPtr                 model,
                IntPtr                 env,
                out IntPtr             copy
                 );

    // GRBfixmodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBfixmodel(
                IntPtr                 model,
                out IntPtr             fixmodel
                 );
                               
    // GRBpresolvemodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBpresolvemodel(
                IntPtr                 model,
                out IntPtr             presolved
                 );
                               
    // GRBfeasibility
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBfeasibility(
                IntPtr                 model,
                out IntPtr             feas
                 );
                               
    // GRBrelaxmodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBrelaxmodel(
                IntPtr                 model,
                out IntPtr             relax
                 );
                               
    // GRBlinearizemodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBlinearizemodel(
                IntPtr                 model,
                out IntPtr             linearized
                 );
                               
    // GRBdualmodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdualmodel(
                IntPtr                 model,
                out IntPtr             dual
                 );
                               
    // GRBsinglescenariomodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsinglescenariomodel(
                IntPtr                 model,
                out IntPtr             singlescenario
                 );
                               
    // GRBfeasrelax
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBfeasrelax(
                IntPtr                 model,
                int                    relaxobjtype,
                int                    minrelax,
                [In] double[]          lbpen,
                [In] double[]          ubpen,
                [In] double[]          rhspen,
                [Out] double[]        feasobjP
                 );

    // GRBreleaselicense
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBreleaselicense(
                IntPtr                 env
                 );

    // GRBfreeenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBfreeenv(
                IntPtr                 env
                 );

    // GRBnewmodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBnewmodel(
                IntPtr                 env, 
                out IntPtr             model, 
                string                 Pname, 
                int                    numvars, 
                [In] double[]          obj,
                [In] double[]          lb, 
                [In] double[]          ub, 
                [In] char[]            vtype,
                [In] string[]          varnames
                 );

    // GRBmsg
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBmsg(
                IntPtr                 env,
                string                 msg
                 );

    // GRBoptimize
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBoptimize(
                IntPtr                 model
                 );

    // GRBoptimizeasync
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBoptimizeasync(
                IntPtr                 model
                 );

    // GRBoptimizebatch
     [DllImport(gurobiDLL, 
                CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern
      int GRBoptimizebatch(
                IntPtr                 model,
                [MarshalAs(UnmanagedType.LPStr)]
                          StringBuilder batchID
                 );

    // GRBconverttofixed
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBconverttofixed(
                IntPtr                 model 
                 );

    // GRBcomputeIIS
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcomputeIIS(
                IntPtr                 model 
                 );

    // GRBtunemodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBtunemodel(
                IntPtr                 model 
                 );

    // GRBtunemodels
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBtunemodels(
                IntPtr                 model,
                int                    nummodels,
                IntPtr[]               models
                 );

    // GRBgettuneresult
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgettuneresult(
                IntPtr                 model,
                int                    n
                 );

    // GRBterminate
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBterminate(
                IntPtr                 model 
                 );

    // GRBcbproceed
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbproceed(
                IntPtr                 cbdata 
                 );

    // GRBfreemodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBfreemodel(
                IntPtr                 model 
                 );

    // GRBaddvar
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddvar(
                IntPtr                 model, 
                int                    nz, 
                [In] int[]             Vind,
                [In] double[]          Vval,
                double                 obj,
                double                 lb, 
                double                 ub, 
                char                   vtype,
                [In] string            Rname
                 );

    // GRBaddvars
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddvars(
                IntPtr                 model, 
                int                    numvars, 
                int                    nz, 
                [In] int[]             Vbeg,
                [In] int[]             Vind,
                [In] double[]          Vval,
                [In] double[]          obj,
                [In] double[]          lb,
                [In] double[]          ub, 
                [In] char[]            Vtype,
                [In] string[]          Vname
                 );

    // GRBaddconstr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddconstr(
                IntPtr                 model,
                int                    nz,
                [In] int[]             Rind,
                [In] double[]          Rval,
                char                   sense,
                double                 Rhs,
                [In] string            Rname
                 );

    // GRBaddconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddconstrs(
                IntPtr                 model,
                int                    numconstrs,
                int                    nz,
                [In] int[]             Cbeg,
                [In] int[]             Cind,
                [In] double[]          Cval,
                [In] char[]            sense,
                [In] double[]          rhs,
                [In] string[]          Cname
                 );

    // GRBaddqconstr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddqconstr(
                IntPtr                 model,
                int                    lnz,
                [In] int[]             Lind,
                [In] double[]          Rval,
                int                    qnz,
                [In] int[]             Qrow,
                [In] int[]             Qcol,
                [In] double[]          Qval,
                char                   sense,
                double                 Rhs,
                [In] string            Rname
                 );

    // GRBaddgenconstrMax
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrMax(
                IntPtr                 model,
                [In] string            Rname,
                int                    resvar,
                int                    nvars,
                [In] int[]             vars,
                double                 constant
                 );

    // GRBaddgenconstrMin
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrMin(
                IntPtr                 model,
                [In] string            Rname,
                int                    resvar,
                int                    nvars,
                [In] int[]             vars,
                double                 constant
                 );

    // GRBaddgenconstrAbs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrAbs(
                IntPtr                 model,
                [In] string            Rname,
                int                    resvar,
                int                    argvar
                 );

    // GRBaddgenconstrAnd
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrAnd(
                IntPtr                 model,
                [In] string            Rname,
                int                    resvar,
                int                    nvars,
                [In] int[]             vars
                 );

    // GRBaddgenconstrOr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrOr(
                IntPtr                 model,
                [In] string            Rname,
                int                    resvar,
                int                    nvars,
                [In] int[]             vars
                 );

    // GRBaddgenconstrNorm
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrNorm(
                IntPtr                 model,
                [In] string            Rname,
                int                    resvar,
                int                    nvars,
                [In] int[]             vars,
                double                 which
                 );

    // GRBaddgenconstrIndicator
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrIndicator(
                IntPtr                 model,
                [In] string            Rname,
                int                    binvar,
                int                    binval,
                int                    nvars,
                [In] int[]             vars,
                [In] double[]          vals,
                char                   sense,
                double                 rhs
                 );

    // GRBaddgenconstrPWL
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrPWL(
                IntPtr                 model,
                [In] string            Rname,
                int                    xvar,
                int                    yvar,
                int                    npts,
                [In] double[]          xpts,
                [In] double[]          ypts
                 );

    // GRBaddgenconstrPoly
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrPoly(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                int                    plen,
                [In] double[]          p,
                [In] string            options
                 );

    // GRBaddgenconstrExpA
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrExpA(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                double                 a,
                [In] string            options
                 );

    // GRBaddgenconstrLogA
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrLogA(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                double                 a,
                [In] string            options
                 );

    // GRBaddgenconstrPow
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrPow(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                double                 a,
                [In] string            options
                 );

    // GRBaddgenconstrExp
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrExp(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                [In] string            options
                 );

    // GRBaddgenconstrLog
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrLog(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                [In] string            options
                 );

    // GRBaddgenconstrSin
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrSin(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                [In] string            options
                 );

    // GRBaddgenconstrCos
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrCos(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                [In] string            options
                 );

    // GRBaddgenconstrTan
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrTan(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                [In] string            options
                 );

    // GRBaddgenconstrLogistic
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrLogistic(
                IntPtr                 model,
                [In] string            name,
                int                    xvar,
                int                    yvar,
                [In] string            options
                 );

    // GRBaddgenconstrNL
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddgenconstrNL(
                IntPtr                 model,
                [In] string            name,
                int                    yvar,
                int                    nnodes,
                [In] int[]             opcode,
                [In] double[]          data,
                [In] int[]             parent
                 );

    // GRBaddrangeconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddrangeconstrs(
                IntPtr                 model,
                int                    numconstrs,
                int                    nz,
                [In] int[]             Cbeg,
                [In] int[]             Cind,
                [In] double[]          Cval,
                [In] double[]          lhs,
                [In] double[]          rhs,
                [In] string[]          Cname
                 );

    // GRBaddsos
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddsos(
                IntPtr                 model,
                int                    numsos,
                int                    nummembers,
                [In] int[]             SOStype,
                [In] int[]             SOSbeg,
                [In] int[]             SOSind,
                [In] double[]          SOSweight
                 );

    // GRBaddqpterms
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddqpterms(
                IntPtr                 model,
                int                    qnz,
                [In] int[]             qrow,
                [In] int[]             qcol,
                [In] double[]          qval
                 );

    // GRBsetobjective
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetobjective(
                IntPtr                 model,
                int                    sense,
                double                 objcon,
                int                    lnz,
                [In] int[]             lind,
                [In] double[]          lval,
                int                    qnz,
                [In] int[]             qrow,
                [In] int[]             qcol,
                [In] double[]          qval
                 );

    // GRBsetobjectiven
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetobjectiven(
                IntPtr                 model,
                int                    index,
                int                    priority,
                double                 weight,
                double                 abstol,
                double                 reltol,
                string                 name,
                double                 objcon,
                int                    lnz,
                [In] int[]             lind,
                [In] double[]          lval
                 );

    // GRBsetpwlobj
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetpwlobj(
                IntPtr                 model,
                int                    col,
                int                    npoints,
                [In] double[]          ptval,
                [In] double[]          ptobj
                 );

    // GRBgetpwlobj
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetpwlobj(
                IntPtr                 model,
                int                    col,
                out int                npoints,
                [In] double[]          ptval,
                [In] double[]          ptobj
                 );

    // GRBsetnlobj
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetnlobj(
                IntPtr                 model,
                int                    nnodes,
                [In] int[]             opcode,
                [In] double[]          data,
                [In] int[]             parent
                 );

    // GRBgetnlobj
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetnlobj(
                IntPtr                 model,
                out int                nnodes,
                [Out] int[]            opcode,
                [Out] double[]         data,
                [Out] int[]            parent
                 );

    // GRBdelnlobj
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelnlobj(
                IntPtr                 model
                 );

    // GRBaddnlconstr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBaddnlconstr(
                IntPtr                 model,
                int                    nnodes,
                [In] int[]             opcode,
                [In] double[]          data,
                [In] int[]             parent,
                char                   sense,
                double                 rhs,
                [In] string            name
                 );

    // GRBgetnlconstr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetnlconstr(
                IntPtr                 model,
                int                    index,
                out int                nnodes,
                [Out] int[]            opcode,
                [Out] double[]         data,
                [Out] int[]            parent
                 );

    // GRBgetnlconstrbyname
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetnlconstrbyname(
                IntPtr                 model,
                string                 name,
                out int                index
                 );

    // GRBdelnlconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelnlconstrs(
                IntPtr                 model,
                int                    len,
                [In] int[]             ind 
                 );

    // GRBgetcoeff
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetcoeff(
                IntPtr                 model,     
                int                    cind, 
                int                    vind, 
                out double             val 
                 );

    // GRBgetvars
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetvars(
                IntPtr                 model, 
                out int                nz, 
                [Out] int[]            Vbeg, 
                [Out] int[]            Vind, 
                [Out] double[]         Vval, 
                int                    start, 
                int                    len
                 );

    // GRBgetvarbyname
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetvarbyname(
                IntPtr                 model,
                string                 name,
                out int                index
                 );

    // GRBgetconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetconstrs(
                IntPtr                 model,
                out int                nz, 
                [Out] int[]            Cbeg,
                [Out] int[]            Cind,
                [Out] double[]         Cval,
                int                    start, 
                int                    len
                 );

    // GRBgetconstrbyname
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetconstrbyname(
                IntPtr                 model,
                string                 name,
                out int                index
                 );

    // GRBgetsos
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetsos(
                IntPtr                 model,
                out int                nmembers,
                [Out] int[]            SOStype,
                [Out] int[]            SOSbeg,
                [Out] int[]            SOSind,
                [Out] double[]         SOSweight,
                int                    start,
                int                    len
                 );

    // GRBgetqconstr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetqconstr(
                IntPtr                 model,
                int                    qconstrno,
                ref int                lnz,
                [Out] int[]            lind,
                [Out] double[]         lval,
                ref int                qnz,
                [Out] int[]            qrow,
                [Out] int[]            qcol,
                [Out] double[]         qval
                 );

    // GRBgetq
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetq(
                IntPtr                 model,
                out int                qnz,
                [Out] int[]            qrow,
                [Out] int[]            qcol,
                [Out] double[]         qval
                 );

    // GRBgetgenconstrMax
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrMax(
                IntPtr                 model,
                int                    gcindex,
                out  int               resvar,
                out  int               nvars,
                [Out] int[]            vars,
                out  double            constant
                 );

    // GRBgetgenconstrMin
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrMin(
                IntPtr                 model,
                int                    gcindex,
                out  int               resvar,
                out  int               nvars,
                [Out] int[]            vars,
                out  double            constant
                 );

    // GRBgetgenconstrAbs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrAbs(
                IntPtr                 model,
                int                    gcindex,
                out  int               resvar,
                out  int               argvar
                 );

    // GRBgetgenconstrAnd
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrAnd(
                IntPtr                 model,
                int                    gcindex,
                out  int               resvar,
                out  int               nvars,
                [Out] int[]            vars
                 );

    // GRBgetgenconstrOr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrOr(
                IntPtr                 model,
                int                    gcindex,
                out  int               resvar,
                out  int               nvars,
                [Out] int[]            vars
                 );

    // GRBgetgenconstrNorm
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrNorm(
                IntPtr                 model,
                int                    gcindex,
                out  int               resvar,
                out  int               nvars,
                [Out] int[]            vars,
                out  double            which
                 );

    // GRBgetgenconstrIndicator
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrIndicator(
                IntPtr                 model,
                int                    gcindex,
                out  int               binvar,
                out  int               binval,
                out  int               nvars,
                [Out] int[]            vars,
                [Out] double[]         vals,
                out  char              sense,
                out  double            rhs
                 );

    // GRBgetgenconstrPWL
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrPWL(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar,
                out  int               npts,
                [Out] double[]         xpts,
                [Out] double[]         ypts
                 );

    // GRBgetgenconstrPoly
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrPoly(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar,
                out  int               plen,
                [Out] double[]         p
                 );

    // GRBgetgenconstrExpA
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrExpA(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar,
                out  double            a
                 );

    // GRBgetgenconstrLogA
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrLogA(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar,
                out  double            a
                 );

    // GRBgetgenconstrPow
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrPow(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar,
                out  double            a
                 );

    // GRBgetgenconstrExp
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrExp(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar
                 );

    // GRBgetgenconstrLog
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrLog(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar
                 );

    // GRBgetgenconstrSin
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrSin(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar
                 );

    // GRBgetgenconstrCos
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrCos(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar
                 );

    // GRBgetgenconstrTan
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrTan(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar
                 );

    // GRBgetgenconstrLogistic
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrLogistic(
                IntPtr                 model,
                int                    gcindex,
                out  int               xvar,
                out  int               yvar
                 );

    // GRBgetgenconstrNL
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetgenconstrNL(
                IntPtr                 model,
                int                    gcindex,
                out  int               yvar,
                out  int               nnodes,
                [Out] int[]            opcode,
                [Out] double[]         data,
                [Out] int[]            parent
                 );

    // GRBchgcoeffs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBchgcoeffs(
                IntPtr                 model, 
                int                    numchgs,
                [In] int[]             cind,  
                [In] int[]             vind, 
                [In] double[]          val
                 );
    
    // GRBdelvars 
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelvars(
                IntPtr                 model, 
                int                    numvars, 
                [In] int[]             indices
                 );
    
    // GRBdelconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelconstrs(
                IntPtr                 model,
                int                    numconstrs,
                [In] int[]             indices
                 );
    
    // GRBdelqconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelqconstrs(
                IntPtr                 model,
                int                    numqconstrs,
                [In] int[]             indices
                 );
    
    // GRBdelgenconstrs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelgenconstrs(
                IntPtr                 model,
                int                    numgenconstrs,
                [In] int[]             indices
                 );
    
    // GRBdelsos
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelsos(
                IntPtr                 model,
                int                    numsos,
                [In] int[]             indices
                 );

    // GRBdelq
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdelq(
                IntPtr                 model
                 );

    // GRBgetattrinfo
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetattrinfo(
                IntPtr                 model,
                string                 attrname,
                out int                datatype,
                out int                size,
                out int                settable
                 );

    // GRBgetcharattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetcharattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                out char               value
                 );

    // GRBgetcharattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetcharattrlist(
                IntPtr                 model,
                string                 attrname,
                int                    len,
                [In] int[]             ind,
                [Out] byte[]           values
                 );

    // GRBgetcharattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetcharattrarray(
                IntPtr                 model,
                string                 attrname,
                int                    start,
                int                    len,
                [Out] byte[]           values
                 );

    // GRBsetcharattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetcharattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                char                   value
                 );

    // GRBsetcharattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetcharattrlist(
                IntPtr                 model,
                string                 attrname,
                int                    len,
                [In] int[]             ind,
                [In] char[]            value
                 );

    // GRBsetcharattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetcharattrarray(
                IntPtr                 model,
                string                 attrname,
                int                    start,
                int                    len,
                [In] char[]            value
                 );

    // GRBgetintattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetintattr(
                IntPtr                 model,
                string                 attrname,
                out int                value
                 );
    
    // GRBgetintattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetintattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                out int                value
                 );

    // GRBgetintattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetintattrarray(
                IntPtr                 model,
                string                 attrname,
                int                    start,
                int                    len,
                [Out] int[]            values
                 );

    // GRBgetintattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetintattrlist( 
                IntPtr                 model, 
                string                 attrname,
                int                    len, 
                [In] int[]             ind, 
                [Out] int[]            values
                 );

    // GRBsetintattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetintattr(
                IntPtr                 model,
                string                 attrname, 
                int                    newvalue
                 );

    // GRBsetintattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetintattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                int                    value
                 );

    // GRBsetintattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetintattrlist( 
                IntPtr                 model,
                string                 attrname,
                int                    len, 
                [In] int[]             ind, 
                [In] int[]             newvalues
                 );

    // GRBsetintattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetintattrarray( 
                IntPtr                 model,
                string                 attrname,
                int                    start,
                int                    len, 
                [In] int[]             newvalues
                 );

    // GRBgetdblattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetdblattr(
                IntPtr                 model,
                string                 attrname, 
                out double             value
                 );
    
    // GRBgetdblattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetdblattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                out double             value
                 );

    // GRBgetdblattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetdblattrarray(
                IntPtr                 model,
                string                 attrname,
                int                    start,
                int                    len,
                [Out] double[]         value
                 );

    // GRBgetdblattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetdblattrlist( 
                IntPtr                 model, 
                string                 attrname,
                int                    len, 
                [In] int[]             ind, 
                [Out] double[]         value
                 );

    // GRBsetdblattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetdblattr(
                IntPtr                 model,
                string                 attrname, 
                double                 value
                 );

    // GRBsetdblattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetdblattrelement(
                IntPtr                 model,
                string                 attrname, 
                int                    element,
                double                 newvalue
                 );

    // GRBsetdblattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetdblattrlist( 
                IntPtr                 model,
                string                 attrname, 
                int                    len, 
                [In] int[]             ind, 
                [In] double[]          newvalues
                 );

    // GRBsetdblattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetdblattrarray( 
                IntPtr                 model,
                string                 attrname, 
                int                    start,
                int                    len, 
                [In] double[]          newvalues
                 );
    
    // GRBgetstrattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetstrattr(
                IntPtr                 model,
                string                 attrname,
                out IntPtr             value
                 );

    // GRBgetjsonsolution
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetjsonsolution(
                IntPtr                 model,
                out IntPtr             value
                 );

    // GRBfree
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBfree(
                IntPtr                 ptr
                 );

    // GRBgetstrattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetstrattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                out IntPtr             value
                 );


    // GRBgetstrattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetstrattrlist(
                IntPtr                 model,
                string                 attrname,
                int                    len,
                [In] int[]             ind,
                [Out] IntPtr[]         value
                 );

    // GRBgetstrattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetstrattrarray(
                IntPtr                 model,
                string                 attrname,
                int                    start,
                int                    len,
                [Out] IntPtr[]         value
                 );

    // GRBsetstrattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetstrattr(
                IntPtr                 model,
                string                 attrname,
                [In] string            newvalue
                 );

    // GRBsetstrattrelement
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetstrattrelement(
                IntPtr                 model,
                string                 attrname,
                int                    element,
                [In] string            newvalue
                 );

    // GRBsetstrattrlist
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetstrattrlist(
                IntPtr                 model, 
                string                 attrname,
                int                    len, 
                [In] int[]             ind, 
                [In] string[]          newvalues
                 );

    // GRBsetstrattrarray
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetstrattrarray( 
                IntPtr                 model,
                string                 attrname, 
                int                    start,
                int                    len, 
                [In] string[]          newvalues
                 );

    // GRBprefetchattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBprefetchattr( 
                IntPtr                 model,
                string                 attrname
                 );

    // GRBgetenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      IntPtr GRBgetenv(
                IntPtr                 model
                 );

    // GRBgetconcurrentenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      IntPtr GRBgetconcurrentenv( 
                IntPtr                 model,
                int                    num
                 );

    // GRBdiscardconcurrentenvs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBdiscardconcurrentenvs(
                IntPtr                 model
                 );


    // GRBgetmultiobjenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      IntPtr GRBgetmultiobjenv(
                IntPtr                 model,
                int                    num
                 );

    // GRBdiscardmultiobjenvs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBdiscardmultiobjenvs(
                IntPtr                 model
                 );

    // GRBgettuneenv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      IntPtr GRBgettuneenv( 
                IntPtr                 env,
                int                    num
                 );

    // GRBdiscardtuneenvs
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      void GRBdiscardtuneenvs(
                IntPtr                 env
                 );

    // GRBgeterrormsg
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      IntPtr GRBgeterrormsg(
                IntPtr                 env
                 );

    // GRBresetparams
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBresetparams(
                IntPtr                 env
                 );

    // GRBreadparams
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBreadparams(
                IntPtr                 env, 
                string                 paramfile
                 );

    // GRBwriteparams
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBwriteparams(
                IntPtr                 env, 
                string                 paramfile
                 );

    // GRBgetintparaminfo
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetintparaminfo(
                IntPtr                 env,
                string                 paramname,
                out int                value,
                out int                minvalue,
                out int                maxvalue, 
                out int                defvalue
                 );

    // GRBgetintparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetintparam(
                IntPtr                 model,
                string                 paramname,
                out int                value
                 );

    // GRBsetintparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetintparam(
                IntPtr                 model,
                string                 paramname,
                int                    newvalue
                 );

    // GRBgetdblparaminfo
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetdblparaminfo(
                IntPtr                 env,
                string                 paramname,
                out double             value,
                out double             minvalue,
                out double             maxvalue, 
                out double             defvalue
                 );

    // GRBgetdblparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetdblparam(
                IntPtr                 model,
                string                 paramname,
                out double             value
                 );

    // GRBsetdblparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetdblparam(
                IntPtr                 model,
                string                 paramname,
                double                 newvalue
                 );

    // GRBgetstrparaminfo
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetstrparaminfo(
                IntPtr                 env,
                string                 paramname, 
                [Out] StringBuilder    value, 
                [Out] StringBuilder    defvalue
                 );

    // GRBgetlongstrparam
     [DllImport(gurobiDLL, 
                CharSet = CharSet.Ansi, SetLastError = true)]
    public static extern
      int GRBgetlongstrparam(
                IntPtr                 env,
                string                 paramname, 
                [MarshalAs(UnmanagedType.LPStr)][Out]
                          StringBuilder value, 
                int                    len,
                out int                requiredlen
                 );

    // GRBsetstrparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetstrparam(
                IntPtr                 model,
                string                 paramname,
                string                 newvalue
                 );

    // GRBsetparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetparam(
                IntPtr                 model,
                string                 paramname,
                string                 newvalue
                 );

    // GRBupdatemodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBupdatemodel(
                IntPtr                 model
                 );

    // GRBcheckmodel
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcheckmodel(
                IntPtr                 model
                 );

    // GRBclean2
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBclean2(
                ref int                len,
                [In, Out] int[]        ind, 
                [In, Out] double[]     val
                 );

    // GRBclean3
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBclean3(
                ref int                len,
                [In, Out] int[]        ind1, 
                [In, Out] int[]        ind2, 
                [In, Out] double[]     val
                 );

    // GRBreset
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBreset(
                IntPtr                 model,
                int                    clearall
                 );

    // GRBgetcbwhatinfo
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetcbwhatinfo(
                IntPtr                 cbdata,
                int                    what,
                out int                cbtype,
                out int                cbsize
                 );

    // GRBcbget

     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbget(
                IntPtr                 cbdata,
                int                    where,
                int                    what,
                out int                result
                 );

     /// <summary>
     /// Second overload of the same native GRBcbget export; it differs only in the managed type of
     /// the out slot, so here the native code receives a pointer to an 8-byte double instead of a
     /// 4-byte int. The right overload depends on the type that native code writes for the
     /// requested what code, which GRBgetcbwhatinfo reports as cbtype and cbsize. Choosing the
     /// wrong overload makes native code write a value of the wrong width into the managed
     /// variable.
     /// </summary>
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbget(
                IntPtr                 cbdata,
                int                    where,
                int                    what,
                out double             result
                 );

     /// <summary>
     /// Overload for what codes whose result is a pointer, such as native text or a native buffer.
     /// The IntPtr comes back unread, and converting it, for example with Marshal.PtrToStringAnsi,
     /// is left to the caller inside the callback that received cbdata.
     /// </summary>
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbget(
                IntPtr                 cbdata,
                int                    where,
                int                    what,
                out IntPtr             result
                 );

     /// <summary>
     /// Overload for what codes that fill an array. A double[] is blittable, so the marshaller pins
     /// it and passes the address of its first element, and native code writes straight into it.
     /// The array must already hold at least as many elements as native code writes for that what
     /// code; GRBgetcbwhatinfo's cbsize describes that amount, and nothing here checks the length.
     /// </summary>
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbget(
                IntPtr                 cbdata,
                int                    where,
                int                    what,
                [Out] double[]         result
                 );

    // GRBcbcut
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbcut(
                IntPtr                 cbdata,
                int                    cutlen,
                [In] int[]             cutind,
                [In] double[]          cutval,
                char                   cutsense,
                double                 cutrhs
                 );

    // GRBcblazy
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcblazy(
                IntPtr                 cbdata,
                int                    cutlen,      
                [In] int[]             cutind,
                [In] double[]          cutval,   
                char                   cutsense,
                double                 cutrhs
                 );

    // GRBcbsolution
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbsolution(
                IntPtr                 cbdata,
                [In] double[]          sol,
                out double             objval
                 );

    // GRBsetcallbackfuncadv
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBsetcallbackfuncadv(
                IntPtr                 model,
                cbfunc                 callback,
                IntPtr                 usrdata,
                uint                   wheres
                 );
    
    // GRBcbstoponemultiobj
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbstoponemultiobj(
                IntPtr                 model,
                IntPtr                 cbdata,
                int                    objnum
                 );

    // GRBcbsetintparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbsetintparam(
                IntPtr                 cbdata,
                string                 paramname,
                int                    newvalue
                 );

    // GRBcbsetdblparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbsetdblparam(
                IntPtr                 cbdata,
                string                 paramname,
                double                 newvalue
                 );

    // GRBcbsetstrparam
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBcbsetstrparam(
                IntPtr                 cbdata,
                string                 paramname,
                string                 newvalue
                 );

    // GRBfreebatch
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBfreebatch(
                IntPtr                 batch
                 );

    // GRBgetbatch
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetbatch(
                IntPtr                 env,
                string                 batchID,
                out IntPtr             batch
                 );

    // GRBretrybatch
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBretrybatch(
                IntPtr                 batch
                 );

    // GRBabortbatch
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBabortbatch(
                IntPtr                 batch
                 );

    // GRBdiscardbatch
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBdiscardbatch(
                IntPtr                 batch
                 );

    // GRBupdatebatch
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBupdatebatch(
                IntPtr                 batch
                 );

    // GRBgetbatchjsonsolution
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetbatchjsonsolution(
                IntPtr                 batch,
                out IntPtr             jsonsolP
                 );

    // GRBwritebatchjsonsolution
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBwritebatchjsonsolution(
                IntPtr                 batch,
                string                 filename
                 );

    // GRBgetbatchstrattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetbatchstrattr(
                IntPtr                 model,
                string                 attrname,
                out IntPtr             value
                 );

    // GRBgetbatchintattr
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetbatchintattr(
                IntPtr                 model,
                string                 attrname,
                out int                value
                 );

    // GRBgetwlstokenlifespan
     [DllImport(gurobiDLL, SetLastError = true)]
    public static extern
      int GRBgetwlstokenlifespan(
                IntPtr                 env,
                out int                value
                 );

    //********************************************************
    //              NON-DLL INTERFACE FUNCTIONS
    //********************************************************

    public static int getcharattrlist( IntPtr model, string attrname,
                                       int start, int len,
                                       int[] ind, char[] value )
    {
      // Reads char attribute values, by index list or by contiguous range, into a managed char[].
      // Native code writes one byte per element while a C# char is two bytes, so the values land
      // first in a byte buffer and are widened afterwards. Both branches of the if below assign
      // this status, which is what lets C# accept the return without an initializer.
      int error;

      // Holds one byte per requested element and is sized by len, not by value.Length. value must
      // hold at least len entries or the copy loop throws IndexOutOfRangeException, and in list
      // form ind must supply len indices. A new array starts zeroed; a len of zero gives an empty
      // buffer and no loop iterations.
      byte[] bvalue = new byte[len];

      // -1 is the sentinel for the index-list form. GRBgetcharattrlist reads the elements named in
      // ind, in the order given, and ignores start. Any other start reads elements start through
      // start+len-1 and ignores ind. Example: start -1, ind {7, 2}, len 2 yields element 7 then
      // element 2; start 3, len 2 yields elements 3 and 4.
      if ( start == -1 )
        error = GRBgetcharattrlist( model, attrname, len, ind, bvalue );
      else
        error = GRBgetcharattrarray( model, attrname, start, len, bvalue );

      // Runs whether or not the native call returned an error, so on a nonzero status value still
      // receives len entries copied from bvalue. Callers test the returned code before trusting
      // value.
      for ( int i = 0; i < len; i++ )
      {
        // Convert.ToChar on a byte maps the byte's numeric value directly to the char with the
        // same code, so byte 66 becomes 'B'. No encoding or code page is applied, and every byte
        // value from 0 to 255 converts without an exception.
        value[i] = System.Convert.ToChar( bvalue[i] );
      }

      // Returns the native status code unchanged, zero on success; this helper adds no error
      // handling of its own.
      return error;
    }

    /// <summary>
    /// Fetches int attribute values by index list or by contiguous range, chosen by the same start
    /// == -1 sentinel as the char reader. int[] is blittable, so the native call writes straight
    /// into value, with no intermediate buffer or conversion step.
    /// </summary>
    public static int getintattrlist( IntPtr model, string attrname,
                                      int start, int len,
                                      int[] ind, int[] value )
    {
      // Assigned by exactly one branch of the following if; the return compiles only because both
      // branches set it.
      int error;

      // -1 selects GRBgetintattrlist, with ind supplying len element indices. Any other value
      // selects GRBgetintattrarray over elements start to start+len-1, and ind is not passed at
      // all. value must hold at least len elements in either case.
      if ( start == -1 )
        error = GRBgetintattrlist( model, attrname, len, ind, value );
      else
        error = GRBgetintattrarray( model, attrname, start, len, value );

      // Passes the native status through; callers check it before reading value.
      return error;
    }

    /// <summary>
    /// Double-attribute counterpart of the int reader: start == -1 reads the elements listed in
    /// ind, and any other start reads a contiguous block of len elements beginning at start.
    /// double[] is blittable, so value is filled in place.
    /// </summary>
    public static int getdblattrlist( IntPtr model, string attrname,
                                      int start, int len,
                                      int[] ind, double[] value )
    {
      // Holds the status from whichever native call the branch below makes.
      int error;

      // Example: start 0, len 5 reads elements 0 to 4 through GRBgetdblattrarray. Start -1, len 3,
      // ind {4, 0, 9} reads those three elements through GRBgetdblattrlist, in that order, into
      // value[0] to value[2].
      if ( start == -1 )
        error = GRBgetdblattrlist( model, attrname, len, ind, value );
      else
        error = GRBgetdblattrarray( model, attrname, start, len, value );

      // Native status code, returned as is.
      return error;
    }

    /// <summary>
    /// String-attribute reader that hands back raw native pointers rather than managed strings.
    /// Each IntPtr in value points to native text, and turning it into a string, for example with
    /// Marshal.PtrToStringAnsi as getstrattrelement does, is up to the caller.
    /// </summary>
    public static int getstrattrlist( IntPtr model, string attrname,
                                      int start, int len,
                                      int[] ind, IntPtr[] value )
    {
      // Set by the list branch or the range branch below.
      int error;

      // start == -1 picks the list form driven by ind; any other start picks the range form, which
      // reads len entries beginning at start. value must have at least len slots, because native
      // code writes that many pointers into it.
      if ( start == -1 )
        error = GRBgetstrattrlist( model, attrname, len, ind, value );
      else
        error = GRBgetstrattrarray( model, attrname, start, len, value );

      // Status code as returned by the native call.
      return error;
    }

    /// <summary>
    /// Writes char attribute values by index list or by range. Unlike the char reader, it passes
    /// value straight through as a char[]. Under the default Ansi character set of these imports,
    /// the marshaller narrows each char to a single byte, so only characters that exist in the
    /// current ANSI code page arrive intact.
    /// </summary>
    public static int setcharattrlist( IntPtr model, string attrname,
                                       int start, int len,
                                       int[] ind, char[] value )
    {
      // Assigned by whichever native setter the branch below calls.
      int error;

      // -1 routes to GRBsetcharattrlist, where ind[i] names the element that receives value[i].
      // Any other start routes to GRBsetcharattrarray, where value[i] goes to element start+i.
      // Example: start 10, len 3 writes elements 10, 11 and 12 from value[0], value[1] and
      // value[2].
      if ( start == -1 )
        error = GRBsetcharattrlist( model, attrname, len, ind, value );
      else
        error = GRBsetcharattrarray( model, attrname, start, len, value );

      // Native status code, passed back unchanged.
      return error;
    }

    /// <summary>
    /// Writes int attribute values using the same -1 sentinel. The list form pairs ind[i] with
    /// value[i]; the range form writes value[0] to value[len-1] into elements start onward.
    /// </summary>
    public static int setintattrlist( IntPtr model, string attrname,
                                      int start, int len,
                                      int[] ind, int[] value )
    {
      // Declared without a value because both branches below assign it.
      int error;

      // Example: start -1, len 2, ind {5, 1}, value {0, 1} sets element 5 to 0 and element 1 to 1.
      // Start 5, len 2 with the same value sets element 5 to 0 and element 6 to 1.
      if ( start == -1 )
        error = GRBsetintattrlist( model, attrname, len, ind, value );
      else
        error = GRBsetintattrarray( model, attrname, start, len, value );

      // Status code from the native setter.
      return error;
    }

    /// <summary>
    /// Double-attribute writer with the same dispatch. Both arrays are blittable, so the native
    /// call reads ind and value directly, without conversion.
    /// </summary>
    public static int setdblattrlist( IntPtr model, string attrname,
                                      int start, int len,
                                      int[] ind, double[] value )
    {
      // Assigned in the branch below.
      int error;

      // start == -1 sends ind and value to GRBsetdblattrlist. Any other start uses
      // GRBsetdblattrarray, which writes value[i] to element start+i for each i below len and
      // never sees ind.
      if ( start == -1 )
        error = GRBsetdblattrlist( model, attrname, len, ind, value );
      else
        error = GRBsetdblattrarray( model, attrname, start, len, value );

      // Returns the native status untouched.
      return error;
    }

    /// <summary>
    /// String-attribute writer. Each managed string in value is marshaled to a native ANSI string
    /// for the duration of the call, following the default character set of the import. The list or
    /// range form is chosen by the start sentinel, as in the other helpers.
    /// </summary>
    public static int setstrattrlist( IntPtr model, string attrname,
                                      int start, int len,
                                      int[] ind, string[] value )
    {
      // Set by the branch that follows.
      int error;

      // With -1, element ind[i] receives value[i]; with any other start, element start+i receives
      // value[i], for i from 0 to len-1.
      if ( start == -1 )
        error = GRBsetstrattrlist( model, attrname, len, ind, value );
      else
        error = GRBsetstrattrarray( model, attrname, start, len, value );

      // Native status code.
      return error;
    }

    /// <summary>
    /// Unpacks GRBgetattrinfo's three out results into a caller-supplied array, in the order of
    /// that function's parameters: info[0] receives datatype, info[1] size and info[2] settable.
    /// info must hold at least three elements. A shorter or null array throws when the element
    /// references are evaluated, before the native call runs.
    /// </summary>
    public static int getattrinfo( IntPtr model,
                                   string attrname,
                                   int[] info )
    {
      // Each out argument is bound to one array element, so the three results are stored directly
      // into info without separate local variables.
      int error = GRBgetattrinfo(model, attrname,
               out info[0], out info[1], out info[2]);

      // Status code; info is read only after checking it.
      return error;
    }

    /// <summary>
    /// Collects an int parameter's current, minimum, maximum and default values into info[0]
    /// through info[3], following the order of GRBgetintparaminfo's out parameters. info needs at
    /// least four elements.
    /// </summary>
    public static int getintparaminfo( IntPtr env,
                                       string paramname,
                                       int[] info )
    {
      // Each out info[k] binds one element, so a single native call fills all four slots.
      int error = GRBgetintparaminfo(env, paramname, 
               out info[0], out info[1], out info[2], out info[3]);

      // Native status, zero on success.
      return error;
    }

    /// <summary>
    /// Double-valued counterpart of getintparaminfo: info[0] holds the current value, info[1] the
    /// minimum, info[2] the maximum and info[3] the default. The array needs the same minimum
    /// length of four.
    /// </summary>
    public static int getdblparaminfo( IntPtr env,
                                       string paramname,
                                       double[] info )
    {
      // The four element references are checked against info's bounds before the native call
      // starts, so a short array fails without touching native code.
      int error = GRBgetdblparaminfo(env, paramname,
               out info[0], out info[1], out info[2], out info[3]);

      // Status code returned as is.
      return error;
    }

    /// <summary>
    /// Reads a string parameter of any length through GRBgetlongstrparam, which takes a buffer
    /// length and reports the length the value requires. It tries a fixed-size buffer first and
    /// retries once with a buffer grown to fit. A short value costs one native call and a long one
    /// costs two.
    /// </summary>
    public static int getstrparam(IntPtr env, string paramname, out string valueP)
    {
      // Initial buffer. Its capacity is passed as the len argument, which tells native code how
      // many bytes it may write.
      StringBuilder sb = new StringBuilder(512);
      // Gives the out parameter a value before any return, as C# requires, so an error from either
      // native call still leaves valueP assigned.
      valueP = sb.ToString();
      // Filled by each native call with the length the value requires, and compared against the
      // buffer capacity below.
      int reqlen;

      // The import uses Ansi with LPStr marshaling, so the builder is passed as a single-byte
      // buffer of sb.Capacity bytes, and the text written into it is copied back into sb after the
      // call.
      int error = GRBgetlongstrparam(env, paramname, sb, sb.Capacity, out reqlen);
      // On failure the method returns at once; reqlen is not consulted and valueP keeps its
      // initial value.
      if (error != 0)
        return error;

      // The test is >= and the new capacity is reqlen+1, which leaves room for one byte past
      // reqlen. Example: a value reported with reqlen 600 meets 600 >= 512, so the buffer grows to
      // 601 and the call repeats. A reqlen of 100 keeps the first result.
      if (reqlen >= sb.Capacity)
      {
        // Raising Capacity enlarges the builder's buffer, and the retry passes this new capacity
        // as len.
        sb.Capacity = reqlen+1;

        // Second and final attempt. The code does not loop, so the result of this call is used as
        // is.
        error = GRBgetlongstrparam(env, paramname, sb, sb.Capacity, out reqlen);
        // A failure on the retry returns its error code, and valueP still holds its initial value.
        if (error != 0)
          return error;
      }

      // The builder's contents reach the out string only after a successful call, replacing the
      // value assigned at the start.
      valueP = sb.ToString();
      return error;
    }

    /// <summary>
    /// Fetches a string parameter's current and default values into info[0] and info[1]. Unlike
    /// getstrparam, it passes two builders with a fixed capacity of 512, gives the native call no
    /// length argument and never retries.
    /// </summary>
    public static int getstrparaminfo( IntPtr env,
                                       string paramname,
                                       string[] info )
    {
      // Receives the current value; it is marshaled as an ANSI buffer of its capacity.
      StringBuilder value = new StringBuilder(512);
      // Receives the default value and has the same capacity as the current-value buffer.
      StringBuilder defvalue = new StringBuilder(512);

      // One native call fills both builders.
      int error = GRBgetstrparaminfo(env, paramname, value, defvalue);
      // Copied into info without first checking error, so after a failure info[0] holds whatever
      // the builder contains. info must have at least two elements.
      info[0] = value.ToString();
      // Same unconditional copy, this time of the default value into the second slot.
      info[1] = defvalue.ToString();

      // Callers check this status to know whether info holds values read from the parameter.
      return error;
    }

    /// <summary>
    /// Reads one string attribute element and converts it to a managed string, returning the native
    /// status. Unlike getstrattrlist, the caller receives text rather than a pointer.
    /// </summary>
    public static int getstrattrelement( IntPtr model,
                                         string attrname, int index,
                                         out string result )
    {
      // Starts as the null pointer, so the test below can tell whether native code supplied a
      // string.
      IntPtr val = IntPtr.Zero;
      // On success, val points to native text for element index of attrname.
      int error = GRBgetstrattrelement( model, attrname, index, out val );

      // Converts only when the call succeeded and the pointer is non-null. PtrToStringAnsi reads
      // bytes up to the terminating null and copies them into a new managed string. Any other
      // outcome assigns the literal in the else branch, so result is always set and never null.
      if ( error == 0 && val != IntPtr.Zero )
        result = Marshal.PtrToStringAnsi( val );
      else
        result = "";

      // Status from GRBgetstrattrelement, returned even when result was set from the fallback
      // branch.
      return error;
    }

    /// <summary>
    /// Adds a batch of linear constraints given in compressed sparse row form and chooses the
    /// native call by whether lhs is supplied. With lhs, each constraint becomes a range lhs[i]
    /// &lt;= row &lt;= rhs[i] and sense is not passed. Without lhs, each row is compared with
    /// rhs[i] using sense[i]. The caller's arrays go to the native call untouched.
    /// </summary>
    public static int addconstrs( IntPtr model, int numconstrs, int numnz,
                                  int[] cbeg, int[] cind, double[] cval,
                                  char[] sense, double[] lhs, double[] rhs,
                                  string[] cnames)
    {
        // A null lhs is the switch. cbeg[i] gives the offset of constraint i's nonzeros within
        // cind and cval. Example: with numconstrs 2, cbeg {0, 3} and numnz 5, constraint 0 uses
        // entries 0 to 2 and constraint 1 uses entries 3 and 4.
        if (lhs != null)
            return GurobiDLL.GRBaddrangeconstrs(model, numconstrs, numnz, cbeg, cind, cval, lhs, rhs, cnames);
        else
            return GurobiDLL.GRBaddconstrs(model, numconstrs, numnz, cbeg, cind, cval, sense, rhs, cnames);
    }

    //********************************************************
    //                     CALLBACK TYPES
    //********************************************************

    public delegate IntPtr calloccbfunc( int nmemb, int size, IntPtr cbdata );

    /// <summary>
    /// Shape of the optimization callback passed to GRBloadenvadv and GRBsetcallbackfuncadv. Native
    /// code invokes it with the model, a cbdata handle that the GRBcb functions above take as their
    /// first argument, a where code for the current solver stage, and the usrdata pointer
    /// registered with it. The bool result marshals as a four-byte value by default. The delegate
    /// instance must stay referenced from managed code for as long as native code may call it, or
    /// the garbage collector can reclaim it while native code still holds its pointer.
    /// </summary>
    public delegate bool cbfunc( IntPtr model, IntPtr cbdata, int where, IntPtr usrdata );

    /// <summary>
    /// Release hook handed to GRBemptyenvadvinternal together with the allocation hooks. ptr is the
    /// block to release. A null delegate marshals as a null function pointer.
    /// </summary>
    public delegate IntPtr freecbfunc( IntPtr ptr, IntPtr cbdata );

    /// <summary>
    /// Log hook passed to GRBloadenvadv. Each native message arrives as msg, converted from a
    /// native ANSI string into a new managed string on every call. Like every delegate here, it
    /// must stay reachable while native code holds its pointer.
    /// </summary>
    public delegate bool logcbfunc( string msg );

    /// <summary>
    /// Allocation hook for GRBemptyenvadvinternal. It receives a size, passed as an int, plus
    /// cbdata, and returns a pointer to the block it provides.
    /// </summary>
    public delegate IntPtr malloccbfunc( int size, IntPtr cbdata );

    /// <summary>
    /// Resize hook given to GRBemptyenvadvinternal. It receives an existing block pointer and the
    /// new size, and returns the pointer to use afterwards.
    /// </summary>
    public delegate IntPtr realloccbfunc( IntPtr ptr, int size, IntPtr cbdata );

    /// <summary>
    /// Thread entry point that threadcreatecbfunc receives from native code. The marshaller wraps
    /// the native function pointer in a delegate, so invoking it with arg runs that native routine
    /// on whichever thread makes the call.
    /// </summary>
    public delegate void startfunc( IntPtr arg );

    /// <summary>
    /// Thread-creation hook passed to GRBemptyenvadvinternal. The start delegate and arg are the
    /// routine and argument that native code supplies; threadP and cbdata arrive as raw pointers.
    /// </summary>
    public delegate void threadcreatecbfunc( IntPtr threadP, startfunc start, IntPtr arg, IntPtr cbdata );

    /// <summary>
    /// Join hook passed next to threadcreatecbfunc in GRBemptyenvadvinternal. It receives a thread
    /// pointer and cbdata.
    /// </summary>
    public delegate void threadjoincbfunc( IntPtr thread, IntPtr cbdata );

  }
}
