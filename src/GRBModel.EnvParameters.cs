/*
 * Exposes the solver environment's settings as typed C# properties, grouped by value kind: double
 * settings first, then int settings, then string settings. Every property getter calls one of
 * three Get overloads and every setter calls one of three Set overloads, chosen by the
 * GRB.DoubleParam, GRB.IntParam or GRB.StringParam key it passes. Those overloads hand the key and
 * value straight to the GRBEnv held in _env, so this class stores and checks nothing, and each
 * read returns the environment's current value. The constructor must supply that environment
 * before any property is used, and every EnvParameters built on the same GRBEnv reads and writes
 * the same settings.
 */
using System;

namespace Gurobi
{
    /// <summary>
    /// Gurobi model object.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A Gurobi model is comprised of an objective function, a set of constraints,
    /// and a collection of decision variables.
    /// </para>
    /// </remarks>
    public partial class GRBModel : IDisposable
    {
        public partial class EnvParameters
        {
            /// <summary>
            /// TuneTargetMIPGap:
            /// <para>
            /// Target optimality gap value for parameter tuning.
            /// </para></summary>
            public double TuneTargetMIPGap {
                // The getter calls Get(GRB.DoubleParam) on every read, so a value changed through
                // _env by other code shows up here on the next read; nothing is remembered
                // locally.
                get => Get(GRB.DoubleParam.TuneTargetMIPGap);
                // Example: TuneTargetMIPGap = 0.01 calls Set(GRB.DoubleParam.TuneTargetMIPGap,
                // 0.01), which forwards the same two arguments to _env.Set; no range check runs in
                // this class.
                set => Set(GRB.DoubleParam.TuneTargetMIPGap, value);
            }
            
            /// <summary>
            /// TuneTargetTime:
            /// <para>
            /// Target run time (in seconds) for each model when tuning.
            /// </para></summary>
            public double TuneTargetTime {
                // The property is double, so fractional seconds pass through exactly, and an int
                // literal such as 60 converts implicitly to 60.0 before reaching the DoubleParam
                // overload.
                get => Get(GRB.DoubleParam.TuneTargetTime);
                // Writing the same value twice makes two _env.Set calls, because this class keeps
                // no record of earlier writes to compare against.
                set => Set(GRB.DoubleParam.TuneTargetTime, value);
            }
            
            /// <summary>
            /// WLSTokenRefresh:
            /// <para>
            /// Choose how far through the WLSTokenDuration the WLS Token is refreshed.
            /// </para></summary>
            public double WLSTokenRefresh {
                // Reading returns what the environment holds rather than what this object last
                // assigned, since the getter asks _env every time.
                get => Get(GRB.DoubleParam.WLSTokenRefresh);
                // Whether a fraction outside the intended range is refused is decided by _env.Set,
                // because the value reaches it untouched.
                set => Set(GRB.DoubleParam.WLSTokenRefresh, value);
            }
            
            /// <summary>
            /// WorkLimit:
            /// <para>
            /// Limits the amount of work, you would like the Gurobi optimizer to perform.
            /// </para></summary>
            public double WorkLimit {
                // Double-typed like the time settings, so a work amount such as 12.5 is forwarded
                // without rounding.
                get => Get(GRB.DoubleParam.WorkLimit);
                // Example: WorkLimit = 10 passes the int 10, which C# widens to 10.0, and then
                // _env.Set(GRB.DoubleParam.WorkLimit, 10.0) runs.
                set => Set(GRB.DoubleParam.WorkLimit, value);
            }
            
            /// <summary>
            /// PDHGMIPHeurTime:
            /// <para>
            /// Maximum time spent in PDHG MIP heuristic.
            /// </para></summary>
            public double PDHGMIPHeurTime {
                // Sub-second values such as 0.25 reach _env unchanged, since the double overload
                // of Set performs no conversion.
                get => Get(GRB.DoubleParam.PDHGMIPHeurTime);
                set => Set(GRB.DoubleParam.PDHGMIPHeurTime, value);
            }
            
            /// <summary>
            /// PDHGMIPHeurWork:
            /// <para>
            /// Maximum work in PDHG MIP heuristic.
            /// </para></summary>
            public double PDHGMIPHeurWork {
                // This setter writes only the GRB.DoubleParam.PDHGMIPHeurWork key; any link to
                // PDHGMIPHeurTime is not enforced by this class, so each must be set on its own.
                get => Get(GRB.DoubleParam.PDHGMIPHeurWork);
                set => Set(GRB.DoubleParam.PDHGMIPHeurWork, value);
            }

            /// <summary>
            /// AggFill:
            /// <para>
            /// Amount of fill allowed during presolve aggregation.
            /// </para></summary>
            public int AggFill {
                // First of the int properties. Each pairs a GRB.IntParam key with the int
                // overloads of Get and Set, and changing such a property to double would stop the
                // setter from compiling, because no Set takes an IntParam with a double.
                get => Get(GRB.IntParam.AggFill);
                // Example: AggFill = 10 becomes Set(GRB.IntParam.AggFill, 10) and then
                // _env.Set(GRB.IntParam.AggFill, 10).
                set => Set(GRB.IntParam.AggFill, value);
            }
            
            /// <summary>
            /// Aggregate:
            /// <para>
            /// Constraint aggregation.
            /// </para></summary>
            public int Aggregate {
                // The value is not clamped here. A setting that has only a few legal values still
                // accepts any int through this property and leaves rejection to _env.
                get => Get(GRB.IntParam.Aggregate);
                set => Set(GRB.IntParam.Aggregate, value);
            }
            
            /// <summary>
            /// BarCorrectors:
            /// <para>
            /// Central correctors for barrier.
            /// </para></summary>
            public int BarCorrectors {
                // Each read calls Get(GRB.IntParam) and returns the int that _env holds at that
                // moment.
                get => Get(GRB.IntParam.BarCorrectors);
                set => Set(GRB.IntParam.BarCorrectors, value);
            }
            
            /// <summary>
            /// BarHomogeneous:
            /// <para>
            /// Determines whether to use the homogeneous barrier algorithm.
            /// </para></summary>
            public int BarHomogeneous {
                // No C# enum wraps the choices, so callers pass the raw int code and must know the
                // values the environment accepts.
                get => Get(GRB.IntParam.BarHomogeneous);
                set => Set(GRB.IntParam.BarHomogeneous, value);
            }
            
            /// <summary>
            /// BarIterLimit:
            /// <para>
            /// Barrier iteration limit.
            /// </para></summary>
            public int BarIterLimit {
                // Being int-typed, the largest limit this property can express is int.MaxValue,
                // 2147483647; a larger count cannot be passed through it.
                get => Get(GRB.IntParam.BarIterLimit);
                set => Set(GRB.IntParam.BarIterLimit, value);
            }

            /// <summary>
            /// BarOrder:
            /// <para>
            /// Barrier ordering algorithm.
            /// </para></summary>
            public int BarOrder {
                // The raw int code goes through unchanged; a mistyped code is only caught if
                // _env.Set rejects it.
                get => Get(GRB.IntParam.BarOrder);
                set => Set(GRB.IntParam.BarOrder, value);
            }
            
            /// <summary>
            /// BranchDir:
            /// <para>
            /// Direction for branching variable selection.
            /// </para></summary>
            public int BranchDir {
                // The property type admits negative values, and they are forwarded as given
                // without sign checks.
                get => Get(GRB.IntParam.BranchDir);
                set => Set(GRB.IntParam.BranchDir, value);
            }
            
            /// <summary>
            /// CliqueCuts:
            /// <para>
            /// Clique cut generation.
            /// </para></summary>
            public int CliqueCuts {
                // One of many cut controls. Each maps to its own IntParam key, so CliqueCuts and
                // the global Cuts property are separate entries in _env, and this class does not
                // reconcile them.
                get => Get(GRB.IntParam.CliqueCuts);
                set => Set(GRB.IntParam.CliqueCuts, value);
            }
            
            /// <summary>
            /// ConcurrentJobs:
            /// <para>
            /// Controls the number of concurrent jobs to run on a cloud or compute server cluster.
            /// </para></summary>
            public int ConcurrentJobs {
                // The job count is an int sent as given; zero and negative counts are not filtered
                // here.
                get => Get(GRB.IntParam.ConcurrentJobs);
                set => Set(GRB.IntParam.ConcurrentJobs, value);
            }
            
            /// <summary>
            /// ConcurrentMethod:
            /// <para>
            /// Controls the number of concurrent instantiations of simplex or barrier to run for an LP.
            /// </para></summary>
            public int ConcurrentMethod {
                // Writes only the ConcurrentMethod key; it is independent of ConcurrentMIP and
                // ConcurrentJobs as far as this class is concerned.
                get => Get(GRB.IntParam.ConcurrentMethod);
                set => Set(GRB.IntParam.ConcurrentMethod, value);
            }
            
            /// <summary>
            /// ConcurrentMIP:
            /// <para>
            /// Controls the number of concurrent MIP solves to run.
            /// </para></summary>
            public int ConcurrentMIP {
                // Reads go to _env each time, so two EnvParameters objects over the same GRBEnv
                // see each other's changes to this value.
                get => Get(GRB.IntParam.ConcurrentMIP);
                set => Set(GRB.IntParam.ConcurrentMIP, value);
            }
            
            /// <summary>
            /// CoverCuts:
            /// <para>
            /// Cover cut generation.
            /// </para></summary>
            public int CoverCuts {
                // Like the other cut switches, the int passes straight through with no mapping
                // between levels.
                get => Get(GRB.IntParam.CoverCuts);
                set => Set(GRB.IntParam.CoverCuts, value);
            }
            
            /// <summary>
            /// Crossover:
            /// <para>
            /// Barrier crossover strategy.
            /// </para></summary>
            public int Crossover {
                // The strategy code is an int forwarded unchanged through the IntParam overload of
                // Set.
                get => Get(GRB.IntParam.Crossover);
                set => Set(GRB.IntParam.Crossover, value);
            }
            
            /// <summary>
            /// CrossoverBasis:
            /// <para>
            /// Modifies initial basis construction method.
            /// </para></summary>
            public int CrossoverBasis {
                // Setting this alone does not change Crossover; each property writes exactly one
                // key.
                get => Get(GRB.IntParam.CrossoverBasis);
                set => Set(GRB.IntParam.CrossoverBasis, value);
            }
            
            /// <summary>
            /// CSBatchMode:
            /// <para>
            /// Boolean determines whether job is batch or interactive.
            /// </para></summary>
            public int CSBatchMode {
                // Boolean in meaning but int in type. No clamp to 0 or 1 happens here, so
                // assigning 2 sends 2 to _env.
                get => Get(GRB.IntParam.CSBatchMode);
                // Example: CSBatchMode = 1 calls Set(GRB.IntParam.CSBatchMode, 1), and a later
                // read returns whatever _env then reports for that key.
                set => Set(GRB.IntParam.CSBatchMode, value);
            }
            
            /// <summary>
            /// CSClientLog:
            /// <para>
            /// Boolean to request client log.
            /// </para></summary>
            public int CSClientLog {
                // Another boolean-style int; callers pass 0 or 1 themselves, because no bool
                // overload exists in this class.
                get => Get(GRB.IntParam.CSClientLog);
                set => Set(GRB.IntParam.CSClientLog, value);
            }
            
            /// <summary>
            /// CSIdleTimeout:
            /// <para>
            /// Compute server idle connection timeout (in seconds).
            /// </para></summary>
            public int CSIdleTimeout {
                // Whole seconds only. The property is int, so 2.5 needs an explicit (int) cast,
                // which truncates it to 2 before the setter runs.
                get => Get(GRB.IntParam.CSIdleTimeout);
                set => Set(GRB.IntParam.CSIdleTimeout, value);
            }
            
            /// <summary>
            /// CSPriority:
            /// <para>
            /// Compute server job priority.
            /// </para></summary>
            public int CSPriority {
                // The priority is forwarded without a range check; values outside what _env
                // accepts are left for it to handle.
                get => Get(GRB.IntParam.CSPriority);
                set => Set(GRB.IntParam.CSPriority, value);
            }
            
            /// <summary>
            /// CSTLSInsecure:
            /// <para>
            /// Turn off TLS security when connecting to Cluster Manager.
            /// </para></summary>
            public int CSTLSInsecure {
                // Stored as an int flag like the other boolean-style settings, with the value
                // passed to _env exactly as assigned.
                get => Get(GRB.IntParam.CSTLSInsecure);
                set => Set(GRB.IntParam.CSTLSInsecure, value);
            }
            
            /// <summary>
            /// CutAggPasses:
            /// <para>
            /// Number of cut aggregation passes.
            /// </para></summary>
            public int CutAggPasses {
                // The pass count is an int; the setter forwards it as is, including 0 and negative
                // numbers.
                get => Get(GRB.IntParam.CutAggPasses);
                set => Set(GRB.IntParam.CutAggPasses, value);
            }
            
            /// <summary>
            /// CutPasses:
            /// <para>
            /// Number of cutting plane passes.
            /// </para></summary>
            public int CutPasses {
                // Independent of CutAggPasses and Cuts: this setter touches only the CutPasses
                // key.
                get => Get(GRB.IntParam.CutPasses);
                set => Set(GRB.IntParam.CutPasses, value);
            }

            /// <summary>
            /// Cuts:
            /// <para>
            /// Global cut generation control.
            /// </para></summary>
            public int Cuts {
                // Writing this global control leaves every per-family cut property's own key in
                // _env unchanged by this class, since the setter writes only GRB.IntParam.Cuts.
                get => Get(GRB.IntParam.Cuts);
                set => Set(GRB.IntParam.Cuts, value);
            }
            /// <summary>
            /// DegenMoves:
            /// <para>
            /// Degenerate simplex moves.
            /// </para></summary>
            public int DegenMoves {
                // Read each time through the int overload of Get, with no caching between reads.
                get => Get(GRB.IntParam.DegenMoves);
                set => Set(GRB.IntParam.DegenMoves, value);
            }
            
            /// <summary>
            /// Disconnected:
            /// <para>
            /// Disconnected component handling in presolve.
            /// </para></summary>
            public int Disconnected {
                // The int code passes through unchanged; this class holds no list of allowed
                // values.
                get => Get(GRB.IntParam.Disconnected);
                set => Set(GRB.IntParam.Disconnected, value);
            }
            
            /// <summary>
            /// DisplayInterval:
            /// <para>
            /// Controls log screen update frequency (in seconds).
            /// </para></summary>
            public int DisplayInterval {
                // Whole seconds only, as the property is int; a half-second interval cannot be
                // expressed here.
                get => Get(GRB.IntParam.DisplayInterval);
                set => Set(GRB.IntParam.DisplayInterval, value);
            }
            
            /// <summary>
            /// DistributedMIPJobs:
            /// <para>
            /// Controls the number of distributed MIP jobs to use in the solution process.
            /// </para></summary>
            public int DistributedMIPJobs {
                // The job count reaches _env.Set unchanged, so a count of 0 is sent as 0.
                get => Get(GRB.IntParam.DistributedMIPJobs);
                set => Set(GRB.IntParam.DistributedMIPJobs, value);
            }
            
            /// <summary>
            /// DualImpliedCuts:
            /// <para>
            /// Implied bound cut generation.
            /// </para></summary>
            public int DualImpliedCuts {
                // Writes GRB.IntParam.DualImpliedCuts, a different key from ImpliedCuts, even
                // though their summaries read alike.
                get => Get(GRB.IntParam.DualImpliedCuts);
                set => Set(GRB.IntParam.DualImpliedCuts, value);
            }
            
            /// <summary>
            /// DualReductions:
            /// <para>
            /// Allow presolve reductions that lead to dual infeasibility.
            /// </para></summary>
            public int DualReductions {
                // Boolean-style int; the property does not map true or false, so callers pass the
                // int form.
                get => Get(GRB.IntParam.DualReductions);
                set => Set(GRB.IntParam.DualReductions, value);
            }
            
            /// <summary>
            /// FixVarsInIndicators:
            /// <para>
            /// Handling of variables with fixed values in indicator constraint bodies.
            /// </para></summary>
            public int FixVarsInIndicators {
                // Forwarded as a raw int with no validation in this class.
                get => Get(GRB.IntParam.FixVarsInIndicators);
                set => Set(GRB.IntParam.FixVarsInIndicators, value);
            }
            
            /// <summary>
            /// FlowCoverCuts:
            /// <para>
            /// Flow cover cut generation.
            /// </para></summary>
            public int FlowCoverCuts {
                // Separate key from FlowPathCuts; setting one never writes the other here.
                get => Get(GRB.IntParam.FlowCoverCuts);
                set => Set(GRB.IntParam.FlowCoverCuts, value);
            }
            
            /// <summary>
            /// FlowPathCuts:
            /// <para>
            /// Flow path cut generation.
            /// </para></summary>
            public int FlowPathCuts {
                // Same forwarding pattern: Set(GRB.IntParam.FlowPathCuts, value) on write, Get on
                // read.
                get => Get(GRB.IntParam.FlowPathCuts);
                set => Set(GRB.IntParam.FlowPathCuts, value);
            }
            
            /// <summary>
            /// FuncNonlinear:
            /// <para>
            /// Function constraint handling strategy.
            /// </para></summary>
            public int FuncNonlinear {
                // The strategy value is an int code and is sent to _env without translation.
                get => Get(GRB.IntParam.FuncNonlinear);
                set => Set(GRB.IntParam.FuncNonlinear, value);
            }
            
            /// <summary>
            /// FuncPieces:
            /// <para>
            /// Function handling in non-convex models.
            /// </para></summary>
            public int FuncPieces {
                // The count is an int; int.MaxValue, 2147483647, is the largest value this
                // property can carry.
                get => Get(GRB.IntParam.FuncPieces);
                set => Set(GRB.IntParam.FuncPieces, value);
            }
            
            /// <summary>
            /// GUBCoverCuts:
            /// <para>
            /// GUB cover cut generation.
            /// </para></summary>
            public int GUBCoverCuts {
                // Reads return the environment's current value, not a value stored in this object.
                get => Get(GRB.IntParam.GUBCoverCuts);
                set => Set(GRB.IntParam.GUBCoverCuts, value);
            }
            
            /// <summary>
            /// GomoryPasses:
            /// <para>
            /// Number of rounds of Gomory cut generation.
            /// </para></summary>
            public int GomoryPasses {
                // The round count is forwarded as given; 0 and negatives are not screened here.
                get => Get(GRB.IntParam.GomoryPasses);
                set => Set(GRB.IntParam.GomoryPasses, value);
            }
            
            /// <summary>
            /// IgnoreNames:
            /// <para>
            /// Ignore loaded names.
            /// </para></summary>
            public int IgnoreNames {
                // Boolean-style int; no clamping, so 5 is passed to _env as 5.
                get => Get(GRB.IntParam.IgnoreNames);
                set => Set(GRB.IntParam.IgnoreNames, value);
            }
            
            /// <summary>
            /// IISMethod:
            /// <para>
            /// Algorithm used to compute an IIS.
            /// </para></summary>
            public int IISMethod {
                // The algorithm code is sent as a raw int through the IntParam overload.
                get => Get(GRB.IntParam.IISMethod);
                set => Set(GRB.IntParam.IISMethod, value);
            }
            
            /// <summary>
            /// ImpliedCuts:
            /// <para>
            /// Implied bound cut generation.
            /// </para></summary>
            public int ImpliedCuts {
                // Writes GRB.IntParam.ImpliedCuts only; DualImpliedCuts and ProjImpliedCuts are
                // separate keys.
                get => Get(GRB.IntParam.ImpliedCuts);
                set => Set(GRB.IntParam.ImpliedCuts, value);
            }
            
            /// <summary>
            /// InfProofCuts:
            /// <para>
            /// Infeasibility and unboundedness proof cut generation.
            /// </para></summary>
            public int InfProofCuts {
                // Cut control forwarded unchanged, like the other cut-generation properties.
                get => Get(GRB.IntParam.InfProofCuts);
                set => Set(GRB.IntParam.InfProofCuts, value);
            }
            
            /// <summary>
            /// InheritParams:
            /// <para>
            /// This parameter controls whether parameter values are inherited by new child environments.
            /// </para></summary>
            public int InheritParams {
                // Because this object only forwards to _env, the value affects whatever that
                // environment does with it; the class itself copies no settings anywhere.
                get => Get(GRB.IntParam.InheritParams);
                set => Set(GRB.IntParam.InheritParams, value);
            }
            
            /// <summary>
            /// IntegralityFocus:
            /// <para>
            /// This parameter controls how strongly integrality errors should be penalized.
            /// </para></summary>
            public int IntegralityFocus {
                // The level is an int passed through with no range check here.
                get => Get(GRB.IntParam.IntegralityFocus);
                set => Set(GRB.IntParam.IntegralityFocus, value);
            }
            
            /// <summary>
            /// NLBarIterLimit:
            /// <para>
            /// Iteration limit for each non-linear barrier adjustment step.
            /// </para></summary>
            public int NLBarIterLimit {
                // The iteration limit is an int, so its largest expressible value is 2147483647.
                get => Get(GRB.IntParam.NLBarIterLimit);
                set => Set(GRB.IntParam.NLBarIterLimit, value);
            }

            /// <summary>
            /// NLPHeur:
            /// <para>
            /// Non-linear presolve heuristic control.
            /// </para></summary>
            public int NLPHeur {
                // Raw int code forwarded as given, read back from _env on each get.
                get => Get(GRB.IntParam.NLPHeur);
                set => Set(GRB.IntParam.NLPHeur, value);
            }

            /// <summary>
            /// JSONSolDetail:
            /// <para>
            /// Controls the level of detail in the JSON solution format, with one and two being progressively greater levels.
            /// </para></summary>
            public int JSONSolDetail {
                // The detail level is an int; the setter does not restrict it to the levels named
                // in its summary.
                get => Get(GRB.IntParam.JSONSolDetail);
                set => Set(GRB.IntParam.JSONSolDetail, value);
            }
            
            /// <summary>
            /// RelaxLiftCuts:
            /// <para>
            /// Relax-and-lift cut generation.
            /// </para></summary>
            public int RelaxLiftCuts {
                // One key per cut family: this writes only RelaxLiftCuts.
                get => Get(GRB.IntParam.RelaxLiftCuts);
                set => Set(GRB.IntParam.RelaxLiftCuts, value);
            }
            
            /// <summary>
            /// RLTCuts:
            /// <para>
            /// Level of RLT-cut generation.
            /// </para></summary>
            public int RLTCuts {
                // Level value sent unchanged through Set(GRB.IntParam.RLTCuts, value).
                get => Get(GRB.IntParam.RLTCuts);
                set => Set(GRB.IntParam.RLTCuts, value);
            }
            
            /// <summary>
            /// BQPCuts:
            /// <para>
            /// Level of BQP-cut generation.
            /// </para></summary>
            public int BQPCuts {
                // Reads call Get(GRB.IntParam.BQPCuts) afresh every time.
                get => Get(GRB.IntParam.BQPCuts);
                set => Set(GRB.IntParam.BQPCuts, value);
            }
            
            /// <summary>
            /// PSDCuts:
            /// <para>
            /// Level of PSD-cut generation.
            /// </para></summary>
            public int PSDCuts {
                // Forwarded as a raw int with no mapping between levels.
                get => Get(GRB.IntParam.PSDCuts);
                set => Set(GRB.IntParam.PSDCuts, value);
            }
            
            /// <summary>
            /// OACuts:
            /// <para>
            /// Level of MIQCP-OA-cut generation.
            /// </para></summary>
            public int OACuts {
                // Writes only the OACuts key; the global Cuts value is not consulted here.
                get => Get(GRB.IntParam.OACuts);
                set => Set(GRB.IntParam.OACuts, value);
            }
            
            /// <summary>
            /// LicenseID:
            /// <para>
            /// Controls which WLS token should be used when multiple tokens are available.
            /// </para></summary>
            public int LicenseID {
                // The chosen ID is an int passed through; it is not checked against available
                // tokens in this class.
                get => Get(GRB.IntParam.LicenseID);
                set => Set(GRB.IntParam.LicenseID, value);
            }

            /// <summary>
            /// LiftProjectCuts:
            /// <para>
            /// Lift-and-project cut generation.
            /// </para></summary>
            public int LiftProjectCuts {
                // Cut control forwarded unchanged like its neighbours.
                get => Get(GRB.IntParam.LiftProjectCuts);
                set => Set(GRB.IntParam.LiftProjectCuts, value);
            }
            
            /// <summary>
            /// InfUnbdInfo:
            /// <para>
            /// Additional information for infeasible or unbounded models.
            /// </para></summary>
            public int InfUnbdInfo {
                // Boolean-style int, passed through without clamping.
                get => Get(GRB.IntParam.InfUnbdInfo);
                set => Set(GRB.IntParam.InfUnbdInfo, value);
            }
            
            /// <summary>
            /// LazyConstraints:
            /// <para>
            /// Determines whether to use lazy constraint callbacks for integer solutions.
            /// </para></summary>
            public int LazyConstraints {
                // Another int flag; callers supply the int form themselves.
                get => Get(GRB.IntParam.LazyConstraints);
                set => Set(GRB.IntParam.LazyConstraints, value);
            }
            
            /// <summary>
            /// LogToConsole:
            /// <para>
            /// Controls whether the Gurobi optimizer log should be printed to the console.
            /// </para></summary>
            public int LogToConsole {
                // Independent of OutputFlag here: this setter writes only the LogToConsole key,
                // and any interplay is left to _env.
                get => Get(GRB.IntParam.LogToConsole);
                set => Set(GRB.IntParam.LogToConsole, value);
            }

            /// <summary>
            /// LPWarmStart:
            /// <para>
            /// Controls the use of advanced warm start for LP models.
            /// </para></summary>
            public int LPWarmStart {
                // The mode is a raw int code sent unchanged to _env.
                get => Get(GRB.IntParam.LPWarmStart);
                set => Set(GRB.IntParam.LPWarmStart, value);
            }
            
            /// <summary>
            /// MIPFocus:
            /// <para>
            /// Adjusts MIP solver strategy.
            /// </para></summary>
            public int MIPFocus {
                // The focus value is forwarded as given, with no range check in this class.
                get => Get(GRB.IntParam.MIPFocus);
                set => Set(GRB.IntParam.MIPFocus, value);
            }
            
            /// <summary>
            /// MIPSepCuts:
            /// <para>
            /// Use cuts separated during solving the MIP to cut-off the LP solution at node.
            /// </para></summary>
            public int MIPSepCuts {
                // Int flag forwarded exactly as assigned.
                get => Get(GRB.IntParam.MIPSepCuts);
                set => Set(GRB.IntParam.MIPSepCuts, value);
            }
            
            /// <summary>
            /// MIQCPMethod:
            /// <para>
            /// Solution method for MIQCP or nonconvex MIQP problems.
            /// </para></summary>
            public int MIQCPMethod {
                // Raw method code passed straight to Set(GRB.IntParam.MIQCPMethod, value).
                get => Get(GRB.IntParam.MIQCPMethod);
                set => Set(GRB.IntParam.MIQCPMethod, value);
            }
            
            /// <summary>
            /// MIRCuts:
            /// <para>
            /// MIR cut generation.
            /// </para></summary>
            public int MIRCuts {
                // Writes only the MIRCuts key; other cut families keep their own values.
                get => Get(GRB.IntParam.MIRCuts);
                set => Set(GRB.IntParam.MIRCuts, value);
            }
            
            /// <summary>
            /// Method:
            /// <para>
            /// Algorithm used to solve continuous models or the root node of a MIP model.
            /// </para></summary>
            public int Method {
                // The algorithm code is an int; a read returns whatever _env currently holds for
                // Method.
                get => Get(GRB.IntParam.Method);
                set => Set(GRB.IntParam.Method, value);
            }
            
            /// <summary>
            /// MinRelNodes:
            /// <para>
            /// Controls MIP relaxation solution before starting the MIP search.
            /// </para></summary>
            public int MinRelNodes {
                // The node count is an int and is sent without bounds checking.
                get => Get(GRB.IntParam.MinRelNodes);
                set => Set(GRB.IntParam.MinRelNodes, value);
            }
            
            /// <summary>
            /// MasterKnapsackCuts:
            /// <para>
            /// Master knapsack cut generation.
            /// </para></summary>
            public int MasterKnapsackCuts {
                // Cut control forwarded unchanged.
                get => Get(GRB.IntParam.MasterKnapsackCuts);
                set => Set(GRB.IntParam.MasterKnapsackCuts, value);
            }
            
            /// <summary>
            /// MixingCuts:
            /// <para>
            /// Mixing cut generation.
            /// </para></summary>
            public int MixingCuts {
                // One key, one write: MixingCuts alone is updated by this setter.
                get => Get(GRB.IntParam.MixingCuts);
                set => Set(GRB.IntParam.MixingCuts, value);
            }
            
            /// <summary>
            /// MultiObjMethod:
            /// <para>
            /// Algorithm used to solve multi-objective models.
            /// </para></summary>
            public int MultiObjMethod {
                // The method code reaches _env.Set unchanged.
                get => Get(GRB.IntParam.MultiObjMethod);
                set => Set(GRB.IntParam.MultiObjMethod, value);
            }
            
            /// <summary>
            /// MultiObjPre:
            /// <para>
            /// Presolve mode for multi-objective problems.
            /// </para></summary>
            public int MultiObjPre {
                // Presolve mode for multi-objective models, forwarded as a raw int.
                get => Get(GRB.IntParam.MultiObjPre);
                set => Set(GRB.IntParam.MultiObjPre, value);
            }
            
            /// <summary>
            /// ModKCuts:
            /// <para>
            /// Mod-k cut generation.
            /// </para></summary>
            public int ModKCuts {
                // Writes only the ModKCuts key through the IntParam overload.
                get => Get(GRB.IntParam.ModKCuts);
                set => Set(GRB.IntParam.ModKCuts, value);
            }

            /// <summary>
            /// NetworkAlg:
            /// <para>
            /// Algorithm used on pure network LPs.
            /// </para></summary>
            public int NetworkAlg {
                // The algorithm choice is an int passed through with no translation.
                get => Get(GRB.IntParam.NetworkAlg);
                set => Set(GRB.IntParam.NetworkAlg, value);
            }
            
            /// <summary>
            /// NetworkCuts:
            /// <para>
            /// Network cut generation.
            /// </para></summary>
            public int NetworkCuts {
                // Cut control forwarded like the other cut properties.
                get => Get(GRB.IntParam.NetworkCuts);
                set => Set(GRB.IntParam.NetworkCuts, value);
            }
            
            /// <summary>
            /// NonConvex:
            /// <para>
            /// Model handling strategy for non-convex quadratic models.
            /// </para></summary>
            public int NonConvex {
                // The handling code is sent as a raw int; any rejection of an unknown code is
                // decided by _env.
                get => Get(GRB.IntParam.NonConvex);
                set => Set(GRB.IntParam.NonConvex, value);
            }

            /// <summary>
            /// NodeMethod:
            /// <para>
            /// Algorithm used to solve MIP node relaxations.
            /// </para></summary>
            public int NodeMethod {
                // Separate from Method: this writes only the NodeMethod key.
                get => Get(GRB.IntParam.NodeMethod);
                set => Set(GRB.IntParam.NodeMethod, value);
            }
            
            /// <summary>
            /// NoRelHeurSolutions:
            /// <para>
            /// Solution limit for the NoRel heuristic.
            /// </para></summary>
            public int NoRelHeurSolutions {
                // The solution limit is an int, capped at 2147483647 by its type.
                get => Get(GRB.IntParam.NoRelHeurSolutions);
                set => Set(GRB.IntParam.NoRelHeurSolutions, value);
            }
            
            /// <summary>
            /// NormAdjust:
            /// <para>
            /// Pricing norm for the simplex algorithm.
            /// </para></summary>
            public int NormAdjust {
                // The pricing norm code goes to _env without mapping.
                get => Get(GRB.IntParam.NormAdjust);
                set => Set(GRB.IntParam.NormAdjust, value);
            }
            
            /// <summary>
            /// NumericFocus:
            /// <para>
            /// This controls the degree to which the code attempts to detect and manage numerical issues.
            /// </para></summary>
            public int NumericFocus {
                // The focus level is forwarded without a range check here.
                get => Get(GRB.IntParam.NumericFocus);
                set => Set(GRB.IntParam.NumericFocus, value);
            }
            
            /// <summary>
            /// OBBT:
            /// <para>
            /// Optimization-based bound tightening.
            /// </para></summary>
            public int OBBT {
                // The int level passes through unchanged.
                get => Get(GRB.IntParam.OBBT);
                set => Set(GRB.IntParam.OBBT, value);
            }
            
            /// <summary>
            /// ObjNumber:
            /// <para>
            /// Indicates which of the multiple objective is active.
            /// </para></summary>
            public int ObjNumber {
                // The index is not checked against the number of objectives in this class; _env
                // receives it as given, including negative indexes.
                get => Get(GRB.IntParam.ObjNumber);
                // Example: ObjNumber = 2 sends Set(GRB.IntParam.ObjNumber, 2), and a later read of
                // ObjNumber returns the value _env reports.
                set => Set(GRB.IntParam.ObjNumber, value);
            }
            
            /// <summary>
            /// ObjPassNumber:
            /// <para>
            /// Indicates which of the multiple objective configurations is active.
            /// </para></summary>
            public int ObjPassNumber {
                // The pass index is forwarded unchecked, like ObjNumber.
                get => Get(GRB.IntParam.ObjPassNumber);
                set => Set(GRB.IntParam.ObjPassNumber, value);
            }
            
            /// <summary>
            /// OptimalityTarget:
            /// <para>
            /// Controls the optimality target used for nonconvex quadratic continuous models.
            /// </para></summary>
            public int OptimalityTarget {
                // The target code is a raw int sent to _env.
                get => Get(GRB.IntParam.OptimalityTarget);
                set => Set(GRB.IntParam.OptimalityTarget, value);
            }
            
            /// <summary>
            /// OutputFlag:
            /// <para>
            /// Controls optimization output.
            /// </para></summary>
            public int OutputFlag {
                // Int flag with no clamp; 0 and any nonzero value are passed exactly as assigned.
                get => Get(GRB.IntParam.OutputFlag);
                set => Set(GRB.IntParam.OutputFlag, value);
            }
            
            /// <summary>
            /// PartitionPlace:
            /// <para>
            /// Controls where the partition heuristic runs.
            /// </para></summary>
            public int PartitionPlace {
                // The placement value is an int forwarded without translation.
                get => Get(GRB.IntParam.PartitionPlace);
                set => Set(GRB.IntParam.PartitionPlace, value);
            }
            
            /// <summary>
            /// PDHGGPU:
            /// <para>
            /// GPU usage setting for PDHG.
            /// </para></summary>
            public int PDHGGPU {
                // The GPU setting is a raw int passed through the IntParam overload.
                get => Get(GRB.IntParam.PDHGGPU);
                set => Set(GRB.IntParam.PDHGGPU, value);
            }
            
            /// <summary>
            /// PoolSearchMode:
            /// <para>
            /// Controls the systematicness of the search for multiple MIP solutions.
            /// </para></summary>
            public int PoolSearchMode {
                // The mode is forwarded as given; the setter does not look at PoolSolutions.
                get => Get(GRB.IntParam.PoolSearchMode);
                set => Set(GRB.IntParam.PoolSearchMode, value);
            }
            
            /// <summary>
            /// PoolSolutions:
            /// <para>
            /// Controls the number of MIP solutions to store in the solution pool.
            /// </para></summary>
            public int PoolSolutions {
                // The pool size is an int, so at most 2147483647 can be requested through this
                // property.
                get => Get(GRB.IntParam.PoolSolutions);
                set => Set(GRB.IntParam.PoolSolutions, value);
            }
            
            /// <summary>
            /// PreCrush:
            /// <para>
            /// Controls presolve reductions that affect user cuts.
            /// </para></summary>
            public int PreCrush {
                // Int setting forwarded unchanged, read back from _env on each get.
                get => Get(GRB.IntParam.PreCrush);
                set => Set(GRB.IntParam.PreCrush, value);
            }
            
            /// <summary>
            /// PreDepRow:
            /// <para>
            /// Controls removal of linearly dependent constraints.
            /// </para></summary>
            public int PreDepRow {
                // Raw int code sent without checks.
                get => Get(GRB.IntParam.PreDepRow);
                set => Set(GRB.IntParam.PreDepRow, value);
            }
            
            /// <summary>
            /// PreDual:
            /// <para>
            /// Controls presolve dualization.
            /// </para></summary>
            public int PreDual {
                // The dualization choice is forwarded as an int code.
                get => Get(GRB.IntParam.PreDual);
                set => Set(GRB.IntParam.PreDual, value);
            }
            
            /// <summary>
            /// PreMIQCPForm:
            /// <para>
            /// Pre-transformation for MIQCP constraints.
            /// </para></summary>
            public int PreMIQCPForm {
                // Passed through Set(GRB.IntParam.PreMIQCPForm, value) without translation.
                get => Get(GRB.IntParam.PreMIQCPForm);
                set => Set(GRB.IntParam.PreMIQCPForm, value);
            }
            
            /// <summary>
            /// PrePasses:
            /// <para>
            /// This parameter controls the presolve elimination effort.
            /// </para></summary>
            public int PrePasses {
                // The pass count may be 0 or negative as far as this class is concerned; _env
                // receives it unchanged.
                get => Get(GRB.IntParam.PrePasses);
                set => Set(GRB.IntParam.PrePasses, value);
            }
            
            /// <summary>
            /// PreQLinearize:
            /// <para>
            /// Determines the presolve strategy for linearizing quadratic equality constraints.
            /// </para></summary>
            public int PreQLinearize {
                // The strategy code is forwarded as given.
                get => Get(GRB.IntParam.PreQLinearize);
                set => Set(GRB.IntParam.PreQLinearize, value);
            }
            
            /// <summary>
            /// PreSOS1Encoding:
            /// <para>
            /// Algorithm used to encode SOS1 constraints in MIP models.
            /// </para></summary>
            public int PreSOS1Encoding {
                // Separate key from PreSOS2Encoding; each setter updates only its own.
                get => Get(GRB.IntParam.PreSOS1Encoding);
                set => Set(GRB.IntParam.PreSOS1Encoding, value);
            }
            
            /// <summary>
            /// PreSOS2Encoding:
            /// <para>
            /// Algorithm used to encode SOS2 constraints in MIP models.
            /// </para></summary>
            public int PreSOS2Encoding {
                // Same forwarding as PreSOS1Encoding but under the PreSOS2Encoding key.
                get => Get(GRB.IntParam.PreSOS2Encoding);
                set => Set(GRB.IntParam.PreSOS2Encoding, value);
            }
            
            /// <summary>
            /// PreSparsify:
            /// <para>
            /// This parameter controls whether the presolve routine uses extra effort to reduce the number of non-zero coefficients in the constraint matrix.
            /// </para></summary>
            public int PreSparsify {
                // Int setting passed through with no range check.
                get => Get(GRB.IntParam.PreSparsify);
                set => Set(GRB.IntParam.PreSparsify, value);
            }
            
            /// <summary>
            /// Presolve:
            /// <para>
            /// Controls the presolve level.
            /// </para></summary>
            public int Presolve {
                // The presolve level is independent of the many Pre* properties here; each writes
                // its own key.
                get => Get(GRB.IntParam.Presolve);
                set => Set(GRB.IntParam.Presolve, value);
            }
            
            /// <summary>
            /// ProjImpliedCuts:
            /// <para>
            /// Projected implied bound cut generation.
            /// </para></summary>
            public int ProjImpliedCuts {
                // Writes only ProjImpliedCuts, distinct from ImpliedCuts and DualImpliedCuts.
                get => Get(GRB.IntParam.ProjImpliedCuts);
                set => Set(GRB.IntParam.ProjImpliedCuts, value);
            }
            
            /// <summary>
            /// PumpPasses:
            /// <para>
            /// MIP heuristic control:  feasibility pump.
            /// </para></summary>
            public int PumpPasses {
                // The pass count is forwarded unchanged as an int.
                get => Get(GRB.IntParam.PumpPasses);
                set => Set(GRB.IntParam.PumpPasses, value);
            }
            
            /// <summary>
            /// QCPDual:
            /// <para>
            /// This parameter controls whether the dual of quadratically constrained models is computed.
            /// </para></summary>
            public int QCPDual {
                // Int flag, passed through without clamping.
                get => Get(GRB.IntParam.QCPDual);
                set => Set(GRB.IntParam.QCPDual, value);
            }
            
            /// <summary>
            /// Quad:
            /// <para>
            /// This parameter controls handling of quadratic coefficients.
            /// </para></summary>
            public int Quad {
                // The handling code is a raw int sent to _env.
                get => Get(GRB.IntParam.Quad);
                set => Set(GRB.IntParam.Quad, value);
            }
            
            /// <summary>
            /// RINS:
            /// <para>
            /// This parameter controls the frequency at which the RINS heuristic is applied during the MIP search.
            /// </para></summary>
            public int RINS {
                // The frequency is an int; a fractional frequency cannot be expressed through this
                // property.
                get => Get(GRB.IntParam.RINS);
                set => Set(GRB.IntParam.RINS, value);
            }
            
            /// <summary>
            /// Record:
            /// <para>
            /// Record internal function evaluation and API call data.
            /// </para></summary>
            public int Record {
                // Int flag forwarded as given.
                get => Get(GRB.IntParam.Record);
                set => Set(GRB.IntParam.Record, value);
            }
            
            /// <summary>
            /// ScaleFlag:
            /// <para>
            /// This parameter determines how equilibrium scaling is performed.
            /// </para></summary>
            public int ScaleFlag {
                // The scaling choice is a raw int code with no mapping here.
                get => Get(GRB.IntParam.ScaleFlag);
                set => Set(GRB.IntParam.ScaleFlag, value);
            }
            
            /// <summary>
            /// ScenarioNumber:
            /// <para>
            /// This parameter controls which scenario should be imported from a .dat file.
            /// </para></summary>
            public int ScenarioNumber {
                // The scenario index is an int and is not checked against the scenarios available.
                get => Get(GRB.IntParam.ScenarioNumber);
                set => Set(GRB.IntParam.ScenarioNumber, value);
            }
            
            /// <summary>
            /// Seed:
            /// <para>
            /// This parameter controls the search seed.
            /// </para></summary>
            public int Seed {
                // Any int seed, including 0 and negatives, is forwarded unchanged.
                get => Get(GRB.IntParam.Seed);
                // Example: Seed = 42 calls Set(GRB.IntParam.Seed, 42) and then _env.Set with the
                // same arguments; reading Seed afterwards asks _env again.
                set => Set(GRB.IntParam.Seed, value);
            }
            
            /// <summary>
            /// ServerTimeout:
            /// <para>
            /// Network time-out interval (in seconds).
            /// </para></summary>
            public int ServerTimeout {
                // Whole seconds only, since the property is int; 1.5 would need a cast that
                // truncates to 1.
                get => Get(GRB.IntParam.ServerTimeout);
                set => Set(GRB.IntParam.ServerTimeout, value);
            }
            
            /// <summary>
            /// SiftMethod:
            /// <para>
            /// This parameter controls the algorithm used to compute solutions of the sifting sub-problems.
            /// </para></summary>
            public int SiftMethod {
                // The method code for sifting sub-problems is forwarded as an int.
                get => Get(GRB.IntParam.SiftMethod);
                set => Set(GRB.IntParam.SiftMethod, value);
            }
            
            /// <summary>
            /// Sifting:
            /// <para>
            /// This parameter controls the use of sifting within the simplex algorithm
            /// </para></summary>
            public int Sifting {
                // Writes only the Sifting key; SiftMethod keeps its own value.
                get => Get(GRB.IntParam.Sifting);
                set => Set(GRB.IntParam.Sifting, value);
            }
            
            /// <summary>
            /// SimplexPricing:
            /// <para>
            /// This parameter controls the Dual simplex variable pricing strategy.
            /// </para></summary>
            public int SimplexPricing {
                // The pricing strategy is passed through as a raw int.
                get => Get(GRB.IntParam.SimplexPricing);
                set => Set(GRB.IntParam.SimplexPricing, value);
            }
            
            /// <summary>
            /// SolutionLimit:
            /// <para>
            /// This parameter limits the number of feasible MIP solutions found before termination.
            /// </para></summary>
            public int SolutionLimit {
                // Int-typed, so the largest solution count it can set is 2147483647.
                get => Get(GRB.IntParam.SolutionLimit);
                set => Set(GRB.IntParam.SolutionLimit, value);
            }
            
            /// <summary>
            /// SolutionNumber:
            /// <para>
            /// Controls which solution of a multi-solution model should be selected.
            /// </para></summary>
            public int SolutionNumber {
                // The index is forwarded unchecked against the number of stored solutions.
                get => Get(GRB.IntParam.SolutionNumber);
                set => Set(GRB.IntParam.SolutionNumber, value);
            }
            
            /// <summary>
            /// SolutionTarget:
            /// <para>
            /// Specifies the solution target.
            /// </para></summary>
            public int SolutionTarget {
                // The target is a raw int code sent unchanged.
                get => Get(GRB.IntParam.SolutionTarget);
                set => Set(GRB.IntParam.SolutionTarget, value);
            }
            
            /// <summary>
            /// StartNodeLimit:
            /// <para>
            /// This parameter limits the number of branch-and-cut nodes explored by a MIP start.
            /// </para></summary>
            public int StartNodeLimit {
                // The node limit is an int passed straight through.
                get => Get(GRB.IntParam.StartNodeLimit);
                set => Set(GRB.IntParam.StartNodeLimit, value);
            }
            
            /// <summary>
            /// StartNumber:
            /// <para>
            /// Controls which MIP start should be selected for the solve.
            /// </para></summary>
            public int StartNumber {
                // The start index is forwarded as given, without comparison to the number of
                // starts.
                get => Get(GRB.IntParam.StartNumber);
                set => Set(GRB.IntParam.StartNumber, value);
            }
            
            /// <summary>
            /// StrongCGCuts:
            /// <para>
            /// Strong CG cut generation.
            /// </para></summary>
            public int StrongCGCuts {
                // Cut control forwarded unchanged.
                get => Get(GRB.IntParam.StrongCGCuts);
                set => Set(GRB.IntParam.StrongCGCuts, value);
            }
            
            /// <summary>
            /// SubMIPCuts:
            /// <para>
            /// Sub-MIP cut generation.
            /// </para></summary>
            public int SubMIPCuts {
                // Writes only the SubMIPCuts key, separate from SubMIPNodes.
                get => Get(GRB.IntParam.SubMIPCuts);
                set => Set(GRB.IntParam.SubMIPCuts, value);
            }
            
            /// <summary>
            /// SubMIPNodes:
            /// <para>
            /// Node limit for sub-MIP heuristic.
            /// </para></summary>
            public int SubMIPNodes {
                // The node limit is an int, capped at 2147483647 by its type.
                get => Get(GRB.IntParam.SubMIPNodes);
                set => Set(GRB.IntParam.SubMIPNodes, value);
            }
            
            /// <summary>
            /// Symmetry:
            /// <para>
            /// This parameter controls whether model-based symmetry detection is applied.
            /// </para></summary>
            public int Symmetry {
                // The symmetry level is forwarded without a range check.
                get => Get(GRB.IntParam.Symmetry);
                set => Set(GRB.IntParam.Symmetry, value);
            }
            
            /// <summary>
            /// ThreadLimit:
            /// <para>
            /// Limits the number of cloud or compute server threads that can simultaneously be allocated to this client.
            /// </para></summary>
            public int ThreadLimit {
                // Separate key from Threads; this class does not compare the two.
                get => Get(GRB.IntParam.ThreadLimit);
                set => Set(GRB.IntParam.ThreadLimit, value);
            }
            
            /// <summary>
            /// Threads:
            /// <para>
            /// Controls the number of threads to apply to parallel algorithms.
            /// </para></summary>
            public int Threads {
                // Any int count, including 0, is passed to _env as is.
                get => Get(GRB.IntParam.Threads);
                // Example: Threads = 4 calls Set(GRB.IntParam.Threads, 4); reading Threads back
                // returns the value _env reports, which need not be held anywhere in this object.
                set => Set(GRB.IntParam.Threads, value);
            }

            /// <summary>
            /// TSPort:
            /// <para>
            /// Port number used to connect to the token server.
            /// </para></summary>
            public int TSPort {
                // The port is an int, so values above 65535 or below 0 can be assigned; no port
                // range check is made here.
                get => Get(GRB.IntParam.TSPort);
                set => Set(GRB.IntParam.TSPort, value);
            }
            
            /// <summary>
            /// TuneCriterion:
            /// <para>
            /// Target result criterion on which to base a decision when evaluating tuning results.
            /// </para></summary>
            public int TuneCriterion {
                // The criterion code is forwarded as a raw int.
                get => Get(GRB.IntParam.TuneCriterion);
                set => Set(GRB.IntParam.TuneCriterion, value);
            }
            
            /// <summary>
            /// TuneDynamicJobs:
            /// <para>
            /// When this parameter is set to a positive integer, it defines the number of workers to use to solve a Grid tuning sub-model.
            /// </para></summary>
            public int TuneDynamicJobs {
                // The worker count reaches _env unchanged; the positive-value behaviour described
                // above is left to the environment.
                get => Get(GRB.IntParam.TuneDynamicJobs);
                set => Set(GRB.IntParam.TuneDynamicJobs, value);
            }
            /// <summary>
            /// TuneJobs:
            /// <para>
            /// Controls the number of compute servers that are used for tuning or multi-scenario jobs.
            /// </para></summary>
            public int TuneJobs {
                // Separate key from TuneDynamicJobs; each setter writes only its own.
                get => Get(GRB.IntParam.TuneJobs);
                set => Set(GRB.IntParam.TuneJobs, value);
            }
            
            /// <summary>
            /// TuneMetric:
            /// <para>
            /// Target result metric to minimize when evaluating tuning results.
            /// </para></summary>
            public int TuneMetric {
                // The metric code is passed through without translation.
                get => Get(GRB.IntParam.TuneMetric);
                set => Set(GRB.IntParam.TuneMetric, value);
            }

            /// <summary>
            /// TuneOutput:
            /// <para>
            /// Controls tuning output level.
            /// </para></summary>
            public int TuneOutput {
                // The output level is an int forwarded as given.
                get => Get(GRB.IntParam.TuneOutput);
                set => Set(GRB.IntParam.TuneOutput, value);
            }
            
            /// <summary>
            /// TuneResults:
            /// <para>
            /// Limits the number of improved parameter sets that are returned by the tuning tool if a termination criterion is met.
            /// </para></summary>
            public int TuneResults {
                // The result count is an int with no bounds check in this class.
                get => Get(GRB.IntParam.TuneResults);
                set => Set(GRB.IntParam.TuneResults, value);
            }
            
            /// <summary>
            /// TuneTrials:
            /// <para>
            /// Number of times to test each parameter set during the tuning process.
            /// </para></summary>
            public int TuneTrials {
                // The trial count is forwarded unchanged, including 0.
                get => Get(GRB.IntParam.TuneTrials);
                set => Set(GRB.IntParam.TuneTrials, value);
            }
            
            /// <summary>
            /// UpdateMode:
            /// <para>
            /// Update mode for non-standard attribute changes.
            /// </para></summary>
            public int UpdateMode {
                // The mode is a raw int sent through the IntParam overload.
                get => Get(GRB.IntParam.UpdateMode);
                set => Set(GRB.IntParam.UpdateMode, value);
            }
            
            /// <summary>
            /// VarBranch:
            /// <para>
            /// Controls branch variable selection strategy during MIP solution.
            /// </para></summary>
            public int VarBranch {
                // The strategy code is forwarded without mapping.
                get => Get(GRB.IntParam.VarBranch);
                set => Set(GRB.IntParam.VarBranch, value);
            }
            
            /// <summary>
            /// WLSTokenDuration:
            /// <para>
            /// Time limit for the Web License Service token.
            /// </para></summary>
            public int WLSTokenDuration {
                // Int-typed, unlike the double WLSTokenRefresh; the two are separate keys and this
                // class does not check one against the other.
                get => Get(GRB.IntParam.WLSTokenDuration);
                set => Set(GRB.IntParam.WLSTokenDuration, value);
            }
            
            /// <summary>
            /// ZeroHalfCuts:
            /// <para>
            /// Zero-half cut generation.
            /// </para></summary>
            public int ZeroHalfCuts {
                // Cut control forwarded unchanged.
                get => Get(GRB.IntParam.ZeroHalfCuts);
                set => Set(GRB.IntParam.ZeroHalfCuts, value);
            }
            
            /// <summary>
            /// ZeroObjNodes:
            /// <para>
            /// Iteration limit for MIP heuristic at every node regardless of objective.
            /// </para></summary>
            public int ZeroObjNodes {
                // The limit is an int passed straight to _env.
                get => Get(GRB.IntParam.ZeroObjNodes);
                set => Set(GRB.IntParam.ZeroObjNodes, value);
            }
            
            /// <summary>
            /// NoRelTreeHeur:
            /// <para>
            /// Disables NoRel heuristic after Sub-MIP heuristic has failed.
            /// </para></summary>
            public int NoRelTreeHeur {
                // Int flag forwarded exactly as assigned.
                get => Get(GRB.IntParam.NoRelTreeHeur);
                set => Set(GRB.IntParam.NoRelTreeHeur, value);
            }
            
            /// <summary>
            /// PDHGMIPHeurSolutions:
            /// <para>
            /// Maximum number of solutions found by PDHG MIP heuristic.
            /// </para></summary>
            public int PDHGMIPHeurSolutions {
                // Int cap on solutions forwarded as given; it is separate from the double
                // PDHGMIPHeurTime and PDHGMIPHeurWork keys.
                get => Get(GRB.IntParam.PDHGMIPHeurSolutions);
                set => Set(GRB.IntParam.PDHGMIPHeurSolutions, value);
            }
            
            /// <summary>
            /// CSAuthToken:
            /// <para>
            /// Authentication token for the cluster manager.
            /// </para></summary>
            public string CSAuthToken {
                // First of the string properties. Values pass through the StringParam overloads
                // unchanged; null or empty strings are not filtered here.
                get => Get(GRB.StringParam.CSAuthToken);
                // Example: CSAuthToken = "" calls Set(GRB.StringParam.CSAuthToken, ""), and
                // whether an empty value is accepted is decided by _env.Set.
                set => Set(GRB.StringParam.CSAuthToken, value);
            }
            
            /// <summary>
            /// CSAPIAccessID:
            /// <para>
            /// User access ID used to fetch the authentication token when accessing a compute server.
            /// </para></summary>
            public string CSAPIAccessID {
                // The ID string is forwarded unchanged, with no trimming or format check.
                get => Get(GRB.StringParam.CSAPIAccessID);
                set => Set(GRB.StringParam.CSAPIAccessID, value);
            }
            
            /// <summary>
            /// CSAPISecret:
            /// <para>
            /// User API secret used to fetch the authentication token when accessing a compute server.
            /// </para></summary>
            public string CSAPISecret {
                // Sent to _env as assigned; this class keeps no copy of it.
                get => Get(GRB.StringParam.CSAPISecret);
                set => Set(GRB.StringParam.CSAPISecret, value);
            }

            /// <summary>
            /// CSAppName:
            /// <para>
            /// Identifies the application name when connecting to a cloud compute server.
            /// </para></summary>
            public string CSAppName {
                // The name string is passed through as given.
                get => Get(GRB.StringParam.CSAppName);
                set => Set(GRB.StringParam.CSAppName, value);
            }
            
            /// <summary>
            /// CloudAccessID:
            /// <para>
            /// User access ID used to fetch the authentication token when submitting a job to a cloud platform.
            /// </para></summary>
            public string CloudAccessID {
                // Forwarded unchanged under the CloudAccessID key.
                get => Get(GRB.StringParam.CloudAccessID);
                set => Set(GRB.StringParam.CloudAccessID, value);
            }
            
            /// <summary>
            /// CloudSecretKey:
            /// <para>
            /// User secret key used to fetch the authentication token when submitting a job to a cloud platform.
            /// </para></summary>
            public string CloudSecretKey {
                // Written through Set(GRB.StringParam.CloudSecretKey, value) without change.
                get => Get(GRB.StringParam.CloudSecretKey);
                set => Set(GRB.StringParam.CloudSecretKey, value);
            }
            
            /// <summary>
            /// CloudHost:
            /// <para>
            /// Host name to connect to when submitting a job to a cloud platform.
            /// </para></summary>
            public string CloudHost {
                // The host string is not parsed here; any format problem is left to _env.
                get => Get(GRB.StringParam.CloudHost);
                set => Set(GRB.StringParam.CloudHost, value);
            }
            
            /// <summary>
            /// CloudPool:
            /// <para>
            /// This parameter controls the machine type that will be used to submit jobs.
            /// </para></summary>
            public string CloudPool {
                // The pool name is passed straight through.
                get => Get(GRB.StringParam.CloudPool);
                set => Set(GRB.StringParam.CloudPool, value);
            }
            
            /// <summary>
            /// ComputeServer:
            /// <para>
            /// Comma-separated list of machines that run the Gurobi Compute Server.
            /// </para></summary>
            public string ComputeServer {
                // The whole list travels as one string; no splitting on commas happens here, so
                // "a, b" reaches _env with its space intact.
                get => Get(GRB.StringParam.ComputeServer);
                set => Set(GRB.StringParam.ComputeServer, value);
            }
            
            /// <summary>
            /// ServerPassword:
            /// <para>
            /// This parameter specifies a password that has been assigned to the cluster manager and the workers.
            /// </para></summary>
            public string ServerPassword {
                // Forwarded as a plain string through the StringParam overload.
                get => Get(GRB.StringParam.ServerPassword);
                set => Set(GRB.StringParam.ServerPassword, value);
            }
            
            /// <summary>
            /// CSRouter:
            /// <para>
            /// URL for the router endpoint of the compute server cluster.
            /// </para></summary>
            public string CSRouter {
                // The router address string is passed through without parsing.
                get => Get(GRB.StringParam.CSRouter);
                set => Set(GRB.StringParam.CSRouter, value);
            }
            
            /// <summary>
            /// CSGroup:
            /// <para>
            /// Secure job group accessed via a compute server cluster.
            /// </para></summary>
            public string CSGroup {
                // The group name is forwarded unchanged.
                get => Get(GRB.StringParam.CSGroup);
                set => Set(GRB.StringParam.CSGroup, value);
            }
            
            /// <summary>
            /// JobID:
            /// <para>
            /// Identifies a job submitted to the cloud service.
            /// </para></summary>
            public string JobID {
                // The job identifier string is sent to _env as given.
                get => Get(GRB.StringParam.JobID);
                set => Set(GRB.StringParam.JobID, value);
            }
            
            /// <summary>
            /// LogFile:
            /// <para>
            /// Sets the output log file for the optimization engine.
            /// </para></summary>
            public string LogFile {
                // This class opens no file; it only forwards the path string to _env.Set.
                get => Get(GRB.StringParam.LogFile);
                set => Set(GRB.StringParam.LogFile, value);
            }
            
            /// <summary>
            /// CSManager:
            /// <para>
            /// URL for a cluster manager that handles job submission requests.
            /// </para></summary>
            public string CSManager {
                // The manager address string is not parsed or checked here.
                get => Get(GRB.StringParam.CSManager);
                set => Set(GRB.StringParam.CSManager, value);
            }
            
            /// <summary>
            /// NodefileDir:
            /// <para>
            /// Controls directory in which temporary node files are written.
            /// </para></summary>
            public string NodefileDir {
                // The directory string is forwarded without checking that it exists.
                get => Get(GRB.StringParam.NodefileDir);
                set => Set(GRB.StringParam.NodefileDir, value);
            }
            
            /// <summary>
            /// ResultFile:
            /// <para>
            /// Instructs the optimization engine to write output files.
            /// </para></summary>
            public string ResultFile {
                // Only the name string is forwarded here; this class writes no file itself.
                get => Get(GRB.StringParam.ResultFile);
                set => Set(GRB.StringParam.ResultFile, value);
            }
            
            /// <summary>
            /// SolFiles:
            /// <para>
            /// This parameter defines a base name for the set of solution files written when solving a multi-solution model.
            /// </para></summary>
            public string SolFiles {
                // The base name is passed through unchanged.
                get => Get(GRB.StringParam.SolFiles);
                set => Set(GRB.StringParam.SolFiles, value);
            }
            
            /// <summary>
            /// TokenServer:
            /// <para>
            /// Host name to connect to when fetching a cloud WLS token.
            /// </para></summary>
            public string TokenServer {
                // The host string is forwarded without parsing.
                get => Get(GRB.StringParam.TokenServer);
                set => Set(GRB.StringParam.TokenServer, value);
            }
            
            /// <summary>
            /// UserName:
            /// <para>
            /// User name associated with a job.
            /// </para></summary>
            public string UserName {
                // The user name string is sent to _env as assigned.
                get => Get(GRB.StringParam.UserName);
                set => Set(GRB.StringParam.UserName, value);
            }
            
            /// <summary>
            /// WLSAccessID:
            /// <para>
            /// UUID associated with a WLS License.
            /// </para></summary>
            public string WLSAccessID {
                // The ID string is passed through without a format check.
                get => Get(GRB.StringParam.WLSAccessID);
                set => Set(GRB.StringParam.WLSAccessID, value);
            }

            /// <summary>
            /// WLSConfig:
            /// <para>
            /// Configuration for WLS License.
            /// </para></summary>
            public string WLSConfig {
                // The configuration text is forwarded as one string, uninterpreted here.
                get => Get(GRB.StringParam.WLSConfig);
                set => Set(GRB.StringParam.WLSConfig, value);
            }

            /// <summary>
            /// WLSSecret:
            /// <para>
            /// License key for WLS License.
            /// </para></summary>
            public string WLSSecret {
                // Written under the WLSSecret key exactly as given.
                get => Get(GRB.StringParam.WLSSecret);
                set => Set(GRB.StringParam.WLSSecret, value);
            }
            
            /// <summary>
            /// WLSToken:
            /// <para>
            /// Client authentication token for WLS.
            /// </para></summary>
            public string WLSToken {
                // The token string is forwarded unchanged and read back from _env on each get.
                get => Get(GRB.StringParam.WLSToken);
                set => Set(GRB.StringParam.WLSToken, value);
            }

            /// <summary>
            /// WLSProxy:
            /// <para>
            /// Proxy to use when connecting to WLS.
            /// </para></summary>
            public string WLSProxy {
                // The proxy string is not parsed here.
                get => Get(GRB.StringParam.WLSProxy);
                set => Set(GRB.StringParam.WLSProxy, value);
            }
            
            /// <summary>
            /// WorkerPassword:
            /// <para>
            /// Password for the distributed worker cluster.
            /// </para></summary>
            public string WorkerPassword {
                // Forwarded as a plain string under the WorkerPassword key.
                get => Get(GRB.StringParam.WorkerPassword);
                set => Set(GRB.StringParam.WorkerPassword, value);
            }
            
            /// <summary>
            /// WorkerPool:
            /// <para>
            /// Worker pool used for distributed jobs.
            /// </para></summary>
            public string WorkerPool {
                // The pool name reaches _env.Set unchanged.
                get => Get(GRB.StringParam.WorkerPool);
                set => Set(GRB.StringParam.WorkerPool, value);
            }


            /// <summary>
            /// Int write path: every int property setter ends here, and it only forwards param and
            /// newvalue to _env.Set, so storage and any validation live in the environment. Being
            /// public, it also lets callers write any GRB.IntParam key directly.
            /// </summary>
            public void Set(GRB.IntParam param, int newvalue)
            {
                _env.Set(param, newvalue);
            }
            
            /// <summary>
            /// Double write path. An int argument also binds here through C#'s implicit
            /// int-to-double conversion, for example Set(GRB.DoubleParam.WorkLimit, 5) sends 5.0.
            /// </summary>
            public void Set(GRB.DoubleParam param, double newvalue)
            {
                _env.Set(param, newvalue);
            }
            
            /// <summary>
            /// String write path; newvalue passes through as given, including null or an empty
            /// string, with no copy kept in this object.
            /// </summary>
            public void Set(GRB.StringParam param, string newvalue)
            {
                _env.Set(param, newvalue);
            }

            /// <summary>
            /// Int read path used by every int property getter. It asks _env on each call, so
            /// repeated reads make repeated calls and always reflect the environment's current
            /// value.
            /// </summary>
            public int Get(GRB.IntParam param)
            {
                return _env.Get(param);
            }
            
            /// <summary>
            /// Double read path; returns _env's value directly, so a getter's result is exactly
            /// what the environment reports.
            /// </summary>
            public double Get(GRB.DoubleParam param)
            {
               return _env.Get(param);
            }
            
            /// <summary>
            /// String read path; whatever string _env returns, null included, is handed back to the
            /// caller unchanged.
            /// </summary>
            public string Get(GRB.StringParam param)
            {
                return _env.Get(param);
            }
            
            /// <summary>
            /// Keeps the given env as _env with no null check. Every property and overload in this
            /// class goes through that field, so all EnvParameters objects built on the same GRBEnv
            /// share one set of values.
            /// </summary>
            public EnvParameters(GRBEnv env)
            {
                // This assignment must happen before any Get or Set, since those calls use _env as
                // their only target.
                _env = env;
            }
        }
    }
}
