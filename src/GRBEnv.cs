using System;
using System.Runtime.InteropServices; // Marshal

namespace Gurobi {
  /// <summary>
  /// Gurobi environment.
  /// </summary>

  [System.CLSCompliant(true)]
  public class GRBEnv : IDisposable
  {
    /// <summary>
    /// Each property below reads and writes one native parameter through Get and Set with the
    /// same-named enum member, so every access is a native call that can throw GRBException. Values
    /// are not cached on the managed side.
    /// </summary>
    public   double BarConvTol
    {
      get { return Get(GRB.DoubleParam.BarConvTol); }
      set { Set(GRB.DoubleParam.BarConvTol,value); }
    }
    public   double BarQCPConvTol
    {
      get { return Get(GRB.DoubleParam.BarQCPConvTol); }
      set { Set(GRB.DoubleParam.BarQCPConvTol,value); }
    }
    public   double BestBdStop
    {
      get { return Get(GRB.DoubleParam.BestBdStop); }
      set { Set(GRB.DoubleParam.BestBdStop,value); }
    }
    public   double BestObjStop
    {
      get { return Get(GRB.DoubleParam.BestObjStop); }
      set { Set(GRB.DoubleParam.BestObjStop,value); }
    }
    public   double CSQueueTimeout
    {
      get { return Get(GRB.DoubleParam.CSQueueTimeout); }
      set { Set(GRB.DoubleParam.CSQueueTimeout,value); }
    }
    public   double Cutoff
    {
      get { return Get(GRB.DoubleParam.Cutoff); }
      set { Set(GRB.DoubleParam.Cutoff,value); }
    }
    public   double FeasRelaxBigM
    {
      get { return Get(GRB.DoubleParam.FeasRelaxBigM); }
      set { Set(GRB.DoubleParam.FeasRelaxBigM,value); }
    }
    public   double FeasibilityTol
    {
      get { return Get(GRB.DoubleParam.FeasibilityTol); }
      set { Set(GRB.DoubleParam.FeasibilityTol,value); }
    }
    public   double FuncMaxVal
    {
      get { return Get(GRB.DoubleParam.FuncMaxVal); }
      set { Set(GRB.DoubleParam.FuncMaxVal,value); }
    }
    public   double FuncPieceError
    {
      get { return Get(GRB.DoubleParam.FuncPieceError); }
      set { Set(GRB.DoubleParam.FuncPieceError,value); }
    }
    public   double FuncPieceLength
    {
      get { return Get(GRB.DoubleParam.FuncPieceLength); }
      set { Set(GRB.DoubleParam.FuncPieceLength,value); }
    }
    public   double FuncPieceRatio
    {
      get { return Get(GRB.DoubleParam.FuncPieceRatio); }
      set { Set(GRB.DoubleParam.FuncPieceRatio,value); }
    }
    public   double Heuristics
    {
      get { return Get(GRB.DoubleParam.Heuristics); }
      set { Set(GRB.DoubleParam.Heuristics,value); }
    }
    public   double ImproveStartGap
    {
      get { return Get(GRB.DoubleParam.ImproveStartGap); }
      set { Set(GRB.DoubleParam.ImproveStartGap,value); }
    }
    public   double ImproveStartNodes
    {
      get { return Get(GRB.DoubleParam.ImproveStartNodes); }
      set { Set(GRB.DoubleParam.ImproveStartNodes,value); }
    }
    public   double ImproveStartTime
    {
      get { return Get(GRB.DoubleParam.ImproveStartTime); }
      set { Set(GRB.DoubleParam.ImproveStartTime,value); }
    }
    public   double ImproveStartWork
    {
      get { return Get(GRB.DoubleParam.ImproveStartWork); }
      set { Set(GRB.DoubleParam.ImproveStartWork,value); }
    }
    public   double IntFeasTol
    {
      get { return Get(GRB.DoubleParam.IntFeasTol); }
      set { Set(GRB.DoubleParam.IntFeasTol,value); }
    }
    public   double IterationLimit
    {
      get { return Get(GRB.DoubleParam.IterationLimit); }
      set { Set(GRB.DoubleParam.IterationLimit,value); }
    }
    public   double MIPGap
    {
      get { return Get(GRB.DoubleParam.MIPGap); }
      set { Set(GRB.DoubleParam.MIPGap,value); }
    }
    public   double MIPGapAbs
    {
      get { return Get(GRB.DoubleParam.MIPGapAbs); }
      set { Set(GRB.DoubleParam.MIPGapAbs,value); }
    }
    public   double MarkowitzTol
    {
      get { return Get(GRB.DoubleParam.MarkowitzTol); }
      set { Set(GRB.DoubleParam.MarkowitzTol,value); }
    }
    public   double MemLimit
    {
      get { return Get(GRB.DoubleParam.MemLimit); }
      set { Set(GRB.DoubleParam.MemLimit,value); }
    }
    public   double NLBarCFeasTol
    {
      get { return Get(GRB.DoubleParam.NLBarCFeasTol); }
      set { Set(GRB.DoubleParam.NLBarCFeasTol,value); }
    }
    public   double NLBarDFeasTol
    {
      get { return Get(GRB.DoubleParam.NLBarDFeasTol); }
      set { Set(GRB.DoubleParam.NLBarDFeasTol,value); }
    }
    public   double NLBarInitMu
    {
      get { return Get(GRB.DoubleParam.NLBarInitMu); }
      set { Set(GRB.DoubleParam.NLBarInitMu,value); }
    }
    public   double NLBarPFeasTol
    {
      get { return Get(GRB.DoubleParam.NLBarPFeasTol); }
      set { Set(GRB.DoubleParam.NLBarPFeasTol,value); }
    }
    public   double NLBarStartPush
    {
      get { return Get(GRB.DoubleParam.NLBarStartPush); }
      set { Set(GRB.DoubleParam.NLBarStartPush,value); }
    }
    public   double NodeLimit
    {
      get { return Get(GRB.DoubleParam.NodeLimit); }
      set { Set(GRB.DoubleParam.NodeLimit,value); }
    }
    public   double NodefileStart
    {
      get { return Get(GRB.DoubleParam.NodefileStart); }
      set { Set(GRB.DoubleParam.NodefileStart,value); }
    }
    public   double NoRelHeurTime
    {
      get { return Get(GRB.DoubleParam.NoRelHeurTime); }
      set { Set(GRB.DoubleParam.NoRelHeurTime,value); }
    }
    public   double NoRelHeurWork
    {
      get { return Get(GRB.DoubleParam.NoRelHeurWork); }
      set { Set(GRB.DoubleParam.NoRelHeurWork,value); }
    }
    public   double ObjScale
    {
      get { return Get(GRB.DoubleParam.ObjScale); }
      set { Set(GRB.DoubleParam.ObjScale,value); }
    }
    public   double OptimalityTol
    {
      get { return Get(GRB.DoubleParam.OptimalityTol); }
      set { Set(GRB.DoubleParam.OptimalityTol,value); }
    }
    public   double PDHGAbsTol
    {
      get { return Get(GRB.DoubleParam.PDHGAbsTol); }
      set { Set(GRB.DoubleParam.PDHGAbsTol,value); }
    }
    public   double PDHGConvTol
    {
      get { return Get(GRB.DoubleParam.PDHGConvTol); }
      set { Set(GRB.DoubleParam.PDHGConvTol,value); }
    }
    public   double PDHGIterLimit
    {
      get { return Get(GRB.DoubleParam.PDHGIterLimit); }
      set { Set(GRB.DoubleParam.PDHGIterLimit,value); }
    }
    public   double PDHGRelTol
    {
      get { return Get(GRB.DoubleParam.PDHGRelTol); }
      set { Set(GRB.DoubleParam.PDHGRelTol,value); }
    }
    public   double PDHGEarlyCrossover
    {
      get { return Get(GRB.DoubleParam.PDHGEarlyCrossover); }
      set { Set(GRB.DoubleParam.PDHGEarlyCrossover,value); }
    }
    public   double PSDTol
    {
      get { return Get(GRB.DoubleParam.PSDTol); }
      set { Set(GRB.DoubleParam.PSDTol,value); }
    }
    public   double PerturbValue
    {
      get { return Get(GRB.DoubleParam.PerturbValue); }
      set { Set(GRB.DoubleParam.PerturbValue,value); }
    }
    public   double PoolGap
    {
      get { return Get(GRB.DoubleParam.PoolGap); }
      set { Set(GRB.DoubleParam.PoolGap,value); }
    }
    public   double PoolGapAbs
    {
      get { return Get(GRB.DoubleParam.PoolGapAbs); }
      set { Set(GRB.DoubleParam.PoolGapAbs,value); }
    }
    public   double PreSOS1BigM
    {
      get { return Get(GRB.DoubleParam.PreSOS1BigM); }
      set { Set(GRB.DoubleParam.PreSOS1BigM,value); }
    }
    public   double PreSOS2BigM
    {
      get { return Get(GRB.DoubleParam.PreSOS2BigM); }
      set { Set(GRB.DoubleParam.PreSOS2BigM,value); }
    }
    public   double SoftMemLimit
    {
      get { return Get(GRB.DoubleParam.SoftMemLimit); }
      set { Set(GRB.DoubleParam.SoftMemLimit,value); }
    }
    public   double StartTimeLimit
    {
      get { return Get(GRB.DoubleParam.StartTimeLimit); }
      set { Set(GRB.DoubleParam.StartTimeLimit,value); }
    }
    public   double StartWorkLimit
    {
      get { return Get(GRB.DoubleParam.StartWorkLimit); }
      set { Set(GRB.DoubleParam.StartWorkLimit,value); }
    }
    public   double TimeLimit
    {
      get { return Get(GRB.DoubleParam.TimeLimit); }
      set { Set(GRB.DoubleParam.TimeLimit,value); }
    }
    public   double TuneTimeLimit
    {
      get { return Get(GRB.DoubleParam.TuneTimeLimit); }
      set { Set(GRB.DoubleParam.TuneTimeLimit,value); }
    }
    public   double TuneCleanup
    {
      get { return Get(GRB.DoubleParam.TuneCleanup); }
      set { Set(GRB.DoubleParam.TuneCleanup,value); }
    }
    public   double TuneTargetMIPGap
    {
      get { return Get(GRB.DoubleParam.TuneTargetMIPGap); }
      set { Set(GRB.DoubleParam.TuneTargetMIPGap,value); }
    }
    public   double TuneTargetTime
    {
      get { return Get(GRB.DoubleParam.TuneTargetTime); }
      set { Set(GRB.DoubleParam.TuneTargetTime,value); }
    }
    public   double WLSTokenRefresh
    {
      get { return Get(GRB.DoubleParam.WLSTokenRefresh); }
      set { Set(GRB.DoubleParam.WLSTokenRefresh,value); }
    }
    public   double WorkLimit
    {
      get { return Get(GRB.DoubleParam.WorkLimit); }
      set { Set(GRB.DoubleParam.WorkLimit,value); }
    }
    public   double PDHGMIPHeurTime
    {
      get { return Get(GRB.DoubleParam.PDHGMIPHeurTime); }
      set { Set(GRB.DoubleParam.PDHGMIPHeurTime,value); }
    }
    public   double PDHGMIPHeurWork
    {
      get { return Get(GRB.DoubleParam.PDHGMIPHeurWork); }
      set { Set(GRB.DoubleParam.PDHGMIPHeurWork,value); }
    }
    /// <summary>
    /// Integer parameters use the same pattern. Range errors come from the native setter, not from
    /// these properties.
    /// </summary>
    public   int   AggFill
    {
      get { return Get(GRB.IntParam.AggFill); }
      set { Set(GRB.IntParam.AggFill,value); }
    }
    public   int   Aggregate
    {
      get { return Get(GRB.IntParam.Aggregate); }
      set { Set(GRB.IntParam.Aggregate,value); }
    }
    public   int   BarCorrectors
    {
      get { return Get(GRB.IntParam.BarCorrectors); }
      set { Set(GRB.IntParam.BarCorrectors,value); }
    }
    public   int   BarHomogeneous
    {
      get { return Get(GRB.IntParam.BarHomogeneous); }
      set { Set(GRB.IntParam.BarHomogeneous,value); }
    }
    public   int   BarIterLimit
    {
      get { return Get(GRB.IntParam.BarIterLimit); }
      set { Set(GRB.IntParam.BarIterLimit,value); }
    }
    public   int   BarOrder
    {
      get { return Get(GRB.IntParam.BarOrder); }
      set { Set(GRB.IntParam.BarOrder,value); }
    }
    public   int   BranchDir
    {
      get { return Get(GRB.IntParam.BranchDir); }
      set { Set(GRB.IntParam.BranchDir,value); }
    }
    public   int   CliqueCuts
    {
      get { return Get(GRB.IntParam.CliqueCuts); }
      set { Set(GRB.IntParam.CliqueCuts,value); }
    }
    public   int   ConcurrentJobs
    {
      get { return Get(GRB.IntParam.ConcurrentJobs); }
      set { Set(GRB.IntParam.ConcurrentJobs,value); }
    }
    public   int   ConcurrentMethod
    {
      get { return Get(GRB.IntParam.ConcurrentMethod); }
      set { Set(GRB.IntParam.ConcurrentMethod,value); }
    }
    public   int   ConcurrentMIP
    {
      get { return Get(GRB.IntParam.ConcurrentMIP); }
      set { Set(GRB.IntParam.ConcurrentMIP,value); }
    }
    public   int   CoverCuts
    {
      get { return Get(GRB.IntParam.CoverCuts); }
      set { Set(GRB.IntParam.CoverCuts,value); }
    }
    public   int   Crossover
    {
      get { return Get(GRB.IntParam.Crossover); }
      set { Set(GRB.IntParam.Crossover,value); }
    }
    public   int   CrossoverBasis
    {
      get { return Get(GRB.IntParam.CrossoverBasis); }
      set { Set(GRB.IntParam.CrossoverBasis,value); }
    }
    public   int   CSBatchMode
    {
      get { return Get(GRB.IntParam.CSBatchMode); }
      set { Set(GRB.IntParam.CSBatchMode,value); }
    }
    public   int   CSClientLog
    {
      get { return Get(GRB.IntParam.CSClientLog); }
      set { Set(GRB.IntParam.CSClientLog,value); }
    }
    public   int   CSIdleTimeout
    {
      get { return Get(GRB.IntParam.CSIdleTimeout); }
      set { Set(GRB.IntParam.CSIdleTimeout,value); }
    }
    public   int   CSPriority
    {
      get { return Get(GRB.IntParam.CSPriority); }
      set { Set(GRB.IntParam.CSPriority,value); }
    }
    public   int   CSTLSInsecure
    {
      get { return Get(GRB.IntParam.CSTLSInsecure); }
      set { Set(GRB.IntParam.CSTLSInsecure,value); }
    }
    public   int   CutAggPasses
    {
      get { return Get(GRB.IntParam.CutAggPasses); }
      set { Set(GRB.IntParam.CutAggPasses,value); }
    }
    public   int   CutPasses
    {
      get { return Get(GRB.IntParam.CutPasses); }
      set { Set(GRB.IntParam.CutPasses,value); }
    }
    public   int   Cuts
    {
      get { return Get(GRB.IntParam.Cuts); }
      set { Set(GRB.IntParam.Cuts,value); }
    }
    public   int   DegenMoves
    {
      get { return Get(GRB.IntParam.DegenMoves); }
      set { Set(GRB.IntParam.DegenMoves,value); }
    }
    public   int   Disconnected
    {
      get { return Get(GRB.IntParam.Disconnected); }
      set { Set(GRB.IntParam.Disconnected,value); }
    }
    public   int   DisplayInterval
    {
      get { return Get(GRB.IntParam.DisplayInterval); }
      set { Set(GRB.IntParam.DisplayInterval,value); }
    }
    public   int   DistributedMIPJobs
    {
      get { return Get(GRB.IntParam.DistributedMIPJobs); }
      set { Set(GRB.IntParam.DistributedMIPJobs,value); }
    }
    public   int   DualImpliedCuts
    {
      get { return Get(GRB.IntParam.DualImpliedCuts); }
      set { Set(GRB.IntParam.DualImpliedCuts,value); }
    }
    public   int   DualReductions
    {
      get { return Get(GRB.IntParam.DualReductions); }
      set { Set(GRB.IntParam.DualReductions,value); }
    }
    public   int   FixVarsInIndicators
    {
      get { return Get(GRB.IntParam.FixVarsInIndicators); }
      set { Set(GRB.IntParam.FixVarsInIndicators,value); }
    }
    public   int   FlowCoverCuts
    {
      get { return Get(GRB.IntParam.FlowCoverCuts); }
      set { Set(GRB.IntParam.FlowCoverCuts,value); }
    }
    public   int   FlowPathCuts
    {
      get { return Get(GRB.IntParam.FlowPathCuts); }
      set { Set(GRB.IntParam.FlowPathCuts,value); }
    }
    public   int   FuncNonlinear
    {
      get { return Get(GRB.IntParam.FuncNonlinear); }
      set { Set(GRB.IntParam.FuncNonlinear,value); }
    }
    public   int   FuncPieces
    {
      get { return Get(GRB.IntParam.FuncPieces); }
      set { Set(GRB.IntParam.FuncPieces,value); }
    }
    public   int   GUBCoverCuts
    {
      get { return Get(GRB.IntParam.GUBCoverCuts); }
      set { Set(GRB.IntParam.GUBCoverCuts,value); }
    }
    public   int   GomoryPasses
    {
      get { return Get(GRB.IntParam.GomoryPasses); }
      set { Set(GRB.IntParam.GomoryPasses,value); }
    }
    public   int   IgnoreNames
    {
      get { return Get(GRB.IntParam.IgnoreNames); }
      set { Set(GRB.IntParam.IgnoreNames,value); }
    }
    public   int   IISMethod
    {
      get { return Get(GRB.IntParam.IISMethod); }
      set { Set(GRB.IntParam.IISMethod,value); }
    }
    public   int   ImpliedCuts
    {
      get { return Get(GRB.IntParam.ImpliedCuts); }
      set { Set(GRB.IntParam.ImpliedCuts,value); }
    }
    public   int   InfProofCuts
    {
      get { return Get(GRB.IntParam.InfProofCuts); }
      set { Set(GRB.IntParam.InfProofCuts,value); }
    }
    public   int   InheritParams
    {
      get { return Get(GRB.IntParam.InheritParams); }
      set { Set(GRB.IntParam.InheritParams,value); }
    }
    public   int   IntegralityFocus
    {
      get { return Get(GRB.IntParam.IntegralityFocus); }
      set { Set(GRB.IntParam.IntegralityFocus,value); }
    }
    public   int   NLBarIterLimit
    {
      get { return Get(GRB.IntParam.NLBarIterLimit); }
      set { Set(GRB.IntParam.NLBarIterLimit,value); }
    }
    public   int   NLPHeur
    {
      get { return Get(GRB.IntParam.NLPHeur); }
      set { Set(GRB.IntParam.NLPHeur,value); }
    }
    public   int   JSONSolDetail
    {
      get { return Get(GRB.IntParam.JSONSolDetail); }
      set { Set(GRB.IntParam.JSONSolDetail,value); }
    }
    public   int   RelaxLiftCuts
    {
      get { return Get(GRB.IntParam.RelaxLiftCuts); }
      set { Set(GRB.IntParam.RelaxLiftCuts,value); }
    }
    public   int   RLTCuts
    {
      get { return Get(GRB.IntParam.RLTCuts); }
      set { Set(GRB.IntParam.RLTCuts,value); }
    }
    public   int   BQPCuts
    {
      get { return Get(GRB.IntParam.BQPCuts); }
      set { Set(GRB.IntParam.BQPCuts,value); }
    }
    public   int   PSDCuts
    {
      get { return Get(GRB.IntParam.PSDCuts); }
      set { Set(GRB.IntParam.PSDCuts,value); }
    }
    public   int   OACuts
    {
      get { return Get(GRB.IntParam.OACuts); }
      set { Set(GRB.IntParam.OACuts,value); }
    }
    public   int   LicenseID
    {
      get { return Get(GRB.IntParam.LicenseID); }
      set { Set(GRB.IntParam.LicenseID,value); }
    }
    public   int   LiftProjectCuts
    {
      get { return Get(GRB.IntParam.LiftProjectCuts); }
      set { Set(GRB.IntParam.LiftProjectCuts,value); }
    }
    public   int   InfUnbdInfo
    {
      get { return Get(GRB.IntParam.InfUnbdInfo); }
      set { Set(GRB.IntParam.InfUnbdInfo,value); }
    }
    public   int   LazyConstraints
    {
      get { return Get(GRB.IntParam.LazyConstraints); }
      set { Set(GRB.IntParam.LazyConstraints,value); }
    }
    public   int   LogToConsole
    {
      get { return Get(GRB.IntParam.LogToConsole); }
      set { Set(GRB.IntParam.LogToConsole,value); }
    }
    public   int   LPWarmStart
    {
      get { return Get(GRB.IntParam.LPWarmStart); }
      set { Set(GRB.IntParam.LPWarmStart,value); }
    }
    public   int   MIPFocus
    {
      get { return Get(GRB.IntParam.MIPFocus); }
      set { Set(GRB.IntParam.MIPFocus,value); }
    }
    public   int   MIPSepCuts
    {
      get { return Get(GRB.IntParam.MIPSepCuts); }
      set { Set(GRB.IntParam.MIPSepCuts,value); }
    }
    public   int   MIQCPMethod
    {
      get { return Get(GRB.IntParam.MIQCPMethod); }
      set { Set(GRB.IntParam.MIQCPMethod,value); }
    }
    public   int   MIRCuts
    {
      get { return Get(GRB.IntParam.MIRCuts); }
      set { Set(GRB.IntParam.MIRCuts,value); }
    }
    public   int   Method
    {
      get { return Get(GRB.IntParam.Method); }
      set { Set(GRB.IntParam.Method,value); }
    }
    public   int   MinRelNodes
    {
      get { return Get(GRB.IntParam.MinRelNodes); }
      set { Set(GRB.IntParam.MinRelNodes,value); }
    }
    public   int   MasterKnapsackCuts
    {
      get { return Get(GRB.IntParam.MasterKnapsackCuts); }
      set { Set(GRB.IntParam.MasterKnapsackCuts,value); }
    }
    public   int   MixingCuts
    {
      get { return Get(GRB.IntParam.MixingCuts); }
      set { Set(GRB.IntParam.MixingCuts,value); }
    }
    public   int   MultiObjMethod
    {
      get { return Get(GRB.IntParam.MultiObjMethod); }
      set { Set(GRB.IntParam.MultiObjMethod,value); }
    }
    public   int   MultiObjPre
    {
      get { return Get(GRB.IntParam.MultiObjPre); }
      set { Set(GRB.IntParam.MultiObjPre,value); }
    }
    public   int   ModKCuts
    {
      get { return Get(GRB.IntParam.ModKCuts); }
      set { Set(GRB.IntParam.ModKCuts,value); }
    }
    public   int   NetworkAlg
    {
      get { return Get(GRB.IntParam.NetworkAlg); }
      set { Set(GRB.IntParam.NetworkAlg,value); }
    }
    public   int   NetworkCuts
    {
      get { return Get(GRB.IntParam.NetworkCuts); }
      set { Set(GRB.IntParam.NetworkCuts,value); }
    }
    public   int   NonConvex
    {
      get { return Get(GRB.IntParam.NonConvex); }
      set { Set(GRB.IntParam.NonConvex,value); }
    }
    public   int   NodeMethod
    {
      get { return Get(GRB.IntParam.NodeMethod); }
      set { Set(GRB.IntParam.NodeMethod,value); }
    }
    public   int   NoRelHeurSolutions
    {
      get { return Get(GRB.IntParam.NoRelHeurSolutions); }
      set { Set(GRB.IntParam.NoRelHeurSolutions,value); }
    }
    public   int   NormAdjust
    {
      get { return Get(GRB.IntParam.NormAdjust); }
      set { Set(GRB.IntParam.NormAdjust,value); }
    }
    public   int   NumericFocus
    {
      get { return Get(GRB.IntParam.NumericFocus); }
      set { Set(GRB.IntParam.NumericFocus,value); }
    }
    public   int   OBBT
    {
      get { return Get(GRB.IntParam.OBBT); }
      set { Set(GRB.IntParam.OBBT,value); }
    }
    public   int   ObjNumber
    {
      get { return Get(GRB.IntParam.ObjNumber); }
      set { Set(GRB.IntParam.ObjNumber,value); }
    }
    public   int   ObjPassNumber
    {
      get { return Get(GRB.IntParam.ObjPassNumber); }
      set { Set(GRB.IntParam.ObjPassNumber,value); }
    }
    public   int   OptimalityTarget
    {
      get { return Get(GRB.IntParam.OptimalityTarget); }
      set { Set(GRB.IntParam.OptimalityTarget,value); }
    }
    public   int   OutputFlag
    {
      get { return Get(GRB.IntParam.OutputFlag); }
      set { Set(GRB.IntParam.OutputFlag,value); }
    }
    public   int   PartitionPlace
    {
      get { return Get(GRB.IntParam.PartitionPlace); }
      set { Set(GRB.IntParam.PartitionPlace,value); }
    }
    public   int   PDHGGPU
    {
      get { return Get(GRB.IntParam.PDHGGPU); }
      set { Set(GRB.IntParam.PDHGGPU,value); }
    }
    public   int   PoolSearchMode
    {
      get { return Get(GRB.IntParam.PoolSearchMode); }
      set { Set(GRB.IntParam.PoolSearchMode,value); }
    }
    public   int   PoolSolutions
    {
      get { return Get(GRB.IntParam.PoolSolutions); }
      set { Set(GRB.IntParam.PoolSolutions,value); }
    }
    public   int   PreCrush
    {
      get { return Get(GRB.IntParam.PreCrush); }
      set { Set(GRB.IntParam.PreCrush,value); }
    }
    public   int   PreDepRow
    {
      get { return Get(GRB.IntParam.PreDepRow); }
      set { Set(GRB.IntParam.PreDepRow,value); }
    }
    public   int   PreDual
    {
      get { return Get(GRB.IntParam.PreDual); }
      set { Set(GRB.IntParam.PreDual,value); }
    }
    public   int   PreMIQCPForm
    {
      get { return Get(GRB.IntParam.PreMIQCPForm); }
      set { Set(GRB.IntParam.PreMIQCPForm,value); }
    }
    public   int   PrePasses
    {
      get { return Get(GRB.IntParam.PrePasses); }
      set { Set(GRB.IntParam.PrePasses,value); }
    }
    public   int   PreQLinearize
    {
      get { return Get(GRB.IntParam.PreQLinearize); }
      set { Set(GRB.IntParam.PreQLinearize,value); }
    }
    public   int   PreSOS1Encoding
    {
      get { return Get(GRB.IntParam.PreSOS1Encoding); }
      set { Set(GRB.IntParam.PreSOS1Encoding,value); }
    }
    public   int   PreSOS2Encoding
    {
      get { return Get(GRB.IntParam.PreSOS2Encoding); }
      set { Set(GRB.IntParam.PreSOS2Encoding,value); }
    }
    public   int   PreSparsify
    {
      get { return Get(GRB.IntParam.PreSparsify); }
      set { Set(GRB.IntParam.PreSparsify,value); }
    }
    public   int   Presolve
    {
      get { return Get(GRB.IntParam.Presolve); }
      set { Set(GRB.IntParam.Presolve,value); }
    }
    public   int   ProjImpliedCuts
    {
      get { return Get(GRB.IntParam.ProjImpliedCuts); }
      set { Set(GRB.IntParam.ProjImpliedCuts,value); }
    }
    public   int   PumpPasses
    {
      get { return Get(GRB.IntParam.PumpPasses); }
      set { Set(GRB.IntParam.PumpPasses,value); }
    }
    public   int   QCPDual
    {
      get { return Get(GRB.IntParam.QCPDual); }
      set { Set(GRB.IntParam.QCPDual,value); }
    }
    public   int   Quad
    {
      get { return Get(GRB.IntParam.Quad); }
      set { Set(GRB.IntParam.Quad,value); }
    }
    public   int   RINS
    {
      get { return Get(GRB.IntParam.RINS); }
      set { Set(GRB.IntParam.RINS,value); }
    }
    public   int   Record
    {
      get { return Get(GRB.IntParam.Record); }
      set { Set(GRB.IntParam.Record,value); }
    }
    public   int   ScaleFlag
    {
      get { return Get(GRB.IntParam.ScaleFlag); }
      set { Set(GRB.IntParam.ScaleFlag,value); }
    }
    public   int   ScenarioNumber
    {
      get { return Get(GRB.IntParam.ScenarioNumber); }
      set { Set(GRB.IntParam.ScenarioNumber,value); }
    }
    public   int   Seed
    {
      get { return Get(GRB.IntParam.Seed); }
      set { Set(GRB.IntParam.Seed,value); }
    }
    public   int   ServerTimeout
    {
      get { return Get(GRB.IntParam.ServerTimeout); }
      set { Set(GRB.IntParam.ServerTimeout,value); }
    }
    public   int   SiftMethod
    {
      get { return Get(GRB.IntParam.SiftMethod); }
      set { Set(GRB.IntParam.SiftMethod,value); }
    }
    public   int   Sifting
    {
      get { return Get(GRB.IntParam.Sifting); }
      set { Set(GRB.IntParam.Sifting,value); }
    }
    public   int   SimplexPricing
    {
      get { return Get(GRB.IntParam.SimplexPricing); }
      set { Set(GRB.IntParam.SimplexPricing,value); }
    }
    public   int   SolutionLimit
    {
      get { return Get(GRB.IntParam.SolutionLimit); }
      set { Set(GRB.IntParam.SolutionLimit,value); }
    }
    public   int   SolutionNumber
    {
      get { return Get(GRB.IntParam.SolutionNumber); }
      set { Set(GRB.IntParam.SolutionNumber,value); }
    }
    public   int   SolutionTarget
    {
      get { return Get(GRB.IntParam.SolutionTarget); }
      set { Set(GRB.IntParam.SolutionTarget,value); }
    }
    public   int   StartNodeLimit
    {
      get { return Get(GRB.IntParam.StartNodeLimit); }
      set { Set(GRB.IntParam.StartNodeLimit,value); }
    }
    public   int   StartNumber
    {
      get { return Get(GRB.IntParam.StartNumber); }
      set { Set(GRB.IntParam.StartNumber,value); }
    }
    public   int   StrongCGCuts
    {
      get { return Get(GRB.IntParam.StrongCGCuts); }
      set { Set(GRB.IntParam.StrongCGCuts,value); }
    }
    public   int   SubMIPCuts
    {
      get { return Get(GRB.IntParam.SubMIPCuts); }
      set { Set(GRB.IntParam.SubMIPCuts,value); }
    }
    public   int   SubMIPNodes
    {
      get { return Get(GRB.IntParam.SubMIPNodes); }
      set { Set(GRB.IntParam.SubMIPNodes,value); }
    }
    public   int   Symmetry
    {
      get { return Get(GRB.IntParam.Symmetry); }
      set { Set(GRB.IntParam.Symmetry,value); }
    }
    public   int   ThreadLimit
    {
      get { return Get(GRB.IntParam.ThreadLimit); }
      set { Set(GRB.IntParam.ThreadLimit,value); }
    }
    public   int   Threads
    {
      get { return Get(GRB.IntParam.Threads); }
      set { Set(GRB.IntParam.Threads,value); }
    }
    public   int   TSPort
    {
      get { return Get(GRB.IntParam.TSPort); }
      set { Set(GRB.IntParam.TSPort,value); }
    }
    public   int   TuneCriterion
    {
      get { return Get(GRB.IntParam.TuneCriterion); }
      set { Set(GRB.IntParam.TuneCriterion,value); }
    }
    public   int   TuneDynamicJobs
    {
      get { return Get(GRB.IntParam.TuneDynamicJobs); }
      set { Set(GRB.IntParam.TuneDynamicJobs,value); }
    }
    public   int   TuneJobs
    {
      get { return Get(GRB.IntParam.TuneJobs); }
      set { Set(GRB.IntParam.TuneJobs,value); }
    }
    public   int   TuneMetric
    {
      get { return Get(GRB.IntParam.TuneMetric); }
      set { Set(GRB.IntParam.TuneMetric,value); }
    }
    public   int   TuneOutput
    {
      get { return Get(GRB.IntParam.TuneOutput); }
      set { Set(GRB.IntParam.TuneOutput,value); }
    }
    public   int   TuneResults
    {
      get { return Get(GRB.IntParam.TuneResults); }
      set { Set(GRB.IntParam.TuneResults,value); }
    }
    public   int   TuneTrials
    {
      get { return Get(GRB.IntParam.TuneTrials); }
      set { Set(GRB.IntParam.TuneTrials,value); }
    }
    public   int   UpdateMode
    {
      get { return Get(GRB.IntParam.UpdateMode); }
      set { Set(GRB.IntParam.UpdateMode,value); }
    }
    public   int   VarBranch
    {
      get { return Get(GRB.IntParam.VarBranch); }
      set { Set(GRB.IntParam.VarBranch,value); }
    }
    public   int   WLSTokenDuration
    {
      get { return Get(GRB.IntParam.WLSTokenDuration); }
      set { Set(GRB.IntParam.WLSTokenDuration,value); }
    }
    public   int   ZeroHalfCuts
    {
      get { return Get(GRB.IntParam.ZeroHalfCuts); }
      set { Set(GRB.IntParam.ZeroHalfCuts,value); }
    }
    public   int   ZeroObjNodes
    {
      get { return Get(GRB.IntParam.ZeroObjNodes); }
      set { Set(GRB.IntParam.ZeroObjNodes,value); }
    }
    public   int   NoRelTreeHeur
    {
      get { return Get(GRB.IntParam.NoRelTreeHeur); }
      set { Set(GRB.IntParam.NoRelTreeHeur,value); }
    }
    public   int   PDHGMIPHeurSolutions
    {
      get { return Get(GRB.IntParam.PDHGMIPHeurSolutions); }
      set { Set(GRB.IntParam.PDHGMIPHeurSolutions,value); }
    }
    /// <summary>
    /// String parameters, including server and cloud credentials, are stored in the native
    /// environment. Getters return whatever the native query yields.
    /// </summary>
    public   string CSAuthToken
    {
      get { return Get(GRB.StringParam.CSAuthToken); }
      set { Set(GRB.StringParam.CSAuthToken,value); }
    }
    public   string CSAPIAccessID
    {
      get { return Get(GRB.StringParam.CSAPIAccessID); }
      set { Set(GRB.StringParam.CSAPIAccessID,value); }
    }
    public   string CSAPISecret
    {
      get { return Get(GRB.StringParam.CSAPISecret); }
      set { Set(GRB.StringParam.CSAPISecret,value); }
    }
    public   string CSAppName
    {
      get { return Get(GRB.StringParam.CSAppName); }
      set { Set(GRB.StringParam.CSAppName,value); }
    }
    public   string CloudAccessID
    {
      get { return Get(GRB.StringParam.CloudAccessID); }
      set { Set(GRB.StringParam.CloudAccessID,value); }
    }
    public   string CloudSecretKey
    {
      get { return Get(GRB.StringParam.CloudSecretKey); }
      set { Set(GRB.StringParam.CloudSecretKey,value); }
    }
    public   string CloudHost
    {
      get { return Get(GRB.StringParam.CloudHost); }
      set { Set(GRB.StringParam.CloudHost,value); }
    }
    public   string CloudPool
    {
      get { return Get(GRB.StringParam.CloudPool); }
      set { Set(GRB.StringParam.CloudPool,value); }
    }
    public   string ComputeServer
    {
      get { return Get(GRB.StringParam.ComputeServer); }
      set { Set(GRB.StringParam.ComputeServer,value); }
    }
    /// <summary>
    /// The value goes straight into the native environment through Set; this wrapper keeps no copy
    /// of it.
    /// </summary>
    public   string ServerPassword
    {
      get { return Get(GRB.StringParam.ServerPassword); }
      set { Set(GRB.StringParam.ServerPassword,value); }
    }
    public   string CSRouter
    {
      get { return Get(GRB.StringParam.CSRouter); }
      set { Set(GRB.StringParam.CSRouter,value); }
    }
    public   string CSGroup
    {
      get { return Get(GRB.StringParam.CSGroup); }
      set { Set(GRB.StringParam.CSGroup,value); }
    }
    public   string JobID
    {
      get { return Get(GRB.StringParam.JobID); }
      set { Set(GRB.StringParam.JobID,value); }
    }
    public   string LogFile
    {
      get { return Get(GRB.StringParam.LogFile); }
      set { Set(GRB.StringParam.LogFile,value); }
    }
    public   string CSManager
    {
      get { return Get(GRB.StringParam.CSManager); }
      set { Set(GRB.StringParam.CSManager,value); }
    }
    public   string NodefileDir
    {
      get { return Get(GRB.StringParam.NodefileDir); }
      set { Set(GRB.StringParam.NodefileDir,value); }
    }
    public   string ResultFile
    {
      get { return Get(GRB.StringParam.ResultFile); }
      set { Set(GRB.StringParam.ResultFile,value); }
    }
    public   string SolFiles
    {
      get { return Get(GRB.StringParam.SolFiles); }
      set { Set(GRB.StringParam.SolFiles,value); }
    }
    public   string TokenServer
    {
      get { return Get(GRB.StringParam.TokenServer); }
      set { Set(GRB.StringParam.TokenServer,value); }
    }
    public   string UserName
    {
      get { return Get(GRB.StringParam.UserName); }
      set { Set(GRB.StringParam.UserName,value); }
    }
    public   string WLSAccessID
    {
      get { return Get(GRB.StringParam.WLSAccessID); }
      set { Set(GRB.StringParam.WLSAccessID,value); }
    }
    public   string WLSConfig
    {
      get { return Get(GRB.StringParam.WLSConfig); }
      set { Set(GRB.StringParam.WLSConfig,value); }
    }
    /// <summary>
    /// Handled the same way as the other string parameters, with no managed copy kept.
    /// </summary>
    public   string WLSSecret
    {
      get { return Get(GRB.StringParam.WLSSecret); }
      set { Set(GRB.StringParam.WLSSecret,value); }
    }
    public   string WLSToken
    {
      get { return Get(GRB.StringParam.WLSToken); }
      set { Set(GRB.StringParam.WLSToken,value); }
    }
    public   string WLSProxy
    {
      get { return Get(GRB.StringParam.WLSProxy); }
      set { Set(GRB.StringParam.WLSProxy,value); }
    }
    public   string WorkerPassword
    {
      get { return Get(GRB.StringParam.WorkerPassword); }
      set { Set(GRB.StringParam.WorkerPassword,value); }
    }
    public   string WorkerPool
    {
      get { return Get(GRB.StringParam.WorkerPool); }
      set { Set(GRB.StringParam.WorkerPool,value); }
    }
    /// <summary>
    /// Create a new environment. The <code>GRBEnv</code>
    /// object is the mechanism used in the Gurobi interface to get
    /// access to the Gurobi optimization library.  Most of the methods
    /// defined below on this object are threadsafe, meaning that
    /// multiple threads are allowed to invoke them concurrently on the
    /// same <code>GRBEnv</code> object instance.
    /// The current method, <code>GRBEnv</code>, is special
    /// in that it is <b>not</b> threadsafe.  This means that it
    /// is not safe to have multiple threads simultaneously creating
    /// new environments.
    /// </summary>
    /// <exception cref="GRBException"> Exception thrown if an
    /// environment cannot be created (most frequently because of a license
    /// problem).
    /// </exception>

    public GRBEnv() : this((string) null)
    {
    }

    /// <summary>
    /// Create an empty environment.  An empty environment can be used
    /// to set parameters before creating a new <code>GRBEnv</code>
    /// object.  An empty environment can also be used to create
    /// language-specific wrappers for the environment.  See
    /// <code>GRBEnv</code> for a discussion of threadsafety.
    /// </summary>
    /// <param name="empty">Unused argument that exists simply to
    /// differentiate this constructor from the main <code>GRBEnv</code>
    /// constructor, which supports a number of optional arguments.  The
    /// value doesn't actually matter - only the fact that an argument
    /// is provided is important.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if an
    /// environment cannot be created.
    /// </exception>

    public GRBEnv(bool empty) {
      // Receives the native status code. Zero means success; any other value becomes a
      // GRBException carrying the same code.
      int error;

      // An empty environment is only allocated and not started, so parameters can be set first and
      // Start called afterwards.
      error = GurobiDLL.GRBemptyenvadvinternal(out env, 3, GRB.VERSION_MAJOR, GRB.VERSION_MINOR,
                                        GRB.VERSION_TECHNICAL, null, null,
                                        null, null, null, null, System.IntPtr.Zero);

      // ErrorMsg is read from the env field the native call wrote. If creation failed early, that
      // handle may be zero and the message may be empty.
      if (error != 0) {
        string msg = ErrorMsg;
        if (env != IntPtr.Zero)
          GurobiDLL.GRBfreeenv(env);
        throw new GRBException(msg, error);
      }
    }

    /// <summary>
    /// Create a new environment, and specify a log file name.  The previous
    /// constructor picks a name for you.
    /// </summary>
    /// <param name="logfilename">Name of the log file.  You can either
    /// specify a simple file name, such as <code>"mylog_file"</code>,
    /// or a combination of a path and file name, such as
    /// <code>"c:&bsol;&bsol;mydir&bsol;&bsol;mylog_file"</code>.
    /// In the latter case, all forward slashes ('/') can alternatively be
    /// specified using a double backslash.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if an
    /// environment cannot be created.
    /// </exception>

    public GRBEnv(string logfilename) {
      // Loads and starts the environment in one call, with the given log file name. A null name
      // gives the parameterless constructor's behaviour, because that constructor forwards here.
      int error = GurobiDLL.GRBloadenvadv(out env, logfilename, 3, GRB.VERSION_MAJOR, GRB.VERSION_MINOR,
                                      GRB.VERSION_TECHNICAL, null, null,
                                      null, null, -9999999, -1, null, null,
                                      null, System.IntPtr.Zero, null,
                                      System.IntPtr.Zero);
      // Failure leaves the object without a usable environment. The constructor throws rather than
      // returning a half-built wrapper.
      if (error != 0) {
        string msg = ErrorMsg;
        if (env != IntPtr.Zero)
          GurobiDLL.GRBfreeenv(env);
        throw new GRBException(msg, error);
      }
    }

    /// <summary>
    /// Wraps a native environment handle that this object does not own. Setting _disposed here
    /// makes both Dispose and the finalizer return early, so this wrapper never calls GRBfreeenv on
    /// the handle. Whoever created the handle stays responsible for releasing it. For tune
    /// environments, that release happens through DiscardTuneEnvs on the parent.
    /// </summary>
    public GRBEnv(IntPtr cenv)
    {
      env = cenv;
      // Must stay true. If it were false, disposing or finalizing this wrapper would free a handle
      // owned elsewhere, and the owner would later use or free it again.
      _disposed = true;
    }

    /// <summary>
    /// Start a GRB environment that has just been created.  This method is
    /// called automatically by non-empty environments, so it is only necessary
    /// when working with an empty environment.
    /// </summary>
    /// <exception cref="GRBException"> Exception thrown if an
    /// environment cannot be started.
    /// </exception>

    public void Start() {
      // Needed only for environments created empty. Non-empty constructors have already started
      // the environment.
      int error = GurobiDLL.GRBstartenv(env);
      if (error != 0) {
        throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Abort a GRB environment start that has been initiated with
    /// <c>GRBstartenv</c>.  This method can be called from within a
    /// progress callback.
    /// </summary>

    public void AbortStart()
    {
      // The native call's return status is ignored, so this method never throws.
      GurobiDLL.GRBabortstartenv(env);
    }

    /// <summary>
    /// Finalizer for <code>GRBEnv</code>.
    /// </summary>

    ~GRBEnv() {
      // Finalizer path. It passes false, so per Dispose(bool) it only marks the object disposed
      // and never calls into the native library.
      Dispose(false);
    }

    /// <summary>
    /// Query the current WLS token lifespan.
    /// </summary>
    
    public int GetWLSTokenLifespan()
    {
      int lifespan;
      // A nonzero status throws, so the lifespan is only returned when the query succeeded.
      int error = GurobiDLL.GRBgetwlstokenlifespan(env, out lifespan);
      if (error != 0)
      {
        throw new GRBException(ErrorMsg, error);
      }
      return lifespan;
    }

    /// <summary>
    /// Insert a message into log file.
    /// </summary>
    /// <param name="msg">Message to be inserted into the log file.
    /// A trailing '\n' is not required.</param>

    public void Message(string msg) {
      // The native status is ignored; a failed log write is silent.
      GurobiDLL.GRBmsg(env, msg);
    }

    /// <summary>
    /// Create a new tune environment.  You can use this method to create
    /// a environment that will receive the output of a particular tuning
    /// run.
    /// </summary>
    /// <param name="num">Number of the tune environment to create.
    /// The environment is created, but not started.  Note that you must
    /// start it before use, which could result in an error if the
    /// <code>num</code> is out of range.
    /// </param>
    /// <returns>The tune environment.</returns>
    /// <exception cref="GRBException"> Exception thrown if the environment
    /// cannot be created.
    /// </exception>

    public GRBEnv GetTuneEnv(int num) {
      // num selects which tuning result to wrap. Per the summary, an out-of-range number may only
      // fail once the returned environment is started.
      IntPtr newenv = GurobiDLL.GRBgettuneenv(env, num);

      // The native call reports failure only through a zero handle, not an error code. The
      // exception therefore carries a fixed message instead of ErrorMsg.
      if (newenv == IntPtr.Zero) {
        throw new GRBException("Failed to create tune env", GRB.Error.INVALID_ARGUMENT);
      }

      // The returned wrapper uses the non-owning constructor, so disposing it does not release the
      // tune environment. Call DiscardTuneEnvs on this parent for that, and stop using the
      // returned object afterwards.
      return new GRBEnv(newenv);
    }

    /// <summary>
    /// Release the memory associated with the tune environments created with
    /// <code>getTuneEnv</code>.
    /// </summary>
    /// <exception cref="GRBException"> Exception thrown if an error occurs.
    /// </exception>

    public void DiscardTuneEnvs() {
      // The native status is ignored. Wrappers obtained from GetTuneEnv must not be used after
      // this call.
      GurobiDLL.GRBdiscardtuneenvs(env);
    }

    /// <summary>
    /// Integer parameter query.
    /// </summary>
    /// <param name="param">Integer parameter to query.
    /// All available integer parameters are described
    /// <a href="/doc/parameters.html#sec:IntParams">here</a>.
    /// </param>
    /// <returns>Current value of the parameter.</returns>
    /// <exception cref="GRBException"> Exception thrown if the parameter
    /// name is not a valid integer parameter.
    /// </exception>

    public int Get(GRB.IntParam param) {
      int val;
      // The parameter name sent to the library is the enum member's name from ToString. Renaming a
      // GRB.IntParam member changes the name the library receives. The same holds for the double
      // and string overloads below.
      int error = GurobiDLL.GRBgetintparam(env, param.ToString(),
					out val);
      // An unknown name or a type mismatch surfaces here as a GRBException with the native code
      // and ErrorMsg.
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }

      return val;
    }

    /// <summary>
    /// Double parameter query.
    /// </summary>
    /// <param name="param">Double parameter to query.
    /// All available double parameters are described
    /// <a href="/doc/parameters.html#sec:DoubleParams">here</a>.
    /// </param>
    /// <returns>Current value of the parameter.</returns>
    /// <exception cref="GRBException"> Exception thrown if the parameter
    /// name is not a valid double parameter.
    /// </exception>

    public double Get(GRB.DoubleParam param) {
      double val;
      // Same name convention as the integer query: the DoubleParam member name is the parameter
      // name.
      int error = GurobiDLL.GRBgetdblparam(env, param.ToString(), out val);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }

      return val;
    }

    /// <summary>
    /// String parameter query.
    /// </summary>
    /// <param name="param">String parameter to query.
    /// All available string parameters are described
    /// <a href="/doc/parameters.html#sec:StringParams">here</a>.
    /// </param>
    /// <returns>Current value of the parameter.</returns>
    /// <exception cref="GRBException"> Exception thrown if the parameter
    /// name is not a valid string parameter.
    /// </exception>

    public string Get(GRB.StringParam param) {
      string val;
      // The string value is produced by the getstrparam helper. This method only forwards it, and
      // throws on a nonzero status.
      int error = GurobiDLL.getstrparam(env, param.ToString(),
          out val);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }

      return val;
    }

    /// <summary>
    /// Set a parameter to a new integer value.
    /// </summary>
    /// <param name="param">The parameter to modify.
    /// All parameters are described
    /// <a href="/doc/parameters.html">here</a>.
    /// </param>
    /// <param name="newvalue">The new value for the parameter.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if the
    /// parameter name is not valid.
    /// </exception>

    public void Set(GRB.IntParam param, int newvalue) {
      // Whether a value is in range is decided by the native library. Out-of-range values come
      // back as a nonzero status and are thrown here.
      int error = GurobiDLL.GRBsetintparam(env, param.ToString(), newvalue);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set a parameter to a new floating-point value.
    /// </summary>
    /// <param name="param">The parameter to modify.
    /// All parameters are described
    /// <a href="/doc/parameters.html">here</a>.
    /// </param>
    /// <param name="newvalue">The new value for the parameter.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if the
    /// parameter name is not valid.
    /// </exception>

    public void Set(GRB.DoubleParam param, double newvalue) {
      // Range checks are left to the native call, as in the integer setter.
      int error = GurobiDLL.GRBsetdblparam(env, param.ToString(), newvalue);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set a string parameter to a new value.
    /// </summary>
    /// <param name="param">The parameter to modify.
    /// All parameters are described
    /// <a href="/doc/parameters.html">here</a>.
    /// </param>
    /// <param name="newvalue">The new value for the parameter.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if parameter
    /// is invalid.
    /// </exception>

    public void Set(GRB.StringParam param, string newvalue) {
      // The string is passed through unchanged. Any validation of the value happens in the native
      // library.
      int error = GurobiDLL.GRBsetstrparam(env, param.ToString(), newvalue);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set a parameter to a new value.  Note that the value must be
    /// stored as the appropriate type first (i.e. <code>double</code>
    /// objects for a double parameter, <code>int</code> objects for an
    /// integer parameter, and <code>String</code> objects for a string
    /// parameter).  An exception is thrown if the specified
    /// parameter/value pair isn't valid.
    /// </summary>
    /// <param name="param">Name of the parameter to modify.
    /// All parameters are described
    /// <a href="/doc/parameters.html">here</a>.
    /// </param>
    /// <param name="newvalue">The new value.  Note that the value must be
    /// stored as the appropriate type first (i.e. <code>double</code>
    /// objects for a double parameter, <code>int</code> objects for an
    /// integer parameter, and <code>String</code> objects for a string
    /// parameter).
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if either
    /// the parameter name or the new parameter value is invalid.
    /// </exception>

    public void Set(string param, string newvalue) {
      // Both the name and the value are text here; the library resolves the name and parses the
      // value for that parameter's type. This is the only setter not tied to a GRB enum, so a
      // misspelled name is only caught at run time.
      int error = GurobiDLL.GRBsetparam(env, param, newvalue);

      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Retrieve information about an integer parameter.
    /// </summary>
    /// <param name="param">The parameter to query.  All parameters
    /// are described at
    /// <a href="/doc/parameters.html">URL Not Set</a>.
    /// </param>
    /// <param name="info">Array into which information about the parameter
    /// will be stored.  The entries are <code>value</code>,
    /// <code>minimum</code>, <code>maximum</code>, and
    /// <code>default</code>.  Note that <code>info</code> must be an
    /// array of size 4.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if the parameter
    /// name is not valid.
    /// </exception>

    public void GetParamInfo(GRB.IntParam param, int[] info) {
      // info is filled in by the helper and must already have room for four entries (value,
      // minimum, maximum, default). This method does not check its length.
      int error = GurobiDLL.getintparaminfo(env, param.ToString(),
          info);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Retrieve information about a double parameter.
    /// </summary>
    /// <param name="param">The parameter to query.  All parameters
    /// are described at
    /// <a href="/doc/parameters.html">URL Not Set</a>.
    /// </param>
    /// <param name="info">Array into which information about the parameter
    /// will be stored.  The entries are <code>value</code>,
    /// <code>minimum</code>, <code>maximum</code>, and
    /// <code>default</code>.  Note that <code>info</code> must be an
    /// array of size 4.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if the parameter
    /// name is not valid.
    /// </exception>

    public void GetParamInfo(GRB.DoubleParam param, double[] info) {
      // Same layout as the integer overload: four doubles for value, minimum, maximum and default,
      // which the caller allocates.
      int error = GurobiDLL.getdblparaminfo(env, param.ToString(),
					info);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Retrieve information about a string parameter.
    /// </summary>
    /// <param name="param">The parameter to query.  All parameters
    /// are described at
    /// <a href="/doc/parameters.html">URL Not Set</a>.
    /// </param>
    /// <param name="info">Array into which information about the parameter will
    /// be stored.  The entries are <code>value</code> and
    /// <code>default</code>.  Note that <code>info</code> must be an
    /// array of size 2.
    /// </param>
    /// <exception cref="GRBException"> Exception thrown if the parameter
    /// name is not valid.
    /// </exception>

    public void GetParamInfo(GRB.StringParam param, string[] info) {
      // String parameters have no range, so info holds two entries, value and default.
      int error = GurobiDLL.getstrparaminfo(env, param.ToString(),
					info);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Reset all GRBEnv parameters to their default values.
    /// </summary>
    /// <exception cref="GRBException"> Exception thrown if an error
    /// occurs.
    /// </exception>

    public void ResetParams() {
      // Restores defaults only on this environment. Nothing else is reset by this call.
      int error = GurobiDLL.GRBresetparams(env);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Write the current parameter settings to a parameter file.
    /// </summary>
    /// <param name="paramfile">Output file name.</param>
    /// <exception cref="GRBException"> Exception thrown if an error
    /// occurs.
    /// </exception>

    public void WriteParams(string paramfile) {
      // The file name is passed straight to the native writer; path handling and format are
      // decided there.
      int error = GurobiDLL.GRBwriteparams(env, paramfile);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Read parameter settings from a parameter file.
    /// </summary>
    /// <param name="paramfile">Input parameter file name (.prm extension).</param>
    /// <exception cref="GRBException"> Exception thrown if an error
    /// occurs.
    /// </exception>

    public void ReadParams(string paramfile) {
      // Settings read from the file overwrite current values on this environment. A failure
      // throws, and settings applied before the failure may remain.
      int error = GurobiDLL.GRBreadparams(env, paramfile);
      if (error != 0) {
	throw new GRBException(ErrorMsg, error);
      }
    }


    /// <summary>
    /// Perform tuning on a set of models.
    /// </summary>
    /// <param name="models">Array of models to be tuned.  On completion, parameter settings 
    /// will describe the tuned parameter set, and extra information about the results
    /// of the tuning will be available as attributes of the
    /// first model in the array.</param>
    /// <exception cref="GRBException"> Exception thrown if an error
    /// occurs.
    /// </exception>

    public void Tune(GRBModel[] models) {
      // A null array throws NullReferenceException here. An empty array passes a count of zero to
      // the native call.
      int n = models.Length;
      IntPtr[] cmodels = new IntPtr[n];

      for (int i = 0; i < n; i++) {
        // Each element must be non-null. Only native model handles are passed on, in the same
        // order, so the first model in the array is the one the summary says receives the tuning
        // results.
        cmodels[i] = models[i].cmodel;
      }

      // The handle array is marshalled for the duration of this call only.
      int error = GurobiDLL.GRBtunemodels(env, n, cmodels);
      if (error != 0) {
        throw new GRBException(ErrorMsg, error);
      }
    }

    /// <summary>
    /// Dispose of an environment.  (Sone object-oriented purists
    /// don't believe in the C# <code>using</code> statement.  For
    /// them, Dipose is provided as an alternative.)
    /// </summary>

    public void Dispose()
    {
      // Frees the native environment now and then removes this object from the finalization queue,
      // since nothing is left for the finalizer to do.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // Makes repeated Dispose calls, and a finalizer run after an explicit Dispose, into no-ops.
      // Wrappers built from a raw handle start with this flag set.
      if (_disposed)
      {
        return;
      }
      // The live-model check only runs when GRB.debug is set. Without debug, the environment is
      // freed even while modcnt is nonzero. The check comes before the flag is set, so after this
      // throw the object is still not marked disposed.
      if (modcnt != 0 && GRB.debug)
      {
        throw new GRBException("Free env before freeing all models and batches", GRB.Error.INTERNAL);
      }
      // Only the explicit Dispose path frees the native environment. When called from the
      // finalizer (disposing is false), the flag is set but GRBfreeenv is not called.
      if (disposing)
      {
        GurobiDLL.GRBfreeenv(env);
        if (GRB.debug)
        {
          Console.WriteLine("Env is freed");
        }
      }
      // Set last so that an exception thrown above leaves the object able to be disposed again.
      _disposed = true;
    }

    /// <summary>
    /// Release license.
    /// </summary>
    public void Release()
    {
      // The native status is ignored, and the environment handle is not freed. Dispose is still
      // needed afterwards.
      GurobiDLL.GRBreleaselicense(env);
    }

    /// <summary>
    /// Retrieve error state of an environment.
    /// </summary>
    public string ErrorMsg
    {
      // Reads the last error text stored on this environment. Every wrapper method below reads it
      // right after a failing native call, before any other call on the same environment can
      // replace it.
      get {
      IntPtr errmsg = GurobiDLL.GRBgeterrormsg(env);
      // A null pointer from the library is mapped to an empty string, so callers building
      // exceptions never receive null.
      if (errmsg != IntPtr.Zero) {
        // Copies the native ANSI text into a managed string. The native buffer itself is not
        // released here.
        return Marshal.PtrToStringAnsi(errmsg);
      } else
      {
      return "";
      }
      }
    }

    /// <summary>
    /// Gives other classes in the assembly the raw handle. The handle becomes invalid after an
    /// owning wrapper is disposed.
    /// </summary>
    internal IntPtr get() {
      return env;
    }

    /// <summary>
    /// Count of dependents registered through ModelCntIncrease and ModelCntDecrease. Dispose reads
    /// it without taking the lock, which is why it is volatile.
    /// </summary>
    internal volatile int modcnt = 0;

    internal void ModelCntIncrease() {
      // ++ and -- on a field are read-modify-write and not atomic, so both counters lock the same
      // object to keep concurrent updates from being lost.
      lock (this)
      {
        modcnt++;
      }
    }

    /// <summary>
    /// Must be paired one-to-one with ModelCntIncrease. An extra call drives the count negative,
    /// which the Dispose check also treats as nonzero.
    /// </summary>
    internal void ModelCntDecrease() {
      lock (this)
      {
        modcnt--;
      }
    }

    /// <summary>
    /// Set once by a constructor and never reassigned.
    /// </summary>
    private IntPtr env;
    /// <summary>
    /// True from construction for non-owning wrappers; otherwise set by Dispose(bool).
    /// </summary>
    private bool _disposed = false;
  }
}
