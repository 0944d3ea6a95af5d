using System;
using System.Collections.Generic;

namespace Gurobi
{
/// <summary>
/// Gurobi model. Object of type GRBModel encapsulate all the information in
/// a single Gurobi model, including decision variables, constraints,
/// optimization attributes, parameters, etc.
/// </summary>
[CLSCompliant(true)]
public partial class GRBModel : IDisposable
{
  /// <summary>
  /// Callback object
  /// </summary>

  GRBCallback cb;

  /// <summary>
  /// Gurobi environment that this model belongs to.
  /// </summary>

  private GRBEnv genv;

  /// <summary>
  /// Number of variables
  /// </summary>

  private int cols;
  
  /// <summary>
  /// Number of constraints
  /// </summary>

  private int rows;

  /// <summary>
  /// Number of SOS constraints
  /// </summary>

  private int numsos;

  /// <summary>
  /// Number of Quadratic constraints
  /// </summary>

  private int numqconstrs;

  /// <summary>
  /// Number of General constraints
  /// </summary>

  private int numgenconstrs;

  /// <summary>
  /// Number of Nonlinear constraints
  /// </summary>

  private int numnlconstrs;

  /// <summary>
  /// New range linear elements
  /// </summary>
  private int newranges;

  /// <summary>
  /// Dispose has been called indicator
  /// </summary>
  private bool _disposed;

  /// <summary>
  /// Native library callback function
  /// </summary>
  private GurobiDLL.cbfunc callback;

  /// <summary>
  /// Variables in a model
  /// </summary>

  private List<GRBVar> vars;

  /// <summary>
  /// Linear constraints in a model
  /// </summary>

  private List<GRBConstr> constrs;

  /// <summary>
  /// SOS constraints in a model
  /// </summary>

  private List<GRBSOS> sos;

  /// <summary>
  /// Quadratic constraints in a model
  /// </summary>

  private List<GRBQConstr> qconstrs;

  /// <summary>
  /// General constraints in a model
  /// </summary>

  private List<GRBGenConstr> genconstrs;

  /// <summary>
  /// Nonlinear constraints in a model
  /// </summary>

  private List<GRBNLConstr> nlconstrs;


  /// <summary>
  /// Parameter structure
  /// </summary>

  EnvParameters parameters;

  /*****************************
   * Public attributes
   *****************************/

  /// <summary>
  /// Barrier termination code
  /// See <c>GRB.IntAttr.BarStatus</c> documentation for details.
  /// </summary>
  public int BarStatus
  {
    get { return Get(GRB.IntAttr.BarStatus); }
  }

  /// <summary>
  /// Revised status of the basis after the simplex clean-up.
  /// See <c>GRB.IntAttr.PreCrossoverStatus</c> documentation for details.
  /// </summary>
  public int PreCrossoverStatus
  {
    get { return Get(GRB.IntAttr.PreCrossoverStatus); }
  }

  /// <summary>
  /// Barrier iteration count
  /// See <c>GRB.IntAttr.BarIterCount</c> documentation for details.
  /// </summary>
  public int BarIterCount
  {
    get { return Get(GRB.IntAttr.BarIterCount); }
  }

  /// <summary>
  /// Nonlinear barrier iteration count
  /// See <c>GRB.IntAttr.NLBarIterCount</c> documentation for details.
  /// </summary>
  public int NLBarIterCount
  {
    get { return Get(GRB.IntAttr.NLBarIterCount); }
  }

  /// <summary>
  /// Farkas proof of infeasibility
  /// See <c>GRB.DoubleAttr.FarkasProof</c> documentation for details.
  /// </summary>
  public double FarkasProof
  {
    get { return Get(GRB.DoubleAttr.FarkasProof); }
  }

  /// <summary>
  /// Solution fingerprint
  /// See <c>GRB.IntAttr.Fingerprint</c> documentation for details.
  /// </summary>
  public int Fingerprint
  {
    get { return Get(GRB.IntAttr.Fingerprint); }
  }

  /// <summary>
  /// Flag for minimal IIS
  /// See <c>GRB.IntAttr.IISMinimal</c> documentation for details.
  /// </summary>
  public int IISMinimal
  {
    get { return Get(GRB.IntAttr.IISMinimal); }
  }

  /// <summary>
  /// 1 means MIP, 0 means the model is not a MIP
  /// See <c>GRB.IntAttr.IsMIP</c> documentation for details.
  /// </summary>
  public int IsMIP
  {
    get { return Get(GRB.IntAttr.IsMIP); }
  }

  /// <summary>
  /// 1 means NLP, 0 means the model is not an NLP
  /// See <c>GRB.IntAttr.IsNLP</c> documentation for details.
  /// </summary>
  public int IsNLP
  {
    get { return Get(GRB.IntAttr.IsNLP); }
  }

  /// <summary>
  /// 1 means QCP, 0 means the model is not a QCP
  /// See <c>GRB.IntAttr.IsQCP</c> documentation for details.
  /// </summary>
  public int IsQCP
  {
    get { return Get(GRB.IntAttr.IsQCP); }
  }

  /// <summary>
  /// 1 means QP, 0 means the model is not a QP
  /// See <c>GRB.IntAttr.IsQP</c> documentation for details.
  /// </summary>
  public int IsQP
  {
    get { return Get(GRB.IntAttr.IsQP); }
  }

  /// <summary>
  /// 1 means MultiObj, 0 means Single Objective model
  /// See <c>GRB.IntAttr.IsMultiObj</c> documentation for details.
  /// </summary>
  public int IsMultiObj
  {
    get { return Get(GRB.IntAttr.IsMultiObj); }
  }

  /// <summary>
  /// 1 means convex model, 0 means non-convex model
  /// See <c>GRB.IntAttr.IsConvex</c> documentation for details.
  /// </summary>
  public int IsConvex
  {
    get { return Get(GRB.IntAttr.IsConvex); }
  }

  /// <summary>
  /// Simplex iteration count
  /// See <c>GRB.DoubleAttr.IterCount</c> documentation for details.
  /// </summary>
  public double IterCount
  {
    get { return Get(GRB.DoubleAttr.IterCount); }
  }

  /// <summary>
  /// Barrier solution condition number
  /// See <c>GRB.DoubleAttr.Kappa</c> documentation for details.
  /// </summary>
  public double Kappa
  {
    get { return Get(GRB.DoubleAttr.Kappa); }
  }

  /// <summary>
  /// Exact (rational) barrier solution condition number
  /// See <c>GRB.DoubleAttr.KappaExact</c> documentation for details.
  /// </summary>
  public double KappaExact
  {
    get { return Get(GRB.DoubleAttr.KappaExact); }
  }

  /// <summary>
  /// Relative Values of the mip gap, i.e. |bestbound-bestobj|/|bestobj|
  /// See <c>GRB.DoubleAttr.MIPGap</c> documentation for details.
  /// </summary>
  public double MIPGap
  {
    get { return Get(GRB.DoubleAttr.MIPGap); }
  }

  /// <summary>
  /// Maximum value of variable bound on the finite side, if any
  /// See <c>GRB.DoubleAttr.MaxBound</c> documentation for details.
  /// </summary>
  public double MaxBound
  {
    get { return Get(GRB.DoubleAttr.MaxBound); }
  }

  /// <summary>
  /// Maximum absolute coefficient value of the linear constraint matrix
  /// See <c>GRB.DoubleAttr.MaxCoeff</c> documentation for details.
  /// </summary>
  public double MaxCoeff
  {
    get { return Get(GRB.DoubleAttr.MaxCoeff); }
  }

  /// <summary>
  /// Maximum absolute objective coefficient
  /// See <c>GRB.DoubleAttr.MaxObjCoeff</c> documentation for details.
  /// </summary>
  public double MaxObjCoeff
  {
    get { return Get(GRB.DoubleAttr.MaxObjCoeff); }
  }

  /// <summary>
  /// Maximum (absolute) quadratic coefficient of any quadratic constraint
  /// See <c>GRB.DoubleAttr.MaxQCCoeff</c> documentation for details.
  /// </summary>
  public double MaxQCCoeff
  {
    get { return Get(GRB.DoubleAttr.MaxQCCoeff); }
  }

  /// <summary>
  /// Maximum (absolute) linear coefficient of any quadratic constraint
  /// See <c>GRB.DoubleAttr.MaxQCLCoeff</c> documentation for details.
  /// </summary>
  public double MaxQCLCoeff
  {
    get { return Get(GRB.DoubleAttr.MaxQCLCoeff); }
  }

  /// <summary>
  /// Maximum (absolute) coefficient in the Hessian of the quadratic objective, if any
  /// See <c>GRB.DoubleAttr.MaxQObjCoeff</c> documentation for details.
  /// </summary>
  public double MaxQObjCoeff
  {
    get { return Get(GRB.DoubleAttr.MaxQObjCoeff); }
  }

  /// <summary>
  /// Maximum RHS coefficient of a linear constraint
  /// See <c>GRB.DoubleAttr.MaxRHS</c> documentation for details.
  /// </summary>
  public double MaxRHS
  {
    get { return Get(GRB.DoubleAttr.MaxRHS); }
  }

  /// <summary>
  /// Maximum RHS coefficient of any quadratic constraint
  /// See <c>GRB.DoubleAttr.MaxQCRHS</c> documentation for details.
  /// </summary>
  public double MaxQCRHS
  {
    get { return Get(GRB.DoubleAttr.MaxQCRHS); }
  }

  /// <summary>
  /// Minimum value of variable bound on the finite side, if any
  /// See <c>GRB.DoubleAttr.MinBound</c> documentation for details.
  /// </summary>
  public double MinBound
  {
    get { return Get(GRB.DoubleAttr.MinBound); }
  }

  /// <summary>
  /// Minimum absolute non-zero coefficient value of the linear constraint matrix
  /// See <c>GRB.DoubleAttr.MinCoeff</c> documentation for details.
  /// </summary>
  public double MinCoeff
  {
    get { return Get(GRB.DoubleAttr.MinCoeff); }
  }

  /// <summary>
  /// Minimum absolute non-zero objective coefficient
  /// See <c>GRB.DoubleAttr.MinObjCoeff</c> documentation for details.
  /// </summary>
  public double MinObjCoeff
  {
    get { return Get(GRB.DoubleAttr.MinObjCoeff); }
  }

  /// <summary>
  /// Minimum (absolute, non-zero) quadratic coefficient of any quadratic constraint
  /// See <c>GRB.DoubleAttr.MinQCCoeff</c> documentation for details.
  /// </summary>
  public double MinQCCoeff
  {
    get { return Get(GRB.DoubleAttr.MinQCCoeff); }
  }

  /// <summary>
  /// Minimum (absolute, non-zero) linear coefficient of any quadratic constraint
  /// See <c>GRB.DoubleAttr.MinQCLCoeff</c> documentation for details.
  /// </summary>
  public double MinQCLCoeff
  {
    get { return Get(GRB.DoubleAttr.MinQCLCoeff); }
  }

  /// <summary>
  /// Minimum (absolute, non-zero) coefficient in the Hessian of the quadratic objective, if any
  /// See <c>GRB.DoubleAttr.MinQObjCoeff</c> documentation for details.
  /// </summary>
  public double MinQObjCoeff
  {
    get { return Get(GRB.DoubleAttr.MinQObjCoeff); }
  }

  /// <summary>
  /// Minimum absolute non-zero RHS coefficient of a linear constraint
  /// See <c>GRB.DoubleAttr.MinRHS</c> documentation for details.
  /// </summary>
  public double MinRHS
  {
    get { return Get(GRB.DoubleAttr.MinRHS); }
  }

  /// <summary>
  /// Minimum absolute non-zero RHS coefficient of any quadratic constraint
  /// See <c>GRB.DoubleAttr.MinQCRHS</c> documentation for details.
  /// </summary>
  public double MinQCRHS
  {
    get { return Get(GRB.DoubleAttr.MinQCRHS); }
  }

  /// <summary>
  /// Model name
  /// See <c>GRB.StringAttr.ModelName</c> documentation for details.
  /// </summary>
  public string ModelName
  {
    get { return Get(GRB.StringAttr.ModelName); }
    set { Set(GRB.StringAttr.ModelName, value); }
  }

  /// <summary>
  /// Optimization sense (1 for minimize, -1 for maximize)
  /// See <c>GRB.IntAttr.ModelSense</c> documentation for details.
  /// </summary>
  public int ModelSense
  {
    get { return Get(GRB.IntAttr.ModelSense); }
    set { Set(GRB.IntAttr.ModelSense, value); }
  }

  /// <summary>
  /// Explored node count
  /// See <c>GRB.DoubleAttr.NodeCount</c> documentation for details.
  /// </summary>
  public double NodeCount
  {
    get { return Get(GRB.DoubleAttr.NodeCount); }
  }

  /// <summary>
  /// Number of binary variables
  /// See <c>GRB.IntAttr.NumBinVars</c> documentation for details.
  /// </summary>
  public int NumBinVars
  {
    get { return Get(GRB.IntAttr.NumBinVars); }
  }

  /// <summary>
  /// Number of linear constraints
  /// See <c>GRB.IntAttr.NumConstrs</c> documentation for details.
  /// </summary>
  public int NumConstrs
  {
    get { return Get(GRB.IntAttr.NumConstrs); }
  }

  /// <summary>
  /// Number of general constraints
  /// See <c>GRB.IntAttr.NumGenConstrs</c> documentation for details.
  /// </summary>
  public int NumGenConstrs
  {
    get { return Get(GRB.IntAttr.NumGenConstrs); }
  }
  
  /// <summary>
  /// Number of integer variables
  /// See <c>GRB.IntAttr.NumIntVars</c> documentation for details.
  /// </summary>
  public int NumIntVars
  {
    get { return Get(GRB.IntAttr.NumIntVars); }
  }
  
  /// <summary>
  /// Number of non-zero elements in the linear constraint matrix
  /// See <c>GRB.IntAttr.NumNZs</c> documentation for details.
  /// </summary>
  public int NumNZs
  {
    get { return Get(GRB.IntAttr.NumNZs); }
  }

  /// <summary>
  /// Same as NumNZs, but as a double
  /// See <c>GRB.DoubleAttr.DNumNZs</c> documentation for details.
  /// </summary>
  public double DNumNZs
  {
    get { return Get(GRB.DoubleAttr.DNumNZs); }
  }

  /// <summary>
  /// Number of objectives used in multi-objective optimization
  /// See <c>GRB.IntAttr.NumObj</c> documentation for details.
  /// </summary>
  public int NumObj
  {
    get { return Get(GRB.IntAttr.NumObj); }
    set { Set(GRB.IntAttr.NumObj, value); }
  }
  
  /// <summary>
  /// Number of variables with piecewise-linear objective functions
  /// See <c>GRB.IntAttr.NumPWLObjVars</c> documentation for details.
  /// </summary>
  public int NumPWLObjVars
  {
    get { return Get(GRB.IntAttr.NumPWLObjVars); }
  }

  /// <summary>
  /// Number of non-zero terms in quadratic constraints
  /// See <c>GRB.IntAttr.NumQCNZs</c> documentation for details.
  /// </summary>
  public int NumQCNZs
  {
    get { return Get(GRB.IntAttr.NumQCNZs); }
  }

  /// <summary>
  /// Number of nonlinear constraints
  /// See <c>GRB.IntAttr.NumNLConstrs</c> documentation for details.
  /// </summary>
  public int NumNLConstrs
  {
    get { return Get(GRB.IntAttr.NumNLConstrs); }
  }

  /// <summary>
  /// Number of quadratic constraints
  /// See <c>GRB.IntAttr.NumQConstrs</c> documentation for details.
  /// </summary>
  public int NumQConstrs
  {
    get { return Get(GRB.IntAttr.NumQConstrs); }
  }

  /// <summary>
  /// Number of quadratic terms in the objective function
  /// See <c>GRB.IntAttr.NumQNZs</c> documentation for details.
  /// </summary>
  public int NumQNZs
  {
    get { return Get(GRB.IntAttr.NumQNZs); }
  }
  
  /// <summary>
  /// Number of scenarios used in multi-scenario optimization
  /// See <c>GRB.IntAttr.NumScenarios</c> documentation for details.
  /// </summary>
  public int NumScenarios
  {
    get { return Get(GRB.IntAttr.NumScenarios); }
    set { Set(GRB.IntAttr.NumScenarios, value); }
  }
  
  /// <summary>
  /// Number of SOS constraints
  /// See <c>GRB.IntAttr.NumSOS</c> documentation for details.
  /// </summary>
  public int NumSOS
  {
    get { return Get(GRB.IntAttr.NumSOS); }
  }
  
  /// <summary>
  /// Number of start vectors
  /// See <c>GRB.IntAttr.NumStart</c> documentation for details.
  /// </summary>
  public int NumStart
  {
    get { return Get(GRB.IntAttr.NumStart); }
    set { Set(GRB.IntAttr.NumStart, value); }
  }

  /// <summary>
  /// Number of variables
  /// See <c>GRB.IntAttr.NumVars</c> documentation for details.
  /// </summary>
  public int NumVars
  {
    get { return Get(GRB.IntAttr.NumVars); }
  }
  
  /// <summary>
  /// Best objective bound
  /// See <c>GRB.DoubleAttr.ObjBound</c> documentation for details.
  /// </summary>
  public double ObjBound
  {
    get { return Get(GRB.DoubleAttr.ObjBound); }
  }

  /// <summary>
  /// Best objective bound, without rounding
  /// See <c>GRB.DoubleAttr.ObjBoundC</c> documentation for details.
  /// </summary>
  public double ObjBoundC
  {
    get { return Get(GRB.DoubleAttr.ObjBoundC); }
  }
  
  /// <summary>
  /// Constant term in objective function
  /// See <c>GRB.DoubleAttr.ObjCon</c> documentation for details.
  /// </summary>
  public double ObjCon
  {
    get { return Get(GRB.DoubleAttr.ObjCon); }
    set { Set(GRB.DoubleAttr.ObjCon, value); }
  }
  
  /// <summary>
  /// Absolute tolerance for detecting an alternative objective improvement
  /// See <c>GRB.DoubleAttr.ObjNAbsTol</c> documentation for details.
  /// </summary>
  public double ObjNAbsTol
  {
    get { return Get(GRB.DoubleAttr.ObjNAbsTol); }
    set { Set(GRB.DoubleAttr.ObjNAbsTol, value); }
  }

  /// <summary>
  /// Constant term in alternative objective function
  /// See <c>GRB.DoubleAttr.ObjNCon</c> documentation for details.
  /// </summary>
  public double ObjNCon
  {
    get { return Get(GRB.DoubleAttr.ObjNCon); }
    set { Set(GRB.DoubleAttr.ObjNCon, value); }
  }
  
  /// <summary>
  /// Name of the alternative objective
  /// See <c>GRB.StringAttr.ObjNName</c> documentation for details.
  /// </summary>
  public string ObjNName
  {
    get { return Get(GRB.StringAttr.ObjNName); }
    set { Set(GRB.StringAttr.ObjNName, value); }
  }

  /// <summary>
  /// Priority of the alternative objective
  /// See <c>GRB.IntAttr.ObjNPriority</c> documentation for details.
  /// </summary>
  public int ObjNPriority
  {
    get { return Get(GRB.IntAttr.ObjNPriority); }
    set { Set(GRB.IntAttr.ObjNPriority, value); }
  }
  
  /// <summary>
  /// Relative tolerance for detecting an alternative objective improvement
  /// See <c>GRB.DoubleAttr.ObjNRelTol</c> documentation for details.
  /// </summary>
  public double ObjNRelTol
  {
    get { return Get(GRB.DoubleAttr.ObjNRelTol); }
    set { Set(GRB.DoubleAttr.ObjNRelTol, value); }
  }
  
  /// <summary>
  /// Weight of the alternative objective
  /// See <c>GRB.DoubleAttr.ObjNWeight</c> documentation for details.
  /// </summary>
  public double ObjNWeight
  {
    get { return Get(GRB.DoubleAttr.ObjNWeight); }
    set { Set(GRB.DoubleAttr.ObjNWeight, value); }
  }

  /// <summary>
  /// Objective value for alternative objective
  /// See <c>GRB.DoubleAttr.ObjNVal</c> documentation for details.
  /// </summary>
  public double ObjNVal
  {
    get { return Get(GRB.DoubleAttr.ObjNVal); }
    set { Set(GRB.DoubleAttr.ObjNVal, value); }
  }

  /// <summary>
  /// Objective value for current solution
  /// See <c>GRB.DoubleAttr.ObjVal</c> documentation for details.
  /// </summary>
  public double ObjVal
  {
    get { return Get(GRB.DoubleAttr.ObjVal); }
  }

  /// <summary>
  /// Number of unexplored branch-and-bound nodes
  /// See <c>GRB.DoubleAttr.OpenNodeCount</c> documentation for details.
  /// </summary>
  public double OpenNodeCount
  {
    get { return Get(GRB.DoubleAttr.OpenNodeCount); }
  }

  /// <summary>
  /// Best available objective bound for a solution in the solution pool
  /// See <c>GRB.DoubleAttr.PoolObjBound</c> documentation for details.
  /// </summary>
  public double PoolObjBound
  {
    get { return Get(GRB.DoubleAttr.PoolObjBound); }
  }

  /// <summary>
  /// Alternative objective value for a solution in the solution pool
  /// See <c>GRB.DoubleAttr.PoolNObjVal</c> documentation for details.
  /// </summary>
  public double PoolNObjVal
  {
    get { return Get(GRB.DoubleAttr.PoolNObjVal); }
  }

  /// <summary>
  /// Objective value for a solution in the solution pool
  /// See <c>GRB.DoubleAttr.PoolObjVal</c> documentation for details.
  /// </summary>
  public double PoolObjVal
  {
    get { return Get(GRB.DoubleAttr.PoolObjVal); }
  }

  /// <summary>
  /// Runtime for last optimization operation (seconds)
  /// See <c>GRB.DoubleAttr.Runtime</c> documentation for details.
  /// </summary>
  public double Runtime
  {
    get { return Get(GRB.DoubleAttr.Runtime); }
  }

  /// <summary>
  /// The total work spent in the optimizer
  /// See <c>GRB.DoubleAttr.Work</c> documentation for details.
  /// </summary>
  public double Work
  {
    get { return Get(GRB.DoubleAttr.Work); }
  }

  /// <summary>
  /// Scenario name
  /// See <c>GRB.StringAttr.ScenNName</c> documentation for details.
  /// </summary>
  public string ScenNName
  {
    get { return Get(GRB.StringAttr.ScenNName); }
    set { Set(GRB.StringAttr.ScenNName, value); }
  }
  
  /// <summary>
  /// Objective bound for current scenario
  /// See <c>GRB.DoubleAttr.ScenNObjBound</c> documentation for details.
  /// </summary>
  public double ScenNObjBound
  {
    get { return Get(GRB.DoubleAttr.ScenNObjBound); }
  }

  /// <summary>
  /// Objective value for current scenario
  /// See <c>GRB.DoubleAttr.ScenNObjVal</c> documentation for details.
  /// </summary>
  public double ScenNObjVal
  {
    get { return Get(GRB.DoubleAttr.ScenNObjVal); }
  }

  /// <summary>
  /// Number of solutions found during the MIP solution
  /// See <c>GRB.IntAttr.SolCount</c> documentation for details.
  /// </summary>
  public int SolCount
  {
    get { return Get(GRB.IntAttr.SolCount); }
  }

  /// <summary>
  /// Optimization status
  /// See <c>GRB.IntAttr.Status</c> documentation for details.
  /// </summary>
  public int Status
  {
    get { return Get(GRB.IntAttr.Status); }
  }

  /// <summary>
  /// Number of stored results from tuning
  /// See <c>GRB.IntAttr.TuneResultCount</c> documentation for details.
  /// </summary>
  public int TuneResultCount
  {
    get { return Get(GRB.IntAttr.TuneResultCount); }
  }
  
  /// <summary>
  /// License expiration date
  /// See <c>GRB.IntAttr.LicenseExpiration</c> documentation for details.
  /// </summary>
  public int LicenseExpiration
  {
    get { return Get(GRB.IntAttr.LicenseExpiration); }
    set { Set(GRB.IntAttr.LicenseExpiration, value); }
  }

  /// <summary>
  /// Method that returned the first solution for concurrent optimizer
  /// See <c>GRB.IntAttr.ConcurrentWinMethod</c> documentation for details.
  /// </summary>
  public int ConcurrentWinMethod
  {
    get { return Get(GRB.IntAttr.ConcurrentWinMethod); }
  }

  /// <summary>
  /// Current memory allocated under the environment (used)
  /// See <c>GRB.DoubleAttr.MemUsed</c> documentation for details.
  /// </summary>
  public double MemUsed
  {
    get { return Get(GRB.DoubleAttr.MemUsed); }
  }

  /// <summary>
  /// Maximum memory allocated under the environment (peak)
  /// See <c>GRB.DoubleAttr.MaxMemUsed</c> documentation for details.
  /// </summary>
  public double MaxMemUsed
  {
    get { return Get(GRB.DoubleAttr.MaxMemUsed); }
  }
  
  /// <summary>
  /// Number of optimization passes during multi-objective optimization.
  /// See <c>GRB.IntAttr.NumObjPasses</c> documentation for details.
  /// </summary>
  public int NumObjPasses
  {
    get { return Get(GRB.IntAttr.NumObjPasses); }
  }

  /// <summary>
  /// The objective that was optimized in ObjPassN, if any.
  /// See <c>GRB.IntAttr.ObjNPass</c> documentation for details.
  /// </summary>
  public int ObjNPass
  {
    get { return Get(GRB.IntAttr.ObjNPass); }
  }

  /// <summary>
  /// Final optimization status in ObjPassN, if any.
  /// See <c>GRB.IntAttr.ObjPassNStatus</c> documentation for details.
  /// </summary>
  public int ObjPassNStatus
  {
    get { return Get(GRB.IntAttr.ObjPassNStatus); }
  }

  /// <summary>
  /// Total simplex iterations performed in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNIterCount</c> documentation for details.
  /// </summary>
  public double ObjPassNIterCount
  {
    get { return Get(GRB.DoubleAttr.ObjPassNIterCount); }
  }

  /// <summary>
  /// Final MIP gap value in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNMIPGap</c> documentation for details.
  /// </summary>
  public double ObjPassNMIPGap
  {
    get { return Get(GRB.DoubleAttr.ObjPassNMIPGap); }
  }

  /// <summary>
  /// Total number of branch-and-cut nodes explored in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNNodeCount</c> documentation for details.
  /// </summary>
  public double ObjPassNNodeCount
  {
    get { return Get(GRB.DoubleAttr.ObjPassNNodeCount); }
  }

  /// <summary>
  /// Best available bound on the optimal objective in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNObjBound</c> documentation for details.
  /// </summary>
  public double ObjPassNObjBound
  {
    get { return Get(GRB.DoubleAttr.ObjPassNObjBound); }
  }

  /// <summary>
  /// The objective computed in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNObjVal</c> documentation for details.
  /// </summary>
  public double ObjPassNObjVal
  {
    get { return Get(GRB.DoubleAttr.ObjPassNObjVal); }
  }

  /// <summary>
  /// Remaining (unprocessed) branch-and-cut nodes in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNOpenNodeCount</c> documentation for details.
  /// </summary>
  public double ObjPassNOpenNodeCount
  {
    get { return Get(GRB.DoubleAttr.ObjPassNOpenNodeCount); }
  }

  /// <summary>
  /// The time taken to perform the computation in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNRuntime</c> documentation for details.
  /// </summary>
  public double ObjPassNRuntime
  {
    get { return Get(GRB.DoubleAttr.ObjPassNRuntime); }
  }

  /// <summary>
  /// The work spent to perform the computation in ObjPassN, if any.
  /// See <c>GRB.DoubleAttr.ObjPassNWork</c> documentation for details.
  /// </summary>
  public double ObjPassNWork
  {
    get { return Get(GRB.DoubleAttr.ObjPassNWork); }
  }

  /// <summary>
  /// PDHG iteration count.
  /// See <c>GRB.DoubleAttr.PDHGIterCount</c> documentation for details.
  /// </summary>
  public double PDHGIterCount
  {
    get { return Get(GRB.DoubleAttr.PDHGIterCount); }
  }

  /// <summary>
  /// Scaled violation of the solution, relative to variable bounds
  /// See <c>GRB.DoubleAttr.BoundSVio</c> documentation for details.
  /// </summary>
  public double BoundSVio
  {
    get { return Get(GRB.DoubleAttr.BoundSVio); }
  }

  /// <summary>
  /// Index of variable with maximum scaled bound violation
  /// See <c>GRB.IntAttr.BoundSVioIndex</c> documentation for details.
  /// </summary>
  public int BoundSVioIndex
  {
    get { return Get(GRB.IntAttr.BoundSVioIndex); }
  }

  /// <summary>
  /// Sum of scaled bound violations
  /// See <c>GRB.DoubleAttr.BoundSVioSum</c> documentation for details.
  /// </summary>
  public double BoundSVioSum
  {
    get { return Get(GRB.DoubleAttr.BoundSVioSum); }
  }

  /// <summary>
  /// Max violation of all constraints
  /// See <c>GRB.DoubleAttr.MaxVio</c> documentation for details.
  /// </summary>
  public double MaxVio
  {
    get { return Get(GRB.DoubleAttr.MaxVio); }
  }

  /// <summary>
  /// Violation of the solution, relative to variable bounds
  /// See <c>GRB.DoubleAttr.BoundVio</c> documentation for details.
  /// </summary>
  public double BoundVio
  {
    get { return Get(GRB.DoubleAttr.BoundVio); }
  }

  /// <summary>
  /// Index of variable with maximum bound violation
  /// See <c>GRB.IntAttr.BoundVioIndex</c> documentation for details.
  /// </summary>
  public int BoundVioIndex
  {
    get { return Get(GRB.IntAttr.BoundVioIndex); }
  }

  /// <summary>
  /// Sum of bound violations
  /// See <c>GRB.DoubleAttr.BoundVioSum</c> documentation for details.
  /// </summary>
  public double BoundVioSum
  {
    get { return Get(GRB.DoubleAttr.BoundVioSum); }
  }
  /// <summary>
  /// Violation of the solution complementarity
  /// See <c>GRB.DoubleAttr.ComplVio</c> documentation for details.
  /// </summary>
  public double ComplVio
  {
    get { return Get(GRB.DoubleAttr.ComplVio); }
  }

  /// <summary>
  /// Index of complementarity pair with maximum violation
  /// See <c>GRB.IntAttr.ComplVioIndex</c> documentation for details.
  /// </summary>
  public int ComplVioIndex
  {
    get { return Get(GRB.IntAttr.ComplVioIndex); }
  }

  /// <summary>
  /// Sum of complementarity violations
  /// See <c>GRB.DoubleAttr.ComplVioSum</c> documentation for details.
  /// </summary>
  public double ComplVioSum
  {
    get { return Get(GRB.DoubleAttr.ComplVioSum); }
  }

  /// <summary>
  /// Maximum constraint residual
  /// See <c>GRB.DoubleAttr.ConstrResidual</c> documentation for details.
  /// </summary>
  public double ConstrResidual
  {
    get { return Get(GRB.DoubleAttr.ConstrResidual); }
  }

  /// <summary>
  /// Constraint with maximum residual
  /// See <c>GRB.IntAttr.ConstrResidualIndex</c> documentation for details.
  /// </summary>
  public int ConstrResidualIndex
  {
    get { return Get(GRB.IntAttr.ConstrResidualIndex); }
  }

  /// <summary>
  /// Sum of constraint residuals
  /// See <c>GRB.DoubleAttr.ConstrResidualSum</c> documentation for details.
  /// </summary>
  public double ConstrResidualSum
  {
    get { return Get(GRB.DoubleAttr.ConstrResidualSum); }
  }

  /// <summary>
  /// Maximum scaled constraint residual
  /// See <c>GRB.DoubleAttr.ConstrSResidual</c> documentation for details.
  /// </summary>
  public double ConstrSResidual
  {
    get { return Get(GRB.DoubleAttr.ConstrSResidual); }
  }

  /// <summary>
  /// Constraint with maximum scaled residual
  /// See <c>GRB.IntAttr.ConstrSResidualIndex</c> documentation for details.
  /// </summary>
  public int ConstrSResidualIndex
  {
    get { return Get(GRB.IntAttr.ConstrSResidualIndex); }
  }

  /// <summary>
  /// Sum of scaled constraint residuals
  /// See <c>GRB.DoubleAttr.ConstrSResidualSum</c> documentation for details.
  /// </summary>
  public double ConstrSResidualSum
  {
    get { return Get(GRB.DoubleAttr.ConstrSResidualSum); }
  }

  /// <summary>
  /// Scaled violation of the solution, relative to constraint ranges
  /// See <c>GRB.DoubleAttr.ConstrSVio</c> documentation for details.
  /// </summary>
  public double ConstrSVio
  {
    get { return Get(GRB.DoubleAttr.ConstrSVio); }
  }

  /// <summary>
  /// Index of constraint with maximum scaled violation
  /// See <c>GRB.IntAttr.ConstrSVioIndex</c> documentation for details.
  /// </summary>
  public int ConstrSVioIndex
  {
    get { return Get(GRB.IntAttr.ConstrSVioIndex); }
  }

  /// <summary>
  /// Sum of scaled constraint violations
  /// See <c>GRB.DoubleAttr.ConstrSVioSum</c> documentation for details.
  /// </summary>
  public double ConstrSVioSum
  {
    get { return Get(GRB.DoubleAttr.ConstrSVioSum); }
  }

  /// <summary>
  /// Violation of the solution, relative to constraint ranges
  /// See <c>GRB.DoubleAttr.ConstrVio</c> documentation for details.
  /// </summary>
  public double ConstrVio
  {
    get { return Get(GRB.DoubleAttr.ConstrVio); }
  }

  /// <summary>
  /// Index of constraint with maximum violation
  /// See <c>GRB.IntAttr.ConstrVioIndex</c> documentation for details.
  /// </summary>
  public int ConstrVioIndex
  {
    get { return Get(GRB.IntAttr.ConstrVioIndex); }
  }

  /// <summary>
  /// Sum of constraint violations
  /// See <c>GRB.DoubleAttr.ConstrVioSum</c> documentation for details.
  /// </summary>
  public double ConstrVioSum
  {
    get { return Get(GRB.DoubleAttr.ConstrVioSum); }
  }

  /// <summary>
  /// Maximum dual residual
  /// See <c>GRB.DoubleAttr.DualResidual</c> documentation for details.
  /// </summary>
  public double DualResidual
  {
    get { return Get(GRB.DoubleAttr.DualResidual); }
  }

  /// <summary>
  /// Index with maximum dual residual
  /// See <c>GRB.IntAttr.DualResidualIndex</c> documentation for details.
  /// </summary>
  public int DualResidualIndex
  {
    get { return Get(GRB.IntAttr.DualResidualIndex); }
  }

  /// <summary>
  /// Sum of dual residuals
  /// See <c>GRB.DoubleAttr.DualResidualSum</c> documentation for details.
  /// </summary>
  public double DualResidualSum
  {
    get { return Get(GRB.DoubleAttr.DualResidualSum); }
  }

  /// <summary>
  /// Maximum scaled dual residual
  /// See <c>GRB.DoubleAttr.DualSResidual</c> documentation for details.
  /// </summary>
  public double DualSResidual
  {
    get { return Get(GRB.DoubleAttr.DualSResidual); }
  }

  /// <summary>
  /// Index with maximum scaled dual residual
  /// See <c>GRB.IntAttr.DualSResidualIndex</c> documentation for details.
  /// </summary>
  public int DualSResidualIndex
  {
    get { return Get(GRB.IntAttr.DualSResidualIndex); }
  }

  /// <summary>
  /// Sum of scaled dual residuals
  /// See <c>GRB.DoubleAttr.DualSResidualSum</c> documentation for details.
  /// </summary>
  public double DualSResidualSum
  {
    get { return Get(GRB.DoubleAttr.DualSResidualSum); }
  }

  /// <summary>
  /// Maximum scaled dual violation
  /// See <c>GRB.DoubleAttr.DualSVio</c> documentation for details.
  /// </summary>
  public double DualSVio
  {
    get { return Get(GRB.DoubleAttr.DualSVio); }
  }

  /// <summary>
  /// Index with maximum scaled dual violation
  /// See <c>GRB.IntAttr.DualSVioIndex</c> documentation for details.
  /// </summary>
  public int DualSVioIndex
  {
    get { return Get(GRB.IntAttr.DualSVioIndex); }
  }

  /// <summary>
  /// Sum of scaled dual violations
  /// See <c>GRB.DoubleAttr.DualSVioSum</c> documentation for details.
  /// </summary>
  public double DualSVioSum
  {
    get { return Get(GRB.DoubleAttr.DualSVioSum); }
  }

  /// <summary>
  /// Maximum dual violation
  /// See <c>GRB.DoubleAttr.DualVio</c> documentation for details.
  /// </summary>
  public double DualVio
  {
    get { return Get(GRB.DoubleAttr.DualVio); }
  }

  /// <summary>
  /// Index with maximum dual violation
  /// See <c>GRB.IntAttr.DualVioIndex</c> documentation for details.
  /// </summary>
  public int DualVioIndex
  {
    get { return Get(GRB.IntAttr.DualVioIndex); }
  }

  /// <summary>
  /// Sum of dual violations
  /// See <c>GRB.DoubleAttr.DualVioSum</c> documentation for details.
  /// </summary>
  public double DualVioSum
  {
    get { return Get(GRB.DoubleAttr.DualVioSum); }
  }
  
  /// <summary>
  /// Violation of the solution integrality
  /// See <c>GRB.DoubleAttr.IntVio</c> documentation for details.
  /// </summary>
  public double IntVio
  {
    get { return Get(GRB.DoubleAttr.IntVio); }
  }

  /// <summary>
  /// Index of integer variable with maximum violation
  /// See <c>GRB.IntAttr.IntVioIndex</c> documentation for details.
  /// </summary>
  public int IntVioIndex
  {
    get { return Get(GRB.IntAttr.IntVioIndex); }
  }

  /// <summary>
  /// Sum of integrality violations
  /// See <c>GRB.DoubleAttr.IntVioSum</c> documentation for details.
  /// </summary>
  public double IntVioSum
  {
    get { return Get(GRB.DoubleAttr.IntVioSum); }
  }

  /// <summary>
  /// Max violation of the solution in the pool
  /// See <c>GRB.DoubleAttr.PoolNMaxVio</c> documentation for details.
  /// </summary>
  public double PoolNMaxVio
  {
    get { return Get(GRB.DoubleAttr.PoolNMaxVio); }
  }

  /// <summary>
  /// Violation of the solution in the pool, relative to variable bounds
  /// See <c>GRB.DoubleAttr.PoolNBoundVio</c> documentation for details.
  /// </summary>
  public double PoolNBoundVio
  {
    get { return Get(GRB.DoubleAttr.PoolNBoundVio); }
  }

  /// <summary>
  /// Index of variable with maximum bound violation
  /// See <c>GRB.IntAttr.PoolNBoundVioIndex</c> documentation for details.
  /// </summary>
  public int PoolNBoundVioIndex
  {
    get { return Get(GRB.IntAttr.PoolNBoundVioIndex); }
  }

  /// <summary>
  /// Sum of bound violations
  /// See <c>GRB.DoubleAttr.PoolNBoundVioSum</c> documentation for details.
  /// </summary>
  public double PoolNBoundVioSum
  {
    get { return Get(GRB.DoubleAttr.PoolNBoundVioSum); }
  }

  /// <summary>
  /// Violation of the solution in the pool, relative to constraint ranges
  /// See <c>GRB.DoubleAttr.PoolNConstrVio</c> documentation for details.
  /// </summary>
  public double PoolNConstrVio
  {
    get { return Get(GRB.DoubleAttr.PoolNConstrVio); }
  }

  /// <summary>
  /// Index of constraint with maximum violation
  /// See <c>GRB.IntAttr.PoolNConstrVioIndex</c> documentation for details.
  /// </summary>
  public int PoolNConstrVioIndex
  {
    get { return Get(GRB.IntAttr.PoolNConstrVioIndex); }
  }

  /// <summary>
  /// Sum of constraint violations
  /// See <c>GRB.DoubleAttr.PoolNConstrVioSum</c> documentation for details.
  /// </summary>
  public double PoolNConstrVioSum
  {
    get { return Get(GRB.DoubleAttr.PoolNConstrVioSum); }
  }

  /// <summary>
  /// Violation of the solution in the pool, relative to integrality
  /// See <c>GRB.DoubleAttr.PoolNIntVio</c> documentation for details.
  /// </summary>
  public double PoolNIntVio
  {
    get { return Get(GRB.DoubleAttr.PoolNIntVio); }
  }

  /// <summary>
  /// Index of integer variable with maximum violation
  /// See <c>GRB.IntAttr.PoolNIntVioIndex</c> documentation for details.
  /// </summary>
  public int PoolNIntVioIndex
  {
    get { return Get(GRB.IntAttr.PoolNIntVioIndex); }
  }

  /// <summary>
  /// Sum of integrality violations
  /// See <c>GRB.DoubleAttr.PoolNIntVioSum</c> documentation for details.
  /// </summary>
  public double PoolNIntVioSum
  {
    get { return Get(GRB.DoubleAttr.PoolNIntVioSum); }
  }

  /// <summary>
  /// Parameters of the model's environment
  /// </summary>
  public EnvParameters Parameters
  {
    get { return parameters; }
  }

  /// <summary>
  /// Non-attribute model features:
  /// update mode, pointer to the native model
  /// </summary>

  internal IntPtr cmodel = IntPtr.Zero;

  /// <summary>
  /// The update mode starts as -1.
  /// </summary>
  private int updatemode = -1;

  private uint wheres = 0x7fffffff;

  /*****************************
   * Private methods
   *****************************/
  
  /// <summary>
  /// Private default constructor used by Presolve, Relax, etc.
  /// </summary>
  
  private GRBModel()
  {
    // Lists start empty here. Callers set genv and cmodel, then call populate.
    vars        = new List<GRBVar>(); 
    constrs     = new List<GRBConstr>(); 
    sos         = new List<GRBSOS>();     
    qconstrs    = new List<GRBQConstr>(); 
    genconstrs  = new List<GRBGenConstr>();
    nlconstrs   = new List<GRBNLConstr>(); 
  }
  
  /*****************************
   * Public methods
   *****************************/

  /// <summary>
  /// Model constructor - create an empty model
  /// </summary>
  /// <param name="xenv">Gurobi environment</param>

  public GRBModel(GRBEnv xenv)
  {
    // Both a nonzero error and a null pointer are treated as failure.
    int error = GurobiDLL.GRBnewmodel( xenv.get(), out cmodel, null, 0,
            null, null, null, null, null );
    
    if (error != 0 || cmodel == IntPtr.Zero)
      throw new GRBException("Failed to create model", error);

    genv       = xenv;
    parameters = new EnvParameters(GetEnv());

    // True is passed only for a newly created empty model. Models that are read, copied or derived
    // use false.
    populate(true);
    genv.ModelCntIncrease();
  }

  /// <summary>
  /// Model constructor - read model from file
  /// </summary>
  /// <param name="xenv">Gurobi environment</param>
  /// <param name="filename">Name of input file</param>

  public GRBModel(GRBEnv xenv, string filename)
  {
    // The return code is not checked. Failure is detected only by a null model pointer, and
    // reported with the environment's error message and code 10012.
    GurobiDLL.GRBreadmodel( xenv.get(), filename, out cmodel );

    if (cmodel == IntPtr.Zero)
      throw new GRBException(xenv.ErrorMsg, 10012);

    genv       = xenv;
    parameters = new EnvParameters(GetEnv());

    populate(false);
    genv.ModelCntIncrease();
  }

  /// <summary>
  /// Model constructor - copy constructor
  /// </summary>
  /// <param name="xmodel">Model to copy</param>

  public GRBModel(GRBModel xmodel): this(xmodel, null)
  {
  }

  /// <summary>
  /// Model constructor - copy constructor
  /// </summary>
  /// <param name="xmodel">Model to copy</param>
  /// <param name="targetenv">Target environment</param>

  public GRBModel(GRBModel xmodel, GRBEnv targetenv)
  {
    // A null target environment passes IntPtr.Zero to the native copy.
    IntPtr env = (targetenv==null) ? IntPtr.Zero : targetenv.get();
    int error = GurobiDLL.GRBcopymodeltoenv(xmodel.cmodel, env, out cmodel);

    if (error != 0 || cmodel == IntPtr.Zero)
      throw new GRBException("Failed to copy model", error);

    // The copy records the target environment object when one is given, else the source model's,
    // and the model count is increased on that same object.
    genv = (targetenv == null) ? xmodel.genv : targetenv;
    parameters = new EnvParameters(GetEnv());

    populate(false);
    genv.ModelCntIncrease();
  }

  // <summary>
  // Destructor (simply calls <c>Dispose()</c>).
  // </summary>

  ~GRBModel()
  {
    Dispose(false);
  }

  /// <summary>
  /// Gurobi model data structure
  /// </summary>
  public IntPtr Cmodel
  {
    get { return cmodel; }
  }

  /// <summary>
  /// Dispose of unmanaged resources.
  /// </summary>

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Virtual dispose
  /// </summary>
  /// <param name="disposing">dispose indicator</param>

  protected virtual void Dispose(bool disposing)
  {
    // A second Dispose, or the finalizer after an explicit Dispose, returns here. This ensures the
    // native model is freed and the model count is decremented only once.
    if (_disposed)
      return;

    _disposed = true;

    // Only an explicit Dispose frees the native model and decrements the environment's model
    // count. The finalizer path does neither, and only drops the managed lists.
    if (disposing)
    {
      GurobiDLL.GRBfreemodel(cmodel);
      genv.ModelCntDecrease();

      // The pointer is reset so that later calls fail the "Model not loaded" check instead of
      // using freed memory.
      cmodel = IntPtr.Zero;
      if (GRB.debug) 
        Console.WriteLine("Model is freed");
    }

    // The lists are dropped in both paths, so the wrapper objects are not usable after disposal.
    vars        = null;
    constrs     = null;
    sos         = null;
    qconstrs    = null;
    genconstrs  = null;
    nlconstrs   = null;
  }

  /// <summary>
  /// Read data from a file into the model.
  /// </summary>

  public void Read(string filename)
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    int error = GurobiDLL.GRBread(cmodel, filename);

    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);
  }

  /// <summary>
  /// Write model to a file. Note any model updates are performed
  /// before the write occurs. The type of write is defined by the
  /// filename. It could be an LP, MPS, etc. file for the model or
  /// a .mst or .sol file for a solution vector.
  /// </summary>

  public void Write(string filename)
  {

    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    /* Update the model - to ensure that all the outstanding 
       requests are sent to the Gurobi system */

    if ((GurobiDLL.GRBismodelfile(filename) != 0) || 
         (GurobiDLL.GRBisattrfile(filename) != 0))
      Update();
    int error = GurobiDLL.GRBwrite(cmodel, filename);

    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);
  }

  /// <summary>
  /// Wait for all submitted jobs to complete.
  /// </summary>

  public void Sync()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    int error = GurobiDLL.GRBsync( cmodel );

    // Error 10017 is thrown at once, before the callback is reset.
    if (error == 10017)
      throw new GRBException(genv.ErrorMsg, error);

    // The message is read before the next native call, so that the text matches the sync error.
    string msg = "";
    if (error != 0)
      msg = genv.ErrorMsg;

    // The callback is cleared only when one was installed, and this happens even when the sync
    // failed.
    if (cb != null)
      GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7fffffffu);

    if (error != 0)
      throw new GRBException(msg, error);
  }

  /// <summary>
  /// Create a fixed copy of the model.
  /// </summary>

  public GRBModel FixedModel()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    IntPtr fixedModel = IntPtr.Zero;

    int error = GurobiDLL.GRBfixmodel(cmodel, out fixedModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (fixedModel == IntPtr.Zero)
      throw new GRBException("Unable to create fixed model", 
          20002);

    // The private constructor creates empty lists that populate fills. The parameters are built
    // after genv and cmodel are set, because GetEnv depends on the new native model.
    GRBModel copy = new GRBModel {genv = genv, cmodel = fixedModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Create a presolved copy of the provided model.
  /// </summary>

  public GRBModel Presolve()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    /* Update the model - to ensure that all the outstanding
       requests are sent to the Gurobi system */

    Update();

    IntPtr presolvedModel = IntPtr.Zero;

    int error = GurobiDLL.GRBpresolvemodel(cmodel, out presolvedModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (presolvedModel == IntPtr.Zero)
      throw new GRBException("Unable to create presolved model",
          20002);

    // This is the same setup as FixedModel. The new model counts against the same environment and
    // must be disposed on its own.
    GRBModel copy = new GRBModel {genv = genv, cmodel = presolvedModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Create a copy of the provided model that has been relaxed.
  /// </summary>

  public GRBModel Relax()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    IntPtr relaxedModel = IntPtr.Zero;

    int error = GurobiDLL.GRBrelaxmodel(cmodel, out relaxedModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (relaxedModel == IntPtr.Zero)
      throw new GRBException("Unable to create relaxed model",
          20002);

    GRBModel copy = new GRBModel {genv = genv, cmodel = relaxedModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Create a copy of the provided model that has been linearized.
  /// </summary>

  public GRBModel Linearize()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    IntPtr linearizedModel = IntPtr.Zero;

    int error = GurobiDLL.GRBlinearizemodel(cmodel, out linearizedModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (linearizedModel == IntPtr.Zero)
      throw new GRBException("Unable to create linearized model",
          20002);

    GRBModel copy = new GRBModel {genv = genv, cmodel = linearizedModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Create a copy of the provided model that has been dualized.
  /// </summary>

  public GRBModel Dualize()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    /* Update the model - to ensure that all the outstanding
       requests are sent to the Gurobi system */

    Update();

    IntPtr dualizedModel = IntPtr.Zero;

    int error = GurobiDLL.GRBdualmodel(cmodel, out dualizedModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (dualizedModel == IntPtr.Zero)
      throw new GRBException("Unable to create dualized model",
          20002);

    GRBModel copy = new GRBModel {genv = genv, cmodel = dualizedModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Create a copy of the provided model that is a feasibility model.
  /// </summary>

  public GRBModel Feasibility()
  {
    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    IntPtr feasibilityModel = IntPtr.Zero;

    int error = GurobiDLL.GRBfeasibility(cmodel, out feasibilityModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (feasibilityModel == IntPtr.Zero)
      throw new GRBException("Unable to create feasibility model", 
          20002);

    GRBModel copy = new GRBModel {genv = genv, cmodel = feasibilityModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Create a copy of the provided multi-scenario model that has been updated to
  /// correspond to a particular scenario (as defined by
  /// ScenarioNumber), and has been simplified to remove the scenario
  /// mechanism.
  /// </summary>

  public GRBModel SingleScenarioModel()
  {

    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    IntPtr scenarioModel = IntPtr.Zero;

    int error = GurobiDLL.GRBsinglescenariomodel(cmodel, out scenarioModel);
    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    if (scenarioModel == IntPtr.Zero)
      throw new GRBException("Unable to create single scenario model", 
          20002);

    GRBModel copy = new GRBModel {genv = genv, cmodel = scenarioModel};
    copy.populate(false);
    copy.parameters = new EnvParameters(copy.GetEnv());
    copy.genv.ModelCntIncrease();

    return copy;
  }

  /// <summary>
  /// Relax a model to create its feasibility relaxation. 
  /// </summary>

  public double FeasRelax(int relaxobjtype, bool minrelax, bool vrelax, bool crelax)
  {

    // Pending changes are flushed first, because feasRelaxP sizes its arrays from the cached cols
    // and rows counts.
    Update();

    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    // Only relaxobjtype values 0, 1 and 2 are accepted.
    if (relaxobjtype < 0 || relaxobjtype > 2)
      throw new GRBException("Invalid arguments", 10003);

    int vlen, clen;
    // A length of -1 asks feasRelaxP to relax every variable or constraint with penalty 1.0.
    if (vrelax) vlen = -1; else vlen = 0;
    if (crelax) clen = -1; else clen = 0;

    // If neither side is relaxed, the model is left untouched and 0 is returned without calling
    // the native routine.
    if (vlen != 0 || clen != 0)
      return feasRelaxP(relaxobjtype, minrelax, vlen, clen,
                        null, null, null, null, null);
    else
      return 0;
  }

  /// <summary>
  /// Relax a model to create its feasibility relaxation. 
  /// </summary>

  public double FeasRelax(int relaxobjtype, bool minrelax,
      GRBVar[] xvars, double[] lbpen, double[] ubpen,
      GRBConstr[] xconstrs, double[] rhspen)
  {

    Update();

    if (cmodel == IntPtr.Zero)
      throw new GRBException("Model not loaded", 20003);

    if (relaxobjtype < 0 || relaxobjtype > 2)
      throw new GRBException("Invalid arguments", 10003);

    // The count is capped at the model size. For example, passing 10 variables to a 6-column model
    // uses only the first 6. A null array gives 0, so that side is not relaxed at all.
    int vlen = cols, clen = rows;
    if (xvars != null)
    {
      if (xvars.Length < vlen) vlen = xvars.Length;
    }
    else vlen = 0;
    // A null constraint array turns off constraint relaxation. It does not relax every constraint.
    if (xconstrs != null)
    {
      if (xconstrs.Length < clen) clen = xconstrs.Length;
    }
    else clen = 0;

    return feasRelaxP(relaxobjtype, minrelax, vlen, clen,
                      xvars, lbpen, ubpen, xconstrs, rhspen);
  }


  /// <summary>
  /// Builds the per-variable and per-constraint penalty arrays for the native feasibility
  /// relaxation, then adds wrappers for whatever rows and columns the relaxation appended. A
  /// negative length means every variable or constraint is relaxed with a penalty of 1.0. A
  /// positive length means only the first vlen or clen entries of the given arrays are relaxed, and
  /// all others get a penalty of GRB.INFINITY, so they stay unrelaxable. A length of 0 passes null,
  /// so that whole side is left as is.
  /// </summary>
  private double feasRelaxP(int relaxobjtype, bool xminrelax, int vlen, int clen,
                            GRBVar[] xvars, double[] lbpen, double[] ubpen,
                            GRBConstr[] xconstrs, double[] rhspen)
  {
    int minrelax;
    double[] vlb = null,
             vub = null,
             colub = null;


    if (xminrelax) minrelax = 1; else minrelax = 0;

    if (vlen != 0)
    {
      // The arrays are indexed by column number, not by position in xvars, so they span the whole
      // model.
      vlb = new double[cols];
      vub = new double[cols];
      // With an explicit list, the default is GRB.INFINITY, so only listed variables can move. For
      // example, with cols = 4 and one listed variable at column 2 with lbpen {3.0}, vlb becomes
      // {INF, INF, 3.0, INF}.
      if (vlen > 0)
        for (int i=0; i<cols; i++)
        {
          vlb[i] = GRB.INFINITY;
          vub[i] = GRB.INFINITY;
        }
      else
        for (int i=0; i<cols; i++)
        {
          // With vlen = -1, the loop below runs zero times, so every bound gets the uniform
          // penalty 1.0.
          vlb[i] = 1.0;
          vub[i] = 1.0;
        }
      for (int k=0; k<vlen; k++)
      {
        // The column number is taken from the variable object. It is checked against cols, so a
        // variable from another model, or one not yet indexed, is rejected.
        int i = xvars[k].colno;
        if (i < 0 || i >= cols)
          throw new GRBException("Variable not in model", 20001);
        // A penalty array shorter than vlen leaves the remaining listed variables at the default
        // penalty, so they do not fail.
        if (lbpen != null && k < lbpen.Length)
          vlb[i] = lbpen[k];
        if (ubpen != null && k < ubpen.Length)
          vub[i] = ubpen[k];
      }
    }

    if (clen != 0)
    {
      colub = new double[rows];
      if (clen > 0)
        for (int i=0; i<rows; i++)
          colub[i] = GRB.INFINITY;
      else
        for (int i=0; i<rows; i++)
          colub[i] = 1.0;
      // A rhspen array shorter than clen is handled the same way: the unmatched constraints keep
      // the default penalty.
      for (int k=0; k<clen; k++)
      {
        int i = xconstrs[k].rowno;
        if (i < 0 || i >= rows)
          throw new GRBException("Constraint not in model", 20001);
        if (rhspen != null && k < rhspen.Length)
          colub[i] = rhspen[k];
      }
    }

    // This is a one-element array that receives the native output value.
    double[] p_objvalP = new double[1];

    int error = GurobiDLL.GRBfeasrelax(cmodel, relaxobjtype, minrelax,
      vlb, vub, colub, p_objvalP);

    if (error != 0)
      throw new GRBException(genv.ErrorMsg, error);

    // All five counts are prefetched before they are read one by one below.
    PrefetchAttr(GRB.IntAttr.NumVars);
    PrefetchAttr(GRB.IntAttr.NumConstrs);
    PrefetchAttr(GRB.IntAttr.NumQConstrs);
    PrefetchAttr(GRB.IntAttr.NumGenConstrs);
    PrefetchAttr(GRB.IntAttr.NumNLConstrs);

    int newcols = Get(GRB.IntAttr.NumVars);
    int newrows = Get(GRB.IntAttr.NumConstrs);
    int newnqrows = Get(GRB.IntAttr.NumQConstrs);
    int newngrows = Get(GRB.IntAttr.NumGenConstrs);
    int newnlrows = Get(GRB.IntAttr.NumNLConstrs);

    // The relaxation only appends, so new objects get indexes starting at the old counts. The
    // cached counts must still hold their pre-call values here, and are overwritten only after
    // every list has been extended.
    for (int i=cols; i<newcols; i++)
      vars.Add(new GRBVar(this, i));

    for (int i=rows; i<newrows; i++)
      constrs.Add(new GRBConstr(this, i));

    for (int i=numqconstrs; i<newnqrows; i++)
      qconstrs.Add(new GRBQConstr(this, i));

    for (int i=numgenconstrs; i<newngrows; i++)
      genconstrs.Add(new GRBGenConstr(this, i));

    for (int i=numnlconstrs; i<newnlrows; i++)
      nlconstrs.Add(new GRBNLConstr(this, i));

    // These are updated last because the loops above use the old values as their start indexes.
    cols       = newcols;
    rows       = newrows;
    numqconstrs = newnqrows;
    numgenconstrs = newngrows;
    numnlconstrs = newnlrows;

    return p_objvalP[0];
  }

} // end class
} // end namespace
