/*
 * Wraps a native optimization model handle in a managed class: each attribute property passes a
 * fixed attribute key to Get or Set, and the constructors obtain a native model (new, read from
 * file, or copied) before building the wrapper caches and an EnvParameters view. The methods that
 * derive a new model (fixed, presolved, relaxed, linearized, dual, feasibility, single-scenario)
 * each call one native routine for a second handle and wrap it through the private constructor in
 * the same order of steps. FeasRelax turns its arguments into dense penalty arrays sized by the
 * cached counts cols and rows, runs the native relaxation, then grows the variable and constraint
 * caches to cover whatever the relaxation added. Every public operation first checks that cmodel
 * is non-zero, and that check is also how use after Dispose is reported. Each model that is
 * created, copied or derived raises the environment's model count, and Dispose(true) lowers it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Gurobi
{
    /// <summary>
    /// Class for constructing and optimizing a Gurobi model.
    ///
    /// <p>This class has most of the methods that are available
    /// from our native interfaces.</p>
    /// </summary>
    [CLSCompliant(true)]
    public partial class GRBModel : IDisposable
    {
        /// <summary>
        /// Barrier Status.
        /// <p>
        /// Returned status of barrier optimizer when using simplex on continuous
        /// models.  See the <see cref="GRB.Status">Status</see> for a list of possible
        /// values.
        /// </p>
        /// </summary>
        public int BarStatus
        {
            get
            {
                // Nothing is cached in this property; every read calls the IntAttr overload of Get
                // with the BarStatus key, so the value reflects the model at the moment of the
                // call.
                return Get(GRB.IntAttr.BarStatus);
            }
        }
        /// <summary>
        /// Pre-simplex status of barrier optimizer
        /// <p>
        /// Status of barrier optimizer prior to clean-up by simplex.  See the <see cref="GRB.Status">Status</see>
        /// for a list of possible values.
        /// </p>
        /// </summary>
        public int PreCrossoverStatus
        {
            get
            {
                // Read through the same IntAttr path as BarStatus, so the two can be compared to
                // see whether simplex clean-up changed the barrier status.
                return Get(GRB.IntAttr.PreCrossoverStatus);
            }
        }
        /// <summary>
        /// <p>Barrier worker iteration count</p>
        /// </summary>
        /// <value>
        /// Iteration count performed by the computation that won (the fastest computation among all concurrent computations)
        /// </value>
        public int BarIterCount
        {
            get
            {
                // The extra parentheses change nothing; the result is the int that Get returns for
                // the BarIterCount key.
                return (Get(GRB.IntAttr.BarIterCount));
            }
        }
        /// <summary>
        /// <p>Nonlinear Barrier iteration count</p>
        /// </summary>
        /// <value>
        /// Nonlinear barrier iteration count.
        /// </value>
        public int NLBarIterCount
        {
            get
            {
                // Read the same way as BarIterCount but with its own key, so the nonlinear and
                // ordinary barrier counts are never mixed in one value.
                return (Get(GRB.IntAttr.NLBarIterCount));
            }
        }
        /// <summary>
        /// Infeasibility certificate.
        /// <p>
        /// When the status is INFEASIBLE, the solver sets
        /// this attribute to point to a vector y that can
        /// serve as a certificate of infeasibility. For linear programs,
        /// the y satisfies A<sup>T</sup>*y &lt;= 0, b<sup>T</sup>*y &gt; 0,
        /// and y[i] &gt;= 0 if the i-th constraint is a &lt;= constraint, and
        /// y[i] &lt;= 0 if the i-th constraint is a &gt;= constraint.
        /// </p>
        /// </summary>
        public double FarkasProof
        {
            get
            {
                // The property takes no index and returns one double through the DoubleAttr
                // overload of Get.
                return Get(GRB.DoubleAttr.FarkasProof);
            }
        }
        /// <summary>
        /// Fingerprint.
        /// <p>
        /// This is a signature of the MIP.
        /// </p>
        /// </summary>
        public int Fingerprint
        {
            get
            {
                // Exposed as an int, so two fingerprints can be compared directly with == when
                // checking whether two runs saw the same model.
                return Get(GRB.IntAttr.Fingerprint);
            }
        }
  
        /// <summary>
        /// IIS minimality flag.
        /// <p>
        /// Indicates whether IIS computation generated a minimal IIS.
        /// </p>
        /// </summary>
        public int IISMinimal
        {
            get
            {
                // Returned as an int flag rather than a bool, so callers test it against 0 or 1
                // instead of using it directly in a condition.
                return Get(GRB.IntAttr.IISMinimal);
            }
        }
        /// <summary>
        /// Is model a MIP.
        /// <p>
        /// 1 for a discrete model, which includes MIP and MIQP models; 0 for a continuous model.
        /// </p>
        /// </summary>
        public int IsMIP
        {
            get
            {
                // Int flag keyed by IsMIP; test with != 0 rather than casting, since the property
                // does no conversion to bool.
                return Get(GRB.IntAttr.IsMIP);
            }
        }
        /// <summary>
        /// Is model a NLP.
        /// <p>
        /// 1 for a models with convex non-linear constraints or a non-convex objective function, 0 otherwise.
        /// </p>
        /// </summary>
        public int IsNLP
        {
            get
            {
                // Same int-flag pattern as IsMIP, read from the IsNLP key on each access.
                return Get(GRB.IntAttr.IsNLP);
            }
        }
        /// <summary>
        /// Is model a QCP.
        /// <p>
        /// 1 for models with quadratic constraints (MIQCPs or QCPs); 0 otherwise.
        /// </p>
        /// </summary>
        public int IsQCP
        {
            get
            {
                // Same int-flag pattern, keyed by IsQCP; a model can report 1 here and in IsQP at
                // the same time, as the two keys are read independently.
                return Get(GRB.IntAttr.IsQCP);
            }
        }
        /// <summary>
        /// Is model a QP.
        /// <p>
        /// 1 for models with a quadratic objective (MIQPs or QPs); 0 otherwise.
        /// </p>
        /// </summary>
        public int IsQP
        {
            get
            {
                // Read independently of IsQCP through its own key; 0 here says nothing about
                // quadratic constraints.
                return Get(GRB.IntAttr.IsQP);
            }
        }
        /// <summary>
        /// Is model multi-objective
        /// <p>
        /// 1 for multi-objective models; 0 for single-objective
        /// </p>
        /// </summary>
        public int IsMultiObj
        {
            get
            {
                // Int flag from the IsMultiObj key; it is read only and has no setter, unlike
                // NumObj, which can be written.
                return Get(GRB.IntAttr.IsMultiObj);
            }
        }
        /// <summary>
        /// Is model convex
        /// <p>
        /// 1 for convex QP models, convex QCP models, or linear; -1 for some nonconvex QCP models and QP models;
        /// -2 for all others, including those with semi-continuous variables, and nonlinear models.
        /// </p>
        /// </summary>
        public int IsConvex
        {
            get
            {
                // Unlike the other Is flags this one can be negative, so a test such as != 0 would
                // count a model reporting -1 or -2 as convex; compare with 1 instead.
                return Get(GRB.IntAttr.IsConvex);
            }
        }

        /// <summary>
        /// Simplex iteration count.
        /// </summary>
        public double IterCount
        {
            get
            {
                // Returned as a double rather than an int, so large iteration totals are not
                // limited to the int range.
                return Get(GRB.DoubleAttr.IterCount);
            }
        }
        /// <summary>
        /// Estimate for relative error on rhs and obj only.
        /// <p>
        /// Condition number estimate for basis returned by simplex or a 
        /// value of -1 indicating that no basis is available. 
        /// This number multiplied by active model coefficients and
        /// variable bounds values and the basic solution
        /// provides an estimate for the error in the objective function (and is
        /// not accurate in other cases)
        /// The value is updated each simplex iteration on a sampling basis
        /// so it is a very low cost estimate.
        /// </p>
        /// </summary>
        public double Kappa
        {
            get
            {
                // Read fresh through the DoubleAttr overload on each access; since -1 marks a
                // missing basis, guard against it before using the value as an error multiplier.
                return Get(GRB.DoubleAttr.Kappa);
            }
        }
        /// <summary>
        /// Exact estimate for relative error on rhs and obj only.
        /// <p>
        /// Exhaustive, but potentially expensive, exact condition number estimate for basis
        /// returned by simplex or a value of -1 indicating that no basis is available.
        /// This number multiplied by active model coefficients and
        /// variable bounds values and the basic solution
        /// provides an estimate for the error in the objective function (and is
        /// not accurate in other cases)
        /// The value is updated whenever the kappa is updated and kappa from matrix values is worse than kappaExact.
        /// </p>
        /// </summary>
        public double KappaExact
        {
            get
            {
                // Same key pattern as Kappa, so both can be read one after another to compare the
                // sampled estimate with the exhaustive one.
                return Get(GRB.DoubleAttr.KappaExact);
            }
        }
        /// <summary>
        /// Relative MIP optimality gap.
        /// </summary>
        /// <value>
        /// Relative MIP optimality gap.
        /// </value>
        public double MIPGap
        {
            get
            {
                // Returned as the raw relative value from Get; no conversion to a percentage is
                // done here, so 0.01 means one percent.
                return Get(GRB.DoubleAttr.MIPGap);
            }
        }
        /// <summary>
        /// Maximum finite variable bound coefficient in the current model.
        /// <p>
        /// Largest finite bound (upper or lower) on any variable in model
        /// </p>
        /// </summary>
        public double MaxBound
        {
            get
            {
                // Paired with MinBound this gives the spread of bound magnitudes; for example, a
                // MaxBound of 1e6 and a MinBound of 1e-3 give a ratio of 1e9, a quick sign of poor
                // scaling.
                return Get(GRB.DoubleAttr.MaxBound);
            }
        }
        /// <summary>
        /// Maximum matrix coefficient in the current model.
        /// </summary>
        /// <value>
        /// Largest matrix coefficient in the current model
        /// </value>
        public double MaxCoeff
        {
            get
            {
                // Used together with MinCoeff in the same way; a MaxCoeff of 1e4 and a MinCoeff of
                // 1e-2 give a coefficient range of 1e6.
                return Get(GRB.DoubleAttr.MaxCoeff);
            }
        }
        /// <summary>
        /// Maximum obj function coefficient in the current model.
        /// </summary>
        /// <value>
        /// Largest objective function coefficient (abs value) in the current model
        /// </value>
        public double MaxObjCoeff
        {
            get
            {
                // Read through the DoubleAttr overload; pairs with MinObjCoeff to judge the range
                // of objective coefficients.
                return Get(GRB.DoubleAttr.MaxObjCoeff);
            }
        }
        /// <summary>
        /// Maximum quad. constraint matrix coefficient in the current model.
        /// <p>
        /// Largest quadratic constraint matrix coefficient in the current model
        /// </p>
        /// </summary>
        public double MaxQCCoeff
        {
            get
            {
                // Quadratic-constraint statistics are kept apart from the linear matrix ones, so
                // MaxCoeff does not include these values.
                return Get(GRB.DoubleAttr.MaxQCCoeff);
            }
        }
        /// <summary>
        /// Maximum linear term in quad. constraint matrix coefficient in the current model.
        /// <p>
        /// Largest linear term in quadratic constraint matrix coefficient in the current model
        /// </p>
        /// </summary>
        public double MaxQCLCoeff
        {
            get
            {
                // Covers only the linear part of quadratic constraints, separate from both
                // MaxQCCoeff and MaxCoeff.
                return Get(GRB.DoubleAttr.MaxQCLCoeff);
            }
        }
        /// <summary>
        /// Maximum quad. objective function coefficient in the current model.
        /// </summary>
        /// <value>
        /// Largest quadratic objective function coefficient (abs value) in the current model
        /// </value>
        public double MaxQObjCoeff
        {
            get
            {
                // Pairs with MinQObjCoeff to give the range of quadratic objective terms, read
                // with its own key.
                return Get(GRB.DoubleAttr.MaxQObjCoeff);
            }
        }
        /// <summary>
        /// Maximum constraint right-hand side value in the current model.
        /// <p>
        /// Largest rhs of linear constraint in the current model
        /// </p>
        /// </summary>
        public double MaxRHS
        {
            get
            {
                // Linear constraint right-hand sides only; quadratic constraint right-hand sides
                // are read from MaxQCRHS instead.
                return Get(GRB.DoubleAttr.MaxRHS);
            }
        }
        /// <summary>
        /// Maximum quad. constraint right-hand side value in the current model.
        /// <p>
        /// Largest quadratic constraint rhs in the current model
        /// </p>
        /// </summary>
        public double MaxQCRHS
        {
            get
            {
                // Kept separate from MaxRHS so the two kinds of constraints can be checked on
                // their own.
                return Get(GRB.DoubleAttr.MaxQCRHS);
            }
        }
        /// <summary>
        /// Minimum finite variable bound coefficient in the current model.
        /// <p>
        /// Smallest abs finite bound (upper or lower) on any variable in model
        /// </p>
        /// </summary>
        public double MinBound
        {
            get
            {
                // Lower end of the bound range; dividing MaxBound by this value gives the spread
                // shown in the MaxBound example.
                return Get(GRB.DoubleAttr.MinBound);
            }
        }
        /// <summary>
        /// Minimum matrix coefficient in the current model.
        /// </summary>
        /// <value>
        /// Smallest non-zero matrix coefficient (abs value) in the current model
        /// </value>
        public double MinCoeff
        {
            get
            {
                // Lower end of the matrix coefficient range; with MaxCoeff of 1e4 and this value
                // at 1e-2 the ratio is 1e6.
                return Get(GRB.DoubleAttr.MinCoeff);
            }
        }
        /// <summary>
        /// Minimum obj function coefficient in the current model.
        /// </summary>
        /// <value>
        /// Smallest non-zero objective function coefficient (abs value) in the current model
        /// </value>
        public double MinObjCoeff
        {
            get
            {
                // Lower end of the objective coefficient range, read fresh on each access.
                return Get(GRB.DoubleAttr.MinObjCoeff);
            }
        }
        /// <summary>
        /// Minimum quad. constraint matrix coefficient in the current model.
        /// <p>
        /// Smallest nonzero quadratic constraint matrix coefficient (abs value) in the current model
        /// </p>
        /// </summary>
        public double MinQCCoeff
        {
            get
            {
                // Lower end of the quadratic constraint matrix range, counterpart of MaxQCCoeff.
                return Get(GRB.DoubleAttr.MinQCCoeff);
            }
        }
        /// <summary>
        /// Minimum linear term in quad. constraint matrix coefficient in the current model.
        /// <p>
        /// Smallest nonzero linear term in quadratic constraint matrix coefficient (abs value) in the current model
        /// </p>
        /// </summary>
        public double MinQCLCoeff
        {
            get
            {
                // Counterpart of MaxQCLCoeff for the linear terms inside quadratic constraints.
                return Get(GRB.DoubleAttr.MinQCLCoeff);
            }
        }
        /// <summary>
        /// Minimum quad. objective function coefficient in the current model.
        /// </summary>
        /// <value>
        /// Smallest quadratic objective function coefficient (abs value) in the current model
        /// </value>
        public double MinQObjCoeff
        {
            get
            {
                // Counterpart of MaxQObjCoeff, read with its own key through the DoubleAttr
                // overload.
                return Get(GRB.DoubleAttr.MinQObjCoeff);
            }
        }
        /// <summary>
        /// Minimum constraint right-hand side value in the current model.
        /// <p>
        /// Smallest abs rhs of linear constraint in the current model
        /// </p>
        /// </summary>
        public double MinRHS
        {
            get
            {
                // Counterpart of MaxRHS for linear constraint right-hand sides.
                return Get(GRB.DoubleAttr.MinRHS);
            }
        }
        /// <summary>
        /// Minimum quad. constraint right-hand side value in the current model.
        /// <p>
        /// Smallest quadratic constraint rhs in the current model
        /// </p>
        /// </summary>
        public double MinQCRHS
        {
            get
            {
                // Counterpart of MaxQCRHS for quadratic constraint right-hand sides.
                return Get(GRB.DoubleAttr.MinQCRHS);
            }
        }
        /// <summary>
        /// Model name.
        /// <p>
        /// Model name.
        /// </p>
        /// </summary>
        public string ModelName
        {
            get
            {
                // Read with the StringAttr overload of Get; nothing is cached in the wrapper.
                return Get(GRB.StringAttr.ModelName);
            }
            set
            {
                // The value goes unchanged to Set with the ModelName key; no check on its content
                // is made in this setter.
                Set(GRB.StringAttr.ModelName, value);
            }
        }
        /// <summary>
        /// Model sense.
        /// <p>
        /// 1 for minimization problems (the default),
        /// -1 for maximization problems.
        /// </p>
        /// </summary>
        public int ModelSense
        {
            get
            {
                // Read from the IntAttr key on each access rather than from a stored field.
                return Get(GRB.IntAttr.ModelSense);
            }
            set
            {
                // The int is passed straight to Set; values other than 1 and -1 are not filtered
                // in this setter.
                Set(GRB.IntAttr.ModelSense, value);
            }
        }
        /// <summary>
        /// Total number of branch-and-cut nodes explored in the most recent MIP optimization.
        /// </summary>
        /// <value>
        /// Node count
        /// </value>
        public double NodeCount
        {
            get
            {
                // A double rather than an int, so very large node totals are not limited to the
                // int range.
                return Get(GRB.DoubleAttr.NodeCount);
            }
        }
        /// <summary>
        /// Number of binary variables in the model.
        /// </summary>
        /// <value>
        /// Number of binary variables in the model
        /// </value>
        public int NumBinVars
        {
            get
            {
                // Read from the native attribute; it is a subset of NumIntVars, which counts
                // binaries too.
                return Get(GRB.IntAttr.NumBinVars);
            }
        }
        /// <summary>
        /// Number of linear constraints in the model.
        /// </summary>
        /// <value>
        /// Number of linear constraints in the model
        /// </value>
        public int NumConstrs
        {
            get
            {
                // Read from the native attribute each time, separate from the private rows field
                // that feasRelaxP uses to size penalty arrays and check constraint indices.
                return Get(GRB.IntAttr.NumConstrs);
            }
        }
        /// <summary>
        /// Number of general constraints in the model.
        /// </summary>
        public int NumGenConstrs
        {
            get
            {
                // Native count of general constraints; feasRelaxP reads this same key to extend
                // the genconstrs cache after a relaxation.
                return Get(GRB.IntAttr.NumGenConstrs);
            }
        }
        /// <summary>
        /// Number of integer variables in the model.
        /// </summary>
        /// <value>
        /// Number of integer variables in the model (binary or general integer)
        /// </value>
        public int NumIntVars
        {
            get
            {
                // Includes binaries, so NumIntVars minus NumBinVars gives the general integers;
                // for example, 12 and 5 give 7.
                return Get(GRB.IntAttr.NumIntVars);
            }
        }
        /// <summary>Number of nonzeros in the constraint matrix.</summary>
        /// <remarks>
        /// <p>Number of nonzeros in the constraint matrix.</p>
        /// <p>Deprecated. Use DNumNZs to get a <c>double</c> value in
        /// order to avoid overflow.</p>
        /// </remarks>
        public int NumNZs
        {
            get
            {
                // An int cannot hold counts above 2,147,483,647, which is why the double-valued
                // DNumNZs reads a separate attribute.
                return Get(GRB.IntAttr.NumNZs);
            }
        }
        /// <summary>
        /// Number of nonzeros in the constraint matrix.
        /// <p>
        /// Number of nonzeros in the constraint matrix. This value cannot
        /// fit in a 32-bit integer for larger models, so it must
        /// be queried as a <c>double</c>.
        /// </p>
        /// </summary>
        public double DNumNZs
        {
            get
            {
                // Uses the DoubleAttr overload, so the count is not limited by the int range that
                // NumNZs has.
                return Get(GRB.DoubleAttr.DNumNZs);
            }
        }
        /// <summary>
        /// Number of multiple objectives.
        /// <p>
        /// Number of attribute sets used for multi-objective optimization.
        /// </p>
        /// </summary>
        public int NumObj
        {
            get
            {
                // Read from the IntAttr key; the objective selected by the ObjN properties is set
                // elsewhere, not here.
                return Get(GRB.IntAttr.NumObj);
            }
            set
            {
                // Writing the count goes straight to Set; no range check is done in this setter.
                Set(GRB.IntAttr.NumObj, value);
            }
        }
        /// <summary>
        /// Number of variables in the model that have piece-wise linear objective functions.
        /// </summary>
        /// <value>
        /// Number of variables in the model that have piece-wise linear objective functions.
        /// </value>
        public int NumPWLObjVars
        {
            get
            {
                // Read fresh from the native attribute through the IntAttr overload.
                return Get(GRB.IntAttr.NumPWLObjVars);
            }
        }
        /// <summary>
        /// Number of nonzeros in the quad. constraint matrix.
        /// <p>
        /// Number of nonzeros in the quadratic constraint matrix.
        /// </p>
        /// </summary>
        public int NumQCNZs
        {
            get
            {
                // Nonzeros of quadratic constraints only; the linear matrix count comes from
                // NumNZs or DNumNZs.
                return Get(GRB.IntAttr.NumQCNZs);
            }
        }
        /// <summary>
        /// Number of nonlinear constraints in the model.
        /// </summary>
        /// <value>
        /// Number of nonlinear constraints in the model.
        /// </value>
        public int NumNLConstrs
        {
            get
            {
                // Native count; feasRelaxP reads this same key after a relaxation and adds a
                // GRBNLConstr wrapper for every index beyond the cached numnlconstrs.
                return Get(GRB.IntAttr.NumNLConstrs);
            }
        }
        /// <summary>
        /// Number of quadratic constraints in the model.
        /// </summary>
        /// <value>
        /// Number of quadratic constraints in the model.
        /// </value>
        public int NumQConstrs
        {
            get
            {
                // Native count; feasRelaxP compares this same attribute with its cached
                // numqconstrs to add wrappers for new quadratic constraints.
                return Get(GRB.IntAttr.NumQConstrs);
            }
        }
        /// <summary>
        /// <p>Number of nonzeros in all Q matrices.</p>
        /// <p>This counts nonzeros over all individual quadratic objective functions.</p>
        /// </summary>
        public int NumQNZs
        {
            get
            {
                // Counts all quadratic objective nonzeros together, across every individual
                // objective.
                return Get(GRB.IntAttr.NumQNZs);
            }
        }
        /// <summary>
        /// Number of scenarios.
        /// </summary>
        /// <value>
        /// Number of scenarios.
        /// </value>
        public int NumScenarios
        {
            get
            {
                // Read from the IntAttr key; ScenNName, ScenNObjBound and ScenNObjVal refer to one
                // scenario chosen outside those properties.
                return Get(GRB.IntAttr.NumScenarios);
            }
            set
            {
                // The value goes to Set unchanged; no check against the current count is made
                // here.
                Set(GRB.IntAttr.NumScenarios, value);
            }
        }
        /// <summary>
        /// Number of SOS constraints in the model.
        /// </summary>
        /// <value>
        /// Number of SOS constraints in the model (SOS1 or SOS2)
        /// </value>
        public int NumSOS
        {
            get
            {
                // Native count of SOS constraints read on demand; feasRelaxP does not touch it.
                return Get(GRB.IntAttr.NumSOS);
            }
        }
        /// <summary>
        /// Number of MIP starts.
        /// </summary>
        /// <value>
        /// Number of MIP starts.
        /// </value>
        public int NumStart
        {
            get
            {
                // Read through the IntAttr overload like the other counts.
                return Get(GRB.IntAttr.NumStart);
            }
            set
            {
                // Forwarded unchanged to Set with the NumStart key.
                Set(GRB.IntAttr.NumStart, value);
            }
        }

        /// <summary>
        /// Number of variables in the model.
        /// </summary>
        /// <value>
        /// Number of variables in the model
        /// </value>
        public int NumVars
        {
            get
            {
                // Native count read on each call; the private cols field mirrors it and is
                // refreshed from this same attribute at the end of feasRelaxP.
                return Get(GRB.IntAttr.NumVars);
            }
        }
        /// <summary>
        /// Best objective bound.
        /// </summary>
        /// <value>
        /// Best available bound on the optimal objective.
        /// </value>
        public double ObjBound
        {
            get
            {
                // Read through the DoubleAttr overload; comparing it with ObjVal shows how far a
                // solution may be from the best possible.
                return Get(GRB.DoubleAttr.ObjBound);
            }
        }
        /// <summary>
        /// Best objective bound (distributed).
        /// </summary>
        /// <value>
        /// Best bound of the local node.
        /// </value>
        public double ObjBoundC
        {
            get
            {
                // Same kind of value as ObjBound but read from its own key, so the two may differ.
                return Get(GRB.DoubleAttr.ObjBoundC);
            }
        }
        /// <summary>
        /// Constant term in objective sum attribute for combined value.
        /// </summary>
        public double ObjCon
        {
            get
            {
                // Read back with the DoubleAttr overload, the same key the setter writes.
                return Get(GRB.DoubleAttr.ObjCon);
            }
            set
            {
                // Forwarded to Set unchanged; no validation is done here.
                Set(GRB.DoubleAttr.ObjCon, value);
            }
        }
        /// <summary>
        /// Absolute tolerance for multi-objective optimization.
        /// <p>
        /// This attribute is used in conjunction with attribute <see cref="GRB.DoubleAttr.ObjNRelTol"/>.
        /// Let objthresh denote the optimal value found for the <em>i</em>-th objective function
        /// in the <em>i</em>-th optimization pass. Then for the subsequent passes, the objective values
        /// are permitted to be degraded by up to |objthresh * <em>tol</em>| + <em>abstol</em>, where
        /// <em>abstol</em> is defined by the ObjNAbsTol attribute and <em>tol</em> is defined by
        /// the <see cref="GRB.DoubleAttr.ObjNRelTol"/> attribute.
        /// </p>
        /// </summary>
        public double ObjNAbsTol
        {
            get
            {
                // With an objective of 100, ObjNRelTol 0.01 and this value 0.5, later passes may
                // lose up to |100 * 0.01| + 0.5 = 1.5 on that objective.
                return Get(GRB.DoubleAttr.ObjNAbsTol);
            }
            set
            {
                // Forwarded to Set; which objective receives the tolerance is decided outside this
                // setter.
                Set(GRB.DoubleAttr.ObjNAbsTol, value);
            }
        }
        /// <summary>
        /// Constant term in objective sum attribute.
        /// </summary>
        public double ObjNCon
        {
            get
            {
                // Like the other ObjN properties, this takes no index; the objective it reads is
                // chosen outside the property.
                return Get(GRB.DoubleAttr.ObjNCon);
            }
            set
            {
                // Writes the constant of the objective selected elsewhere; ObjCon is a separate
                // key.
                Set(GRB.DoubleAttr.ObjNCon, value);
            }
        }
        /// <summary>
        /// Objective name for multi-objective optimization.
        /// <p>
        /// This attribute is the name of one of the individual objective functions of the model (supplied as
        /// a string).
        /// </p>
        /// </summary>
        public string ObjNName
        {
            get
            {
                // String read through the StringAttr overload for the selected objective.
                return Get(GRB.StringAttr.ObjNName);
            }
            set
            {
                // The string is forwarded to Set as given.
                Set(GRB.StringAttr.ObjNName, value);
            }
        }
        /// <summary>
        /// Objective priority for multi-objective optimization.
        /// <p>
        /// This attribute is used to give priorities to the individual objective functions of the model,
        /// for multi-objective optimization. Higher values indicate higher priority.
        /// </p>
        /// </summary>
        public int ObjNPriority
        {
            get
            {
                // Read through the IntAttr overload; larger values mean higher priority, per the
                // attribute's description.
                return Get(GRB.IntAttr.ObjNPriority);
            }
            set
            {
                // Forwarded to Set unchanged; equal priorities are not rejected here.
                Set(GRB.IntAttr.ObjNPriority, value);
            }
        }
        /// <summary>
        /// Relative tolerance for multi-objective optimization.
        /// <p>
        /// Please see see <see cref="GRB.DoubleAttr.ObjNAbsTol"/> for a description of this attribute's usage.
        /// </p>
        /// </summary>
        public double ObjNRelTol
        {
            get
            {
                // Read through the DoubleAttr overload; it only has an effect together with
                // ObjNAbsTol, as in the example given there.
                return Get(GRB.DoubleAttr.ObjNRelTol);
            }
            set
            {
                // Forwarded to Set; no range check is done in this setter.
                Set(GRB.DoubleAttr.ObjNRelTol, value);
            }
        }
        /// <summary>
        /// Weight of an objective for multi-objective aggregation.
        /// <p>
        /// This attribute is used to give weights to the individual objective functions of the model,
        /// for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjNWeight
        {
            get
            {
                // Weight of the objective selected outside this property, read through the
                // DoubleAttr overload.
                return Get(GRB.DoubleAttr.ObjNWeight);
            }
            set
            {
                // Forwarded to Set unchanged; zero or negative weights are not filtered here.
                Set(GRB.DoubleAttr.ObjNWeight, value);
            }
        }
        /// <summary>
        /// Objective value for the <em>N</em>th objective of a multi-objective model.
        /// <p>
        /// The value is computed from objective coefficients set at this index, constants, and the solution set on a model.
        /// </p>
        /// </summary>
        public double ObjNVal
        {
            get
            {
                // Read for the objective selected outside this property; ObjVal is the separate
                // combined value.
                return Get(GRB.DoubleAttr.ObjNVal);
            }
            set
            {
                // Unlike ObjVal, this value also has a setter, which forwards straight to Set.
                Set(GRB.DoubleAttr.ObjNVal, value);
            }
        }
        /// <summary>
        /// Objective value for current solution.
        /// <p>
        /// The value is computed using the objective coefficients, constants, and the solution components.
        /// </p>
        /// </summary>
        public double ObjVal
        {
            get
            {
                // Read only; there is no setter, unlike ObjNVal.
                return Get(GRB.DoubleAttr.ObjVal);
            }
        }
        /// <summary>
        /// Number of open nodes remaining in the branch-and-cut tree.
        /// </summary>
        /// <value>
        /// Count of unexplored nodes
        /// </value>
        public double OpenNodeCount
        {
            get
            {
                // A double like NodeCount, read from its own key.
                return Get(GRB.DoubleAttr.OpenNodeCount);
            }
        }
        /// <summary>
        /// Best objective bound of a solution in the solution pool.
        /// <p>
        /// The ObjBound value for the index of the current solution from the solution pool.  Good
        /// side information when tuning a MIP for speed, and you only need to
        /// determine the best value possible for the lowest quality solution stored
        /// in the pool.
        /// </p>
        /// </summary>
        public double PoolObjBound
        {
            get
            {
                // Refers to the pool solution selected outside this property; no index is taken
                // here.
                return Get(GRB.DoubleAttr.PoolObjBound);
            }
        }
        /// <summary>
        /// Objective value for <em>N</em>th multi-objective solution in the solution pool.
        /// <p>
        /// The value is computed from the objective coefficients set at
        /// this index, the constant values, and the solution components from a solution pool entry.
        /// </p>
        /// </summary>
        public double PoolNObjVal
        {
            get
            {
                // Depends on both the selected pool solution and the selected objective, neither
                // of which is passed here.
                return Get(GRB.DoubleAttr.PoolNObjVal);
            }
        }
        /// <summary>
        /// Objective value for a solution in the solution pool.
        /// <p>
        /// The ObjVal value for the index of the current solution from the solution pool.
        /// </p>
        /// </summary>
        public double PoolObjVal
        {
            get
            {
                // Reads the value for the pool solution chosen elsewhere; ObjVal is read from a
                // different key.
                return Get(GRB.DoubleAttr.PoolObjVal);
            }
        }
        /// <summary>
        /// Total elapsed solver run time.
        /// </summary>
        /// <value>
        /// Elapsed runtime in seconds.
        /// </value>
        public double Runtime
        {
            get
            {
                // Read fresh on each access, so reading it during a run returns the value at that
                // moment.
                return Get(GRB.DoubleAttr.Runtime);
            }
        }
        /// <summary>
        /// <p>Work performed so far</p>
        /// </summary>
        /// <value>
        /// <p>
        /// Total work done so far, in an abstract deterministic unit. Note that the same
        /// hardware, through identical sequence of models and parameter settings, should produce the
        /// same value. Also see Runtime for the actual more familiar time.
        /// </p>
        /// <p>
        /// With distributed optimization, this attribute is only computed at the master.
        /// </p>
        /// </value>
        public double Work
        {
            get
            {
                // Same double pattern as Runtime, but from its own key, so the two are never
                // mixed.
                return Get(GRB.DoubleAttr.Work);
            }
        }
        /// <summary>
        /// Scenario name for multi-scenario optimization.
        /// <p>
        /// Scenario name.
        /// </p>
        /// </summary>
        public string ScenNName
        {
            get
            {
                // Name of the scenario selected elsewhere, read through the StringAttr overload.
                return Get(GRB.StringAttr.ScenNName);
            }
            set
            {
                // Forwarded to Set unchanged for the selected scenario.
                Set(GRB.StringAttr.ScenNName, value);
            }
        }
        /// <summary>
        /// Best objective bound of a scenario.
        /// </summary>
        /// <value>
        /// Best available bound on the optimal objective of a scenario.
        /// </value>
        public double ScenNObjBound
        {
            get
            {
                // Bound of the selected scenario; no scenario index is passed to this property.
                return Get(GRB.DoubleAttr.ScenNObjBound);
            }
        }
        /// <summary>
        /// Objective value of a scenario.
        /// </summary>
        /// <value>
        /// Objective value of a scenario.
        /// </value>
        public double ScenNObjVal
        {
            get
            {
                // Objective value of the selected scenario, read with its own key.
                return Get(GRB.DoubleAttr.ScenNObjVal);
            }
        }
        /// <summary>
        /// Number of MIP solutions stored in the GRB solution pool.
        /// </summary>
        /// <value>
        /// Number of MIP solutions stored in the GRB solution pool.
        /// </value>
        public int SolCount
        {
            get
            {
                // An int count; when it is 0, solution-dependent properties such as ObjVal have no
                // solution to describe.
                return Get(GRB.IntAttr.SolCount);
            }
        }
        /// <summary>
        /// Optimization status of model.
        /// <p>
        /// See the <see cref="GRB.Status">Status</see> for a list of possible values.
        /// </p>
        /// </summary>
        public int Status
        {
            get
            {
                // Read on each access; compare it with the GRB.Status values rather than
                // hard-coded numbers.
                return Get(GRB.IntAttr.Status);
            }
        }
        /// <summary>
        /// Number of saved tuning results.
        /// <p>
        /// Number of saved tuning results.
        /// </p>
        /// </summary>
        public int TuneResultCount
        {
            get
            {
                // Read through the IntAttr overload like the other counts.
                return Get(GRB.IntAttr.TuneResultCount);
            }
        }
        /// <summary>
        /// Expiration date for currently loaded license (UNIX time).
        /// <p> Expiration date, in UNIX time, of the currently loaded license.
        /// </p>
        /// </summary>
        public int LicenseExpiration
        {
            get
            {
                // UNIX time held in an int, read from the LicenseExpiration key.
                return Get(GRB.IntAttr.LicenseExpiration);
            }
            set
            {
                // Forwarded to Set with the same key the getter reads.
                Set(GRB.IntAttr.LicenseExpiration, value);
            }
        }
        /// <summary>
        /// Method used by winning concurrent optimizer.
        /// <p>
        /// Identifies the algorithm used by the optimizer that delivered the solution for  Concurrent LP, set to      <ul>
        /// <li>0 for primal simplex</li>
        /// <li>1 for dual simplex</li>
        /// <li>2 for barrier.</li>
        /// </ul>
        /// In case of the other concurrent optimizers (Concurrent MIP and Concurrent MIP/LP) it is the algorithm used in the LP-relaxation of the concurrently optimized sub-MIP with index ConcurrentWinMIPJob.<br/>
        /// Please refer to attributes <see cref="GRB.IntAttr.ConcurrentWinPoolSearchJob"/> and
        /// <see cref="GRB.IntAttr.ConcurrentWinMIPJob"/> for other concurrent optimizers.
        /// </p>
        /// </summary>
        public int ConcurrentWinMethod
        {
            get
            {
                // An int code read from the native attribute; the descriptions above list what
                // each value means.
                return Get(GRB.IntAttr.ConcurrentWinMethod);
            }
        }
        /// <summary>
        /// Physical memory used by current run in GBytes
        /// <p>
        /// Physical memory used by current Gurobi run in GBytes, collected at the end of algorithm phases. 
        /// For instance, at the end of the Aggregation, Dual Reductions, Presolved Model Construction, Base MIP Solution, Barrier/Simplex optimization, 
        /// not at the same time the not-optimized model is being read.
        /// Deterministic memory not in use by Gurobi is not taken into account, file cache RAM not by Gurobi for instance.
        /// This attribute is collected whether memory limit is set or not.
        /// </p>
        /// </summary>
        public double MemUsed
        {
            get
            {
                // A double in gigabytes read on each access; it changes only at the points where
                // the solver collects it.
                return Get(GRB.DoubleAttr.MemUsed);
            }
        }
        /// <summary>
        /// Maximum memory used over the whole lifetime of the environment in GBytes
        /// <p>
        /// Same as MemUsed, but the maximal (the high-water mark) throughout the lifetime of the current environment.
        /// </p>
        /// </summary>
        public double MaxMemUsed
        {
            get
            {
                // High-water mark of MemUsed, read from its own key.
                return Get(GRB.DoubleAttr.MaxMemUsed);
            }
        }
        /// <summary>
        /// Number of Optimization passes for multi-objective optimization.
        /// <p>
        /// Number of Optimization passes for multi-objective optimization.
        /// </p>
        /// </summary>
        public int NumObjPasses
        {
            get
            {
                // Read through the IntAttr overload; the ObjPassN properties refer to one of these
                // passes, chosen elsewhere.
                return Get(GRB.IntAttr.NumObjPasses);
            }
        }
        /// <summary>
        /// Optimization pass of an objective in multi-objective optimization.
        /// </summary>
        public int ObjNPass
        {
            get
            {
                // Refers to the objective selected outside this property.
                return Get(GRB.IntAttr.ObjNPass);
            }
        }
        /// <summary>
        /// Optimization status for each optimization pass for multi-objective optimization.
        /// <p>
        /// Optimization status for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public int ObjPassNStatus
        {
            get
            {
                // Status of the pass selected elsewhere; compare with the GRB.Status values.
                return Get(GRB.IntAttr.ObjPassNStatus);
            }
        }
        /// <summary>
        /// Simplex iteration count for each optimization pass for multi-objective optimization.
        /// <p>
        /// Simplex iteration count for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNIterCount
        {
            get
            {
                // A double like IterCount, for the selected pass only.
                return Get(GRB.DoubleAttr.ObjPassNIterCount);
            }
        }
        /// <summary>
        /// MIP gap for each optimization pass for multi-objective optimization.
        /// <p>
        /// MIP gap for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNMIPGap
        {
            get
            {
                // Gap for the selected pass, not the overall MIPGap.
                return Get(GRB.DoubleAttr.ObjPassNMIPGap);
            }
        }
        /// <summary>
        /// Number of explored B&amp;B tree nodes for each optimization pass for multi-objective optimization.
        /// <p>
        /// Number of explored B&amp;B tree nodes for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNNodeCount
        {
            get
            {
                // Node count of the selected pass, returned as a double.
                return Get(GRB.DoubleAttr.ObjPassNNodeCount);
            }
        }
        /// <summary>
        /// Objective bound for each optimization pass for multi-objective optimization.
        /// <p>
        /// Objective bound for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNObjBound
        {
            get
            {
                // Bound for the selected pass, separate from ObjBound.
                return Get(GRB.DoubleAttr.ObjPassNObjBound);
            }
        }
        /// <summary>
        /// Objective value for each optimization pass for multi-objective optimization.
        /// <p>
        /// Objective value for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNObjVal
        {
            get
            {
                // Objective value reached in the selected pass.
                return Get(GRB.DoubleAttr.ObjPassNObjVal);
            }
        }
        /// <summary>
        /// Number of open B&amp;B tree nodes left for each optimization pass for multi-objective optimization.
        /// <p>
        /// Number of open B&amp;B tree nodes left for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNOpenNodeCount
        {
            get
            {
                // Open nodes left in the selected pass, returned as a double.
                return Get(GRB.DoubleAttr.ObjPassNOpenNodeCount);
            }
        }
        /// <summary>
        /// Runtime for each optimization pass for multi-objective optimization.
        /// <p>
        /// Runtime for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNRuntime
        {
            get
            {
                // Runtime of the selected pass, separate from the overall Runtime.
                return Get(GRB.DoubleAttr.ObjPassNRuntime);
            }
        }
        /// <summary>
        /// Work performed for each optimization pass for multi-objective optimization.
        /// <p>
        /// Work performed for each optimization pass for multi-objective optimization.
        /// </p>
        /// </summary>
        public double ObjPassNWork
        {
            get
            {
                // Work of the selected pass, separate from the overall Work.
                return Get(GRB.DoubleAttr.ObjPassNWork);
            }
        }
        /// <summary>
        /// PDHG iteration count.
        /// </summary>
        public double PDHGIterCount
        {
            get
            {
                // Returned as a double like the other iteration counts.
                return Get(GRB.DoubleAttr.PDHGIterCount);
            }
        }
        /// <summary>
        /// Maximum violation for simple variable lower and upper bounds.
        /// <p>
        /// Maximum violation for the current solution for simple variable lower and upper bounds.
        /// </p>
        /// </summary>
        public double BoundSVio
        {
            get
            {
                // Maximum bound violation read through the DoubleAttr overload; BoundSVioIndex
                // says which variable it belongs to.
                return Get(GRB.DoubleAttr.BoundSVio);
            }
        }
        /// <summary>
        /// Index for maximum violation for simple variable lower and upper bounds.
        /// <p>
        /// Index of a variable that has the maximum violation in the current
        /// solution for simple variable lower and upper bounds or -1 if not available.
        /// </p>
        /// </summary>
        public int BoundSVioIndex
        {
            get
            {
                // Compare with -1 before using this as a position in the variable list.
                return Get(GRB.IntAttr.BoundSVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for simple variable lower and upper bounds.
        /// <p>
        /// Sum of violations for simple variable lower and upper bounds.
        /// </p>
        /// </summary>
        public double BoundSVioSum
        {
            get
            {
                // If the only violations are 0.2 and 0.1, BoundSVio reads 0.2 and this sum reads
                // 0.3.
                return Get(GRB.DoubleAttr.BoundSVioSum);
            }
        }
        /// <summary>
        /// Maximum violation for several constraint and variable bound violations.
        /// <p>
        /// Maximum violation for the current solution for several constraint and variable bound violations, such as rows,
        /// linear constraint matrix columns, variable bounds, and integrality conditions.
        /// </p>
        /// </summary>
        public double MaxVio
        {
            get
            {
                // One combined maximum; the specific properties below show which kind of violation
                // produced it.
                return Get(GRB.DoubleAttr.MaxVio);
            }
        }
        /// <summary>
        /// Maximum violation for variable bounds.
        /// <p>
        /// Maximum violation for the current solution for variable bounds.
        /// </p>
        /// </summary>
        public double BoundVio
        {
            get
            {
                // Read from its own key, separate from the BoundSVio value.
                return Get(GRB.DoubleAttr.BoundVio);
            }
        }
        /// <summary>
        /// Index for maximum violation for variable bounds.
        /// <p>
        /// Index of a variable that has the maximum violation in the current
        /// solution for variable bounds or -1 if not available.
        /// </p>
        /// </summary>
        public int BoundVioIndex
        {
            get
            {
                // An int index; check for -1 before indexing any variable list with it.
                return Get(GRB.IntAttr.BoundVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for variable bounds.
        /// <p>
        /// Sum of violations for variable bounds.
        /// </p>
        /// </summary>
        public double BoundVioSum
        {
            get
            {
                // Sum of the values whose maximum BoundVio reports.
                return Get(GRB.DoubleAttr.BoundVioSum);
            }
        }
        /// <summary>
        /// Maximum complementarity violation.
        /// <p>
        /// Maximum violations complementarity constraints and indicator constraints.
        /// </p>
        /// </summary>
        public double ComplVio
        {
            get
            {
                // Read through the DoubleAttr overload; ComplVioIndex names the constraint
                // involved.
                return Get(GRB.DoubleAttr.ComplVio);
            }
        }
        /// <summary>
        /// Index for maximum complementarity violation
        /// <p>
        /// Index of a constraint that has the maximum complementarity
        /// constraint and indicator constraint violation in the current
        /// solution or -1 if not available.
        /// </p>
        /// </summary>
        public int ComplVioIndex
        {
            get
            {
                // Check for -1 before using this as a constraint position.
                return Get(GRB.IntAttr.ComplVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for complementarity conditions.
        /// <p>
        /// Sum of violations for complementarity conditions.
        /// </p>
        /// </summary>
        public double ComplVioSum
        {
            get
            {
                // Sum counterpart of ComplVio, read with its own key.
                return Get(GRB.DoubleAttr.ComplVioSum);
            }
        }
        /// <summary>
        /// Maximum unscaled absolute residual.
        /// <p>
        /// Maximum residual = computed undscaled LHS - RHS.
        /// </p>
        /// </summary>
        public double ConstrResidual
        {
            get
            {
                // Unscaled maximum; ConstrSResidual is the row-scaled counterpart.
                return Get(GRB.DoubleAttr.ConstrResidual);
            }
        }
        /// <summary>
        /// Index for maximum unscaled absolute residual.
        /// <p>
        /// Index of a constraint that has the maximum absolute residual for
        /// solution interpretation or -1 if not available.
        /// </p>
        /// </summary>
        public int ConstrResidualIndex
        {
            get
            {
                // An index into the constraints, or -1; guard before use.
                return Get(GRB.IntAttr.ConstrResidualIndex);
            }
        }
        /// <summary>
        /// Unscaled total sum of residuals.
        /// <p>
        /// Sum of residuals = computed undscaled LHS - RHS.
        /// </p>
        /// </summary>
        public double ConstrResidualSum
        {
            get
            {
                // Sum counterpart of ConstrResidual, unscaled.
                return Get(GRB.DoubleAttr.ConstrResidualSum);
            }
        }
        /// <summary>
        /// Maximum scaled absolute residual.
        /// <p>
        /// Maximum scaled residual using row scaling = computed undscaled LHS - RHS.
        /// </p>
        /// </summary>
        public double ConstrSResidual
        {
            get
            {
                // Row-scaled counterpart of ConstrResidual, read with its own key.
                return Get(GRB.DoubleAttr.ConstrSResidual);
            }
        }
        /// <summary>
        /// Index for maximum scaled absolute residual.
        /// <p>
        /// Index of a constraint that has the maximum absolute scaled residual for
        /// solution interpretation or -1 if not available.
        /// </p>
        /// </summary>
        public int ConstrSResidualIndex
        {
            get
            {
                // Index for the scaled maximum; it may differ from ConstrResidualIndex because
                // scaling changes which row is largest.
                return Get(GRB.IntAttr.ConstrSResidualIndex);
            }
        }
        /// <summary>
        /// Scaled total sum of residuals.
        /// <p>
        /// Sum of scaled residuals using row scaling = computed undscaled LHS - RHS.
        /// </p>
        /// </summary>
        public double ConstrSResidualSum
        {
            get
            {
                // Sum of the scaled residuals, counterpart of ConstrResidualSum.
                return Get(GRB.DoubleAttr.ConstrSResidualSum);
            }
        }
        /// <summary>
        /// Maximum violation for scaled constraints.
        /// <p>
        /// Maximum violation for the current solution for scaled constraints.
        /// </p>
        /// </summary>
        public double ConstrSVio
        {
            get
            {
                // Scaled maximum constraint violation; the unscaled version is ConstrVio.
                return Get(GRB.DoubleAttr.ConstrSVio);
            }
        }
        /// <summary>
        /// Index for maximum violation for constraints.
        /// <p>
        /// Index of a scaled constraint that has the maximum violation in the
        /// current solution for scaled constraint or -1 if not available.
        /// </p>
        /// </summary>
        public int ConstrSVioIndex
        {
            get
            {
                // Index for ConstrSVio, or -1 when none.
                return Get(GRB.IntAttr.ConstrSVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for constraints.
        /// <p>
        /// Sum of violations for constraints.
        /// </p>
        /// </summary>
        public double ConstrSVioSum
        {
            get
            {
                // Sum counterpart of ConstrSVio.
                return Get(GRB.DoubleAttr.ConstrSVioSum);
            }
        }
        /// <summary>
        /// Maximum violation for constraints.
        /// <p>
        /// Maximum violation for the current solution for constraints.
        /// </p>
        /// </summary>
        public double ConstrVio
        {
            get
            {
                // Unscaled maximum constraint violation, read from its own key.
                return Get(GRB.DoubleAttr.ConstrVio);
            }
        }
        /// <summary>
        /// Index for maximum violation for constraints.
        /// <p>
        /// Index of a constraint that has the maximum violation in the current
        /// solution or -1 if not available.
        /// </p>
        /// </summary>
        public int ConstrVioIndex
        {
            get
            {
                // Guard for -1 before using this with the constraint list.
                return Get(GRB.IntAttr.ConstrVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for constraints.
        /// <p>
        /// Sum of violations for constraints.
        /// </p>
        /// </summary>
        public double ConstrVioSum
        {
            get
            {
                // Sum counterpart of ConstrVio.
                return Get(GRB.DoubleAttr.ConstrVioSum);
            }
        }
        /// <summary>
        /// Maximum unscaled absolute dual residual.
        /// <p>
        /// Maximum absolute dual residual computed undscaled.
        /// </p>
        /// </summary>
        public double DualResidual
        {
            get
            {
                // Unscaled maximum dual residual; DualSResidual is the scaled version.
                return Get(GRB.DoubleAttr.DualResidual);
            }
        }
        /// <summary>
        /// Index for maximum unscaled absolute dual residual.
        /// <p>
        /// Index of a variable that has the maximum absolute dual residual for
        /// solution interpretation or -1 if not available.
        /// </p>
        /// </summary>
        public int DualResidualIndex
        {
            get
            {
                // A variable index, or -1; guard before use.
                return Get(GRB.IntAttr.DualResidualIndex);
            }
        }
        /// <summary>
        /// Unscaled sum of dual residuals.
        /// <p>
        /// Sum of absolute dual residuals computed using undscaled coefficients.
        /// </p>
        /// </summary>
        public double DualResidualSum
        {
            get
            {
                // Sum counterpart of DualResidual.
                return Get(GRB.DoubleAttr.DualResidualSum);
            }
        }
        /// <summary>
        /// Maximum scaled absolute dual residual.
        /// <p>
        /// Maximum absolute dual residual computed using scaled coefficients.
        /// </p>
        /// </summary>
        public double DualSResidual
        {
            get
            {
                // Scaled counterpart of DualResidual.
                return Get(GRB.DoubleAttr.DualSResidual);
            }
        }
        /// <summary>
        /// Index for maximum scaled absolute dual residual.
        /// <p>
        /// Index of a variable that has the maximum scaled absolute dual residual for
        /// solution interpretation or -1 if not available.
        /// </p>
        /// </summary>
        public int DualSResidualIndex
        {
            get
            {
                // Index for DualSResidual; it may differ from DualResidualIndex.
                return Get(GRB.IntAttr.DualSResidualIndex);
            }
        }
        /// <summary>
        /// Scaled sum of dual residuals.
        /// <p>
        /// Sum of scaled dual residuals computed using scaled coefficients.
        /// </p>
        /// </summary>
        public double DualSResidualSum
        {
            get
            {
                // Sum counterpart of DualSResidual.
                return Get(GRB.DoubleAttr.DualSResidualSum);
            }
        }
        /// <summary>
        /// Maximum violation for scaled constraints.
        /// <p>
        /// Maximum normalized scaled reduced cost for scaled program.
        /// </p>
        /// </summary>
        public double DualSVio
        {
            get
            {
                // Scaled maximum of the dual-side violations, read with its own key.
                return Get(GRB.DoubleAttr.DualSVio);
            }
        }
        /// <summary>
        /// Index for maximum violation for constraints.
        /// <p>
        /// Index of a scaled dual variable that has the maximum scaled normalized reduced cost violation in the
        /// current solution for scaled constraint or -1 if not available.
        /// </p>
        /// </summary>
        public int DualSVioIndex
        {
            get
            {
                // Index for DualSVio, or -1.
                return Get(GRB.IntAttr.DualSVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for constraints.
        /// <p>
        /// Sum of violations for constraints.
        /// </p>
        /// </summary>
        public double DualSVioSum
        {
            get
            {
                // Sum counterpart of DualSVio.
                return Get(GRB.DoubleAttr.DualSVioSum);
            }
        }
        /// <summary>
        /// Maximum violation for dual constraints.
        /// <p>
        /// Maximum violation for the current solution for dual constraints.
        /// </p>
        /// </summary>
        public double DualVio
        {
            get
            {
                // Unscaled maximum dual violation.
                return Get(GRB.DoubleAttr.DualVio);
            }
        }
        /// <summary>
        /// Index for maximum violation for constraints.
        /// <p>
        /// Index of a dual variable that has the maximum violation in the current
        /// solution or -1 if not available.
        /// </p>
        /// </summary>
        public int DualVioIndex
        {
            get
            {
                // Index for DualVio, or -1.
                return Get(GRB.IntAttr.DualVioIndex);
            }
        }
        /// <summary>
        /// Sum of violations for constraints.
        /// <p>
        /// Sum of violations for constraints.
        /// </p>
        /// </summary>
        public double DualVioSum
        {
            get
            {
                // Sum counterpart of DualVio.
                return Get(GRB.DoubleAttr.DualVioSum);
            }
        }
        /// <summary>
        /// Maximum integrality variable violation.
        /// <p>
        /// Maximum integrality violation = |round(x) - x|, x variable value.
        /// </p>
        /// </summary>
        public double IntVio
        {
            get
            {
                // For a value x = 2.3, |round(x) - x| is 0.3; this property returns the largest
                // such gap.
                return Get(GRB.DoubleAttr.IntVio);
            }
        }
        /// <summary>
        /// Index for maximum integrality variable violation.
        /// <p>
        /// Index of a discrete variable that has the maximum integrality violation for
        /// solution interpretation or -1 if not available.
        /// </p>
        /// </summary>
        public int IntVioIndex
        {
            get
            {
                // Index of the discrete variable that gives IntVio, or -1.
                return Get(GRB.IntAttr.IntVioIndex);
            }
        }
        /// <summary>
        /// Sum of integrality variable violations.
        /// <p>
        /// Sum of integural violations = |round(x) - x|, x variable value.
        /// </p>
        /// </summary>
        public double IntVioSum
        {
            get
            {
                // For the values 2.3 and 4.9 the gaps are 0.3 and 0.1, so the sum is 0.4 while
                // IntVio is 0.3.
                return Get(GRB.DoubleAttr.IntVioSum);
            }
        }
        /// <summary>
        /// Maximum bound violation of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Maximum violation for the current solution for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNMaxVio
        {
            get
            {
                // Refers to the pool solution selected outside this property; no index is passed.
                return Get(GRB.DoubleAttr.PoolNMaxVio);
            }
        }
        /// <summary>
        /// Sum of simple bound violations of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Sum of violations for simple variable lower and upper bounds for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNBoundVio
        {
            get
            {
                // For the selected pool solution; the current solution's value comes from
                // BoundSVioSum.
                return Get(GRB.DoubleAttr.PoolNBoundVio);
            }
        }
        /// <summary>
        /// Index for maximum bound violation of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Index of a variable that has the maximum violation in the current
        /// solution for <em>N</em>th solution in the solution pool or -1 if not available.
        /// </p>
        /// </summary>
        public int PoolNBoundVioIndex
        {
            get
            {
                // Variable index for the selected pool solution, or -1.
                return Get(GRB.IntAttr.PoolNBoundVioIndex);
            }
        }
        /// <summary>
        /// Sum of variable bound violations of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Sum of violations for variable bounds for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNBoundVioSum
        {
            get
            {
                // Sum of bound violations for the selected pool solution.
                return Get(GRB.DoubleAttr.PoolNBoundVioSum);
            }
        }
        /// <summary>
        /// Maximum constraint violation of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Maximum violation for the current solution for constraints for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNConstrVio
        {
            get
            {
                // Maximum constraint violation for the selected pool solution.
                return Get(GRB.DoubleAttr.PoolNConstrVio);
            }
        }
        /// <summary>
        /// Index for maximum constraint violation of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Index of a constraint that has the maximum violation in the
        /// current solution for <em>N</em>th solution in the solution pool or -1 if not available.
        /// </p>
        /// </summary>
        public int PoolNConstrVioIndex
        {
            get
            {
                // Constraint index for the selected pool solution, or -1.
                return Get(GRB.IntAttr.PoolNConstrVioIndex);
            }
        }
        /// <summary>
        /// Sum of constraint bound violations of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Sum of violations for constraints for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNConstrVioSum
        {
            get
            {
                // Sum of constraint violations for the selected pool solution.
                return Get(GRB.DoubleAttr.PoolNConstrVioSum);
            }
        }

        /// <summary>
        /// Maximum integrality violation of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Maximum violation for integrality for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNIntVio
        {
            get
            {
                // Maximum integrality gap for the selected pool solution, measured the same way as
                // IntVio.
                return Get(GRB.DoubleAttr.PoolNIntVio);
            }
        }
        /// <summary>
        /// Index for maximum integraltiy violation of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Index of a variable that has the maximum integrality violation in the
        /// current solution for <em>N</em>th solution in the solution pool or -1 if not available.
        /// </p>
        /// </summary>
        public int PoolNIntVioIndex
        {
            get
            {
                // Variable index for the selected pool solution, or -1.
                return Get(GRB.IntAttr.PoolNIntVioIndex);
            }
        }
        /// <summary>
        /// Sum of integer violations of the <em>N</em>th solution in the solution pool.
        /// <p>
        /// Sum of violations for integrality for <em>N</em>th solution in the solution pool.
        /// </p>
        /// </summary>
        public double PoolNIntVioSum
        {
            get
            {
                // Sum of integrality gaps for the selected pool solution.
                return Get(GRB.DoubleAttr.PoolNIntVioSum);
            }
        }

        /// <summary>Parameters for this model's environment.</summary>
        public GRBModel.EnvParameters Parameters
        {
            get
            {
                // Returns the object created during construction from GetEnv(); the same instance
                // comes back on every read, and no new one is built.
                return parameters;
            }
        }

        /// <summary>Native model data structure.</summary>
        internal IntPtr cmodel = IntPtr.Zero;

        /// <summary>
        /// Used by the derived-model methods below, which assign genv and cmodel themselves, then
        /// call populate, then build parameters and raise the model count.
        /// </summary>
        private GRBModel()
            : base()
        {
            // Gives the new object empty, non-null caches before a derived-model method fills it
            // in through populate.
            vars = new List<GRBVar>();
            constrs = new List<GRBConstr>();
            sos = new List<GRBSOS>();
            qconstrs = new List<GRBQConstr>();
            genconstrs = new List<GRBGenConstr>();
            nlconstrs = new List<GRBNLConstr>();
        }

        /// <summary>
        /// Constructor for GRBModel class.
        /// <p>
        /// Create a new empty model object in Gurobi environment.
        /// </p>
        /// </summary>
        /// <param name="xenv">Gurobi <see cref="GRBEnv">environment</see> in which to create the model.</param>
        /// <exception cref="GRBException">Failed to create model.</exception>
        public GRBModel(GRBEnv xenv)
        {
            // With every optional argument null or 0, the native model starts with no variables;
            // xenv.get() supplies the native environment handle.
            int error = GurobiDLL.GRBnewmodel(xenv.get(), out cmodel, null, 0, null, null, null, null, null);
            // Both a nonzero code and a null pointer count as failure, so a zero handle is not
            // kept in a returned object.
            if (error != 0 || cmodel == IntPtr.Zero)
            {
                throw new GRBException("Failed to create model", error);
            }
            // The environment is kept so that later errors can read genv.ErrorMsg and so that
            // Dispose can lower the count raised below.
            genv = xenv;

            // Built from GetEnv(), the model's own environment, after the native model exists.
            parameters = new EnvParameters(GetEnv());

            // This path passes true, unlike the read, copy and derived paths, and it is the only
            // one that starts from an empty native model.
            populate(true);
            // Raised only after every earlier step has succeeded, so an exception above leaves the
            // environment's count unchanged.
            genv.ModelCntIncrease();
        }

        /// <summary>
        /// Constructor for GRBModel class.
        /// <p>
        /// Load a model from a file into a Gurobi environment.
        /// </p>
        /// <p>
        /// File format is determined from filename suffix.
        /// Recognized file formats include: Gurobi compressed mps (.cmp), Gurobi LP
        /// (.lp), Gurobi solution format (.sol), mps file (.rew,
        /// .emps, .mps, or .mpt, potentially with .bz2, .gz, .zip or .7z suffix).
        /// </p>
        /// </summary>
        /// <param name="xenv">Gurobi <see cref="GRBEnv">environment</see> in which to load the model.</param>
        /// <param name="filename">File to read model from.</param>
        /// <exception cref="GRBException">Failed to read the file or failed to create model.</exception>
        public GRBModel(GRBEnv xenv, string filename)
        {
            // The return code is not kept; failure is detected below by cmodel still being zero.
            GurobiDLL.GRBreadmodel(xenv.get(), filename, out cmodel);

            if (cmodel == IntPtr.Zero)
            {
                // Reports the environment's last error message, since the read produced no model.
                throw new GRBException(xenv.ErrorMsg, GRB.Error.FILE_READ);
            }
            genv = xenv;

            // Same ordering as the other constructors: the native pointer first, then parameters,
            // then populate.
            parameters = new EnvParameters(GetEnv());

            // false here, as in the copy and derived paths, since the native model already holds
            // content.
            populate(false);
            // The count rises only once the read and populate have both succeeded.
            genv.ModelCntIncrease();
        }

        /// <summary>
        /// Constructor for GRBModel class.
        /// <p>
        /// Make a copy of an existing model object.
        /// </p>
        /// </summary>
        /// <param name="xmodel">Model to copy into new model.</param>
        /// <exception cref="GRBException">Failed to copy model.</exception>
        public GRBModel(GRBModel xmodel)
            : this(xmodel, null)
        {
        }

        /// <summary>
        /// Constructor for GRBModel class.
        /// <p>
        /// Make a copy of an existing model object.
        /// </p>
        /// </summary>
        /// <param name="xmodel">Model to copy into new model.</param>
        /// <param name="targetenv">Gurobi <see cref="GRBEnv">environment</see> in which to create the model.</param>
        /// <exception cref="GRBException">Failed to copy model.</exception>
        public GRBModel(GRBModel xmodel, GRBEnv targetenv)
        {
            // A null targetenv is passed as IntPtr.Zero; otherwise the target's native environment
            // handle is used.
            int error = GurobiDLL.GRBcopymodeltoenv(xmodel.cmodel, (targetenv == null) ? IntPtr.Zero : targetenv.get(), out cmodel);
            // As with new models, either a nonzero code or a null handle is treated as failure.
            if (error != 0 || cmodel == IntPtr.Zero)
            {
                throw new GRBException("Failed to copy model", error);
            }
            genv = (targetenv == null) ? xmodel.genv : targetenv;
            // Parameters come from GetEnv() of the new copy, not of xmodel.
            parameters = new EnvParameters(GetEnv());

            // populate(false) builds the caches from the copied native model's content.
            populate(false);
            // Each copy raises the count, and its own Dispose lowers it again.
            genv.ModelCntIncrease();
        }

        /// <summary>
        /// Destructor for GRBModel class.
        /// <p>
        /// Calls the Dispose() internally.
        /// </p>
        /// </summary>
        ~GRBModel()
        {
            // false marks the finalizer path, where the native free and count decrease in
            // Dispose(bool) are skipped.
            Dispose(false);
        }
        /// <summary>
        /// Gets the native model pointer.
        /// <p>
        /// This is a method that you would not normally use.
        /// It is available in case you need to access the native
        /// routines directly.
        /// </p>
        /// </summary>
        /// <returns>Native model pointer.</returns>
        public IntPtr Cmodel
        {
            get
            {
                // Returns the raw handle as stored; after Dispose it is IntPtr.Zero.
                return (cmodel);
            }
        }

        /// <summary>
        /// Releases all resources used by this model.
        /// <p>
        /// Disposes a model by releasing all resources used by it.  If Dispose
        /// is never called, resources are freed by the Finalizer.
        /// </p>
        /// </summary>
        public void Dispose()
        {
            // Does the cleanup that also frees the native model and lowers the environment's
            // count.
            Dispose(true);
            // After an explicit Dispose the finalizer is not needed; if it did run, the _disposed
            // flag would turn it into a no-op.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This Dispose() method is used by the Dispose() and ~GRBModel() methods.
        /// <p>
        /// Calling Dispose(true) from Dispose() is the normal way a
        /// <see cref="System.IDisposable">disposable</see> object is supposed to be cleaned up.
        /// All managed and unmanaged resources should be cleaned up in this method.
        /// Calling Dispose(false) from the object's Finalizer is the fail-safe way
        /// an object is to release unmanaged resources when it is being garbage
        /// collected.  Since garbage collections are triggered by memory usage and not
        /// disposed object usage, the garbage collector will not call Finalizer methods
        /// until way past the point the user is done with an object.  Objects that call
        /// the unmanaged resources should only be used temporarily.  Using statements
        /// should be used to ensure clean up using Dispose() happens regularly.
        /// </p>
        /// </summary>
        /// <param name="disposing">True for Dispose(), false for ~GRBModel().</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeat calls harmless, so calling Dispose twice does not free the native model
            // twice.
            if (_disposed)
            {
                return;
            }
            // The flag is set before any native call, so even if a later step fails a second call
            // returns at once.
            _disposed = true;
            if (disposing)
            {
                // Frees the native handle that was obtained in a constructor or derived-model
                // method.
                GurobiDLL.GRBfreemodel(cmodel);
                // Pairs with the ModelCntIncrease done when this object was created.
                genv.ModelCntDecrease();
                // Zeroing the pointer makes the "Model not loaded" check in every method fire on
                // later use.
                cmodel = IntPtr.Zero;
                if (GRB.debug)
                {
                    // Printed only when GRB.debug is set.
                    Console.WriteLine("Model is freed");
                }
            }
            // The caches are released on both the Dispose and the finalizer paths.
            vars = null;
            constrs = null;
            sos = null;
            qconstrs = null;
            genconstrs = null;
            nlconstrs = null;
        }
        /// <summary>
        /// Read model from a file.
        /// <p>
        /// File format is determined from filename suffix.
        /// Recognized file formats include: Gurobi compressed mps (.cmp), Gurobi LP
        /// (.lp), Gurobi basis (.bas), Gurobi start (.mst), Gurobi parameter (.prm),
        /// Gurobi solution (.sol), Gurobi IIS (.ilp), Gurobi parameter change (.prm),
        /// mps file (.rew, .emps, .mps, or .mpt, potentially with .bz2, .gz, .zip or .7z suffix).
        /// </p>
        /// </summary>
        /// <param name="filename">File to read model from.</param>
        /// <exception cref="GRBException">Failed to read the file.  Or model not loaded.</exception>
        public void Read(string filename)
        {
            // The same not-loaded check as the other methods, so a disposed model raises here.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            // Reads into the existing native model, so what the file contains is applied to this
            // model rather than creating a new one.
            int error = GurobiDLL.GRBread(cmodel, filename);
            if (error != 0)
            {
                // The message comes from the environment, while the code is the one returned by
                // the native call.
                throw new GRBException(genv.ErrorMsg, error);
            }
        }
        /// <summary>
        /// Write model to a file.
        /// <p>
        /// <c>write</c> writes the model to a file. <c>filename</c>
        /// determines the file type. Valid suffixes are:
        /// <code>.mps</code>, <code>.rew</code>, <code>.lp</code> or
        /// <code>.rlp</code> (optionally appended with <code>.zip</code>,
        /// <code>.gz</code>, <code>.bz2</code>, or <code>.7z</code>) for writing
        /// the model, <code>.bas</code> for writing an LP basis,
        /// <code>.mst</code> for writing a start vector, <code>.hnt</code>
        /// for writing hints, <code>.sol</code> for writing a solution,
        /// <code>.prm</code> for writing modified parameters, <code>.ilp</code>
        /// for writing an IIS,
        /// <code>.attr</code> for writing model attributes,
        /// <code>.dlp</code> for writing the presolved model, and .json with or
        /// without a .zip or .7z suffix for writing the JSON Solution Format.
        /// </p>
        /// </summary>
        /// <param name="filename">File to write to.</param>
        /// <exception cref="GRBException">Failed to write the file.  Or model not loaded.</exception>
        public void Write(string filename)
        {
            // Fails fast on a disposed or unloaded model before any file work is done.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }

            /* The following if statement checks whether or not
             * we are creating an attribute file or a model file,
             * in which case we need to update the model */
            if (GurobiDLL.GRBismodelfile(filename) != 0 ||
                GurobiDLL.GRBisattrfile(filename) != 0)
            {
                // Only file names that the two native checks accept as model or attribute files
                // cause an update first; any other file is written from the model as it stands.
                Update();
            }

            // Writes whatever kind of file the native side chooses from the name's suffix.
            int error = GurobiDLL.GRBwrite(cmodel, filename);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
        }

        /// <summary>
        /// Synchronous communication with cluster manager.
        /// </summary>
        /// <exception cref="GRBException">Failed to sync with cluster manager.</exception>
        public void Sync()
        {
            // Same not-loaded check as the other operations.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            int error = GurobiDLL.GRBsync(cmodel);
            // This one code is thrown at once, before the callback reset below and without saving
            // the message first.
            if (error == GRB.Error.OPTIMIZATION_IN_PROGRESS)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Starts empty and is filled only when the sync failed.
            string errmsg = "";
            if (error != 0)
            {
                // The message is read right after the sync, before the callback reset below, so
                // the exception carries the sync's own error text.
                errmsg = genv.ErrorMsg;
            }
            // The callback reset happens only when a callback is set, and it runs whether or not
            // the sync succeeded.
            if (cb != null)
            {
                // Passes a null function and a zero pointer, with the same mask value as the
                // default of the wheres field.
                GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, GRB.Callback.ALL_BIT);
            }
            if (error != 0)
            {
                // A failed sync is reported only after the callback reset, with the message saved
                // above.
                throw new GRBException(errmsg, error);
            }
        }

        /// <summary>
        /// Fixed model.
        /// <p>
        /// For MIP models, <c>fixedModel</c> returns a fixed version of the model.
        /// For continuous models, <c>fixedModel</c> returns an optimized (crushed) version of
        /// the model. The resulting model will be continuous.
        /// </p>
        /// <p>
        /// Note that the current solution must be integral to return a fixed version of the model.
        /// If it is not, call <see cref="Optimize()"/> first to compute an integral solution.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create fixed model, or model not loaded.</exception>
        public GRBModel FixedModel()
        {
            // Same not-loaded check used by every derived-model method.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            // Starts at zero so that a call which succeeds without producing a model can still be
            // detected below.
            IntPtr fixed_model = IntPtr.Zero;
            // Unlike Presolve and Dualize, no Update runs before this call.
            int error = GurobiDLL.GRBfixmodel(cmodel, out fixed_model);
            if (error != 0)
            {
                // Native failures report the environment's message with the native code.
                throw new GRBException(genv.ErrorMsg, error);
            }
            if (fixed_model == IntPtr.Zero)
            {
                // A zero handle after a successful call is reported with its own message and code.
                throw new GRBException("Unable to create fixed model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // The private constructor gives empty caches; the steps below must run in order, since
            // populate needs cmodel in place.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = fixed_model;
            // Builds the caches from the fixed model's own content, which may differ from this
            // model's.
            copy.populate(false);

            // Parameters come from the new model's environment, after the native handle is
            // assigned.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // The new model counts against the shared environment and must be disposed on its own.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Presolved model.
        /// <p>
        /// <c>Presolve</c> returns a presolved version of the model. This can
        /// be used to examine the presolve reductions performed by Gurobi.
        /// </p>
        /// <p>
        /// Presolve behavior can be controlled via the Presolve and
        /// PreSparsify parameters. See the <see cref="GRB.IntParam.Presolve"/> and
        /// <see cref="GRB.IntParam.PreSparsify"/> parameter comments for details.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create presolved model, or model not loaded.</exception>
        public GRBModel Presolve()
        {
            // Same not-loaded check as the other derived-model methods.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            // Pending changes are applied before presolving, so the presolved copy reflects them.
            Update();
            IntPtr presolved_model = IntPtr.Zero;
            // The original model is left in place; the result comes back as a separate handle.
            int error = GurobiDLL.GRBpresolvemodel(cmodel, out presolved_model);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // A zero handle after a successful call is reported separately from native failures.
            if (presolved_model == IntPtr.Zero)
            {
                throw new GRBException("Unable to create presolved model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // Wrapped with the same sequence as FixedModel: genv, cmodel, populate, parameters,
            // count.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = presolved_model;
            copy.populate(false);

            // Parameters for the presolved copy come from its own environment.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // The presolved copy raises the environment's model count like any other model.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Relaxed continuous model.
        /// <p>
        /// Note that the relaxed version of a continuous model is the original model.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create relaxed model, or model not loaded.</exception>
        public GRBModel Relax()
        {
            // Same not-loaded check as the other derived-model methods.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            IntPtr relaxed_model = IntPtr.Zero;
            // No Update runs first here, unlike Presolve and Dualize.
            int error = GurobiDLL.GRBrelaxmodel(cmodel, out relaxed_model);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Zero handle after success gets its own message and code.
            if (relaxed_model == IntPtr.Zero)
            {
                throw new GRBException("Unable to create relaxed model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // Wrapped with the same step order as the other derived models.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = relaxed_model;
            copy.populate(false);

            // Parameters are built from the relaxed copy's own environment.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // Raised once per derived model, to be lowered by that model's Dispose.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Linearized model.
        /// <p>
        /// Returns a linearization of the original model. The original is left unchanged.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create linearized model, or model not loaded.</exception>
        public GRBModel Linearize()
        {
            // Same not-loaded check as the other derived-model methods.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            IntPtr linearized_model = IntPtr.Zero;
            // No Update runs before this call either; the original model stays unchanged.
            int error = GurobiDLL.GRBlinearizemodel(cmodel, out linearized_model);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // A zero handle after success is reported separately.
            if (linearized_model == IntPtr.Zero)
            {
                throw new GRBException("Unable to create linearized model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // Same wrapping sequence as the other derived models.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = linearized_model;
            copy.populate(false);

            // Parameters come from the linearized copy's environment.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // The linearized copy adds one to the environment's model count.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Dualized model.
        /// <p>
        /// Constructs a dual model. Returns a model object.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create dualized model, or model not loaded.</exception>
        public GRBModel Dualize()
        {
            // Same not-loaded check as the other derived-model methods.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            // As in Presolve, pending changes are applied before building the dual.
            Update();
            IntPtr dual_model = IntPtr.Zero;
            // The dual comes back as a new native handle; this model is not replaced.
            int error = GurobiDLL.GRBdualmodel(cmodel, out dual_model);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Zero handle after success gets its own message and code.
            if (dual_model == IntPtr.Zero)
            {
                throw new GRBException("Unable to create dualized model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // Same wrapping sequence as the other derived models.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = dual_model;
            copy.populate(false);

            // Parameters come from the dual copy's own environment.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // The dual copy is counted like any other model.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Feasibility relaxation.
        /// <p>
        /// Create a feasibility relaxation object.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create feasibility relaxation, or model not loaded.</exception>
        public GRBModel Feasibility()
        {
            // Same not-loaded check as the other derived-model methods.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            IntPtr feas_model = IntPtr.Zero;
            // Creates a separate feasibility model, unlike FeasRelax, which changes this model in
            // place and grows its caches.
            int error = GurobiDLL.GRBfeasibility(cmodel, out feas_model);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Zero handle after success gets its own message and code.
            if (feas_model == IntPtr.Zero)
            {
                throw new GRBException("Unable to create feasibility model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // Same wrapping sequence as the other derived models.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = feas_model;
            copy.populate(false);

            // Parameters come from the feasibility copy's environment.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // The feasibility copy adds one to the environment's model count.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Create a single-scenario model from an existing multi-scenario model.
        /// <p>
        /// The scenario number is stored in the model object and can be modified via model attributes.
        /// </p>
        /// </summary>
        /// <exception cref="GRBException">Unable to create single-scenario model, or model not loaded.</exception>
        public GRBModel SingleScenarioModel()
        {
            // Same not-loaded check as the other derived-model methods.
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            IntPtr ss_model = IntPtr.Zero;
            // Which scenario is extracted is not passed here; the native call decides it from the
            // model.
            int error = GurobiDLL.GRBsinglescenariomodel(cmodel, out ss_model);
            if (error != 0)
            {
                throw new GRBException(genv.ErrorMsg, error);
            }
            // Zero handle after success gets its own message and code.
            if (ss_model == IntPtr.Zero)
            {
                throw new GRBException("Unable to create single scenario model", GRB.Error.FAILED_TO_CREATE_MODEL);
            }
            // Same wrapping sequence as the other derived models.
            GRBModel copy = new GRBModel();
            copy.genv = genv;
            copy.cmodel = ss_model;
            copy.populate(false);

            // Parameters come from the single-scenario copy's environment.
            copy.parameters = new EnvParameters(copy.GetEnv());

            // The single-scenario copy is counted like any other model.
            copy.genv.ModelCntIncrease();

            return (copy);
        }

        /// <summary>
        /// Feasibility relaxation.
        /// <p>
        /// Relaxes variable bounds and/or linear constraints, each with unit penalty.
        /// </p>
        /// </summary>
        /// <param name="relaxobjtype">Controls power used for penalties (0, 1 or 2).</param>
        /// <param name="minrelax">If true, the relaxed model is optimized with the relaxation kept minimal.</param>
        /// <param name="vrelax">If true, allows bounds on variables to be relaxed.</param>
        /// <param name="crelax">If true, allows bounds on linear constraints to be relaxed.</param>
        /// <exception cref="GRBException">Unable to create feasibility relaxation, or model not loaded, or invalid arguments.</exception>
        public double FeasRelax(int relaxobjtype, bool minrelax,
                                bool vrelax, bool crelax)
        {
            Update();  // So we can use the latest model
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            // Only 0, 1 and 2 are accepted; a value such as 3 or -1 throws before any array is
            // built.
            if (relaxobjtype < GRB.FEASRELAX_LINEAR || relaxobjtype > GRB.FEASRELAX_CARDINALITY)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }
            // The values -1 and 0 are passed on as lengths: feasRelaxP reads any negative length
            // as relax everything with unit penalty, and 0 as relax nothing of that kind.
            int vr, cr;

            if (vrelax)
            {
                // For example, vrelax true with crelax false gives vr = -1 and cr = 0, so every
                // variable bound gets penalty 1.0 and no constraint penalties are sent.
                vr = -1;
            }
            else
            {
                vr = 0;
            }
            if (crelax)
            {
                cr = -1;
            }
            else
            {
                cr = 0;
            }
            // When both flags are false nothing would be relaxed, so the native call is skipped
            // entirely.
            if (vr != 0 || cr != 0)
            {
                /* Relax everything that can be relaxed */
                return feasRelaxP(relaxobjtype, minrelax,
                                  vr, cr,
                                  null, null, null,
                                  null, null);
            }
            else
            {
                // Returned without calling the solver, and the model is left unchanged.
                return (0.0);
            }
        }

        /// <summary>
        /// Feasibility relaxation.
        /// <p>
        /// This version of FeasRelax allows you to specify a set of
        /// variable bounds and linear constraints to relax. Each one is paired with a
        /// nonnegative penalty value that specifies the cost of the relaxation.
        /// For example, to relax only the linear constraint at index 3
        /// with a cost of 100, you would call
        /// <code>model.FeasRelax(0, false, null, null, null, new GRBConstr[] {model.GetConstrs()[3]}, new double[] {100.0});</code>
        /// </p>
        /// <p>
        /// This method returns the weight of the minimum cost relaxation found.
        /// </p>
        /// </summary>
        /// <param name="relaxobjtype">Controls power used for penalties (0, 1 or 2).</param>
        /// <param name="minrelax">If true, the relaxed model is optimized with the relaxation kept minimal.</param>
        /// <param name="xvars">Null or a list of variables that should be relaxed.</param>
        /// <param name="lbpen">Corresponding variable lower bound penalties.</param>
        /// <param name="ubpen">Corresponding variable upper bound penalties.</param>
        /// <param name="xconstrs">Null or a list of linear constraints that should be relaxed.</param>
        /// <param name="rhspen">Corresponding right-hand side penalties.</param>
        /// <exception cref="GRBException">Unable to create feasibility relaxation, or model not loaded, or invalid arguments.</exception>
        public double FeasRelax(int relaxobjtype, bool minrelax,
                                GRBVar[] xvars, double[] lbpen,
                                double[] ubpen,
                                GRBConstr[] xconstrs,
                                double[] rhspen)
        {
            Update();  // So we can use the latest model
            if (cmodel == IntPtr.Zero)
            {
                throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
            }
            // Same 0 to 2 range check as the other overload, done after Update and the not-loaded
            // check.
            if (relaxobjtype < GRB.FEASRELAX_LINEAR || relaxobjtype > GRB.FEASRELAX_CARDINALITY)
            {
                throw new GRBException("Invalid arguments", GRB.Error.INVALID_ARGUMENT);
            }
            // Lengths start at the cached counts so that no more entries are used than the model
            // has; the penalty arrays in feasRelaxP are sized by the same counts.
            int vlen = cols, clen = rows;

            if (xvars != null)
            {
                // Caps the count at the shorter of the array and the model; with cols = 5 and 8
                // entries in xvars only the first 5 are used, and with 3 entries all 3 are used.
                if (xvars.Length < vlen) vlen = xvars.Length;
            }
            else
            {
                // A null list means no variable bounds are relaxed: feasRelaxP then passes null
                // bound-penalty arrays.
                vlen = 0;
            }

            if (xconstrs != null)
            {
                // Same capping as for variables, against the cached row count.
                if (xconstrs.Length < clen) clen = xconstrs.Length;
            }
            else
            {
                // A null list means no linear constraint is relaxed, and the right-hand-side
                // penalty array is passed as null.
                clen = 0;
            }

            // Lengths here are never negative, so unlisted items keep an infinite penalty; only
            // the four-argument overload uses the negative relax-all form.
            return feasRelaxP(relaxobjtype, minrelax,
                              vlen, clen,
                              xvars, lbpen, ubpen,
                              xconstrs, rhspen);
        }

        /// <summary>
        /// Internal feasRelax method
        /// </summary>
        /// <param name="relaxobjtype">Controls power used for penalties.</param>
        /// <param name="xminrelax">Whether the relaxation is to be kept minimal.</param>
        /// <param name="vlen">Number of listed variables; negative to relax all with unit penalty.</param>
        /// <param name="clen">Number of listed constraints; negative to relax all with unit penalty.</param>
        /// <param name="xvars">Variables to relax.</param>
        /// <param name="lbpen">Lower bound penalties.</param>
        /// <param name="ubpen">Upper bound penalties.</param>
        /// <param name="xconstrs">Constraints to relax.</param>
        /// <param name="rhspen">Right-hand side penalties.</param>
        private double feasRelaxP(int relaxobjtype, bool xminrelax,
                                  int vlen, int clen,
                                  GRBVar[] xvars,
                                  double[] lbpen, double[] ubpen,
                                  GRBConstr[] xconstrs,
                                  double[] rhspen)
        {
            // Dense arrays are indexed by column and row number, while the input arrays are
            // indexed by their position in xvars and xconstrs; i and j track those two kinds of
            // index.
            int i, j;
            // Null arrays are passed to the native call for any kind that is not relaxed.
            double[] clbpen = null;
            double[] cubpen = null;
            double[] crhspen = null;

            int minrelax;

            if (xminrelax)
            {
                // Converted to 1 or 0 for the native call, which takes an int rather than a bool.
                minrelax = 1;
            }
            else
            {
                minrelax = 0;
            }
            // A zero vlen leaves both bound-penalty arrays null, so no variable bound is relaxed.
            if (vlen != 0)
            {
                // Sized by the cached cols rather than by vlen, because the native call expects
                // one entry per model variable.
                clbpen = new double[cols];
                cubpen = new double[cols];
                // A positive vlen means only the listed variables are relaxed, so every other
                // entry must start at infinity.
                if (vlen > 0)
                {
                    /* Initialize to +inf (don't relax) */
                    for (i = 0; i < cols; i++)
                    {
                        // GRB.INFINITY here means this bound may not be relaxed.
                        clbpen[i] = GRB.INFINITY;
                        cubpen[i] = GRB.INFINITY;
                    }
                }
                else
                {
                    // A negative vlen comes from the four-argument overload: every bound of every
                    // variable gets unit penalty, and the loop below does nothing since j < vlen
                    // fails at once.
                    for (i = 0; i < cols; i++)
                    {
                        clbpen[i] = 1.0;
                        cubpen[i] = 1.0;
                    }
                }
                for (j = 0; j < vlen; j++)
                {
                    // colno maps the wrapper to its column, which is how a listed variable reaches
                    // the right slot of the dense array.
                    i = xvars[j].colno;
                    // Rejects wrappers whose column lies outside the cached range, for example one
                    // with colno -1.
                    if (i < 0 || i >= cols)
                    {
                        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    // A penalty array shorter than xvars, or none, leaves later entries at
                    // infinity: with 3 variables and lbpen of length 2, the third lower bound stays
                    // unrelaxed.
                    if (lbpen != null && j < lbpen.Length) clbpen[i] = lbpen[j];
                    // If a variable is listed twice, the later position's penalty overwrites the
                    // earlier one.
                    if (ubpen != null && j < ubpen.Length) cubpen[i] = ubpen[j];
                }
            }
            // A zero clen leaves crhspen null, so no linear constraint is relaxed.
            if (clen != 0)
            {
                // One entry per model row, sized by the cached rows count.
                crhspen = new double[rows];
                // Positive clen: only the listed constraints are relaxed, so the rest start at
                // infinity.
                if (clen > 0)
                {
                    for (i = 0; i < rows; i++)
                    {
                        // GRB.INFINITY marks a constraint whose right-hand side may not be
                        // relaxed.
                        crhspen[i] = GRB.INFINITY;
                    }
                }
                else
                {
                    // Negative clen: every constraint gets unit penalty, and the loop below does
                    // nothing.
                    for (i = 0; i < rows; i++)
                    {
                        crhspen[i] = 1.0;
                    }
                }
                for (j = 0; j < clen; j++)
                {
                    // rowno maps the wrapper to its row in the dense array.
                    i = xconstrs[j].rowno;
                    // Rejects constraint wrappers whose row lies outside the cached range.
                    if (i < 0 || i >= rows)
                    {
                        throw new GRBException("Constraint not in model", GRB.Error.NOT_IN_MODEL);
                    }
                    // Entries past the end of rhspen stay at infinity; a repeated constraint takes
                    // the last penalty given for it.
                    if (rhspen != null && j < rhspen.Length) crhspen[i] = rhspen[j];
                }
            }
            // A one-element array that receives the relaxation's objective value from the native
            // call.
            double[] xrelaxObj = new double[1];
            // Changes this model in place, unlike Feasibility, which returns a separate model; the
            // caches must then be brought up to date below.
            int error = GurobiDLL.GRBfeasrelax(cmodel, relaxobjtype,
                                 minrelax,
                                 clbpen, cubpen,
                                 crhspen, xrelaxObj);
            if (error != 0)
            {
                // The caches are not touched when the native call fails, so cols, rows and the
                // lists keep their old values.
                throw new GRBException(genv.ErrorMsg, error);
            }

            /* Add any new variables and constraints created by the relaxation */
            PrefetchAttr(GRB.IntAttr.NumVars);
            // Prefetching all five counts before the Get calls below lets them be fetched
            // together.
            PrefetchAttr(GRB.IntAttr.NumConstrs);
            PrefetchAttr(GRB.IntAttr.NumQConstrs);
            PrefetchAttr(GRB.IntAttr.NumGenConstrs);
            PrefetchAttr(GRB.IntAttr.NumNLConstrs);

            // Fresh native counts after the relaxation; comparing them with the cached counts
            // shows how many items were added.
            int newcols = Get(GRB.IntAttr.NumVars);
            int newrows = Get(GRB.IntAttr.NumConstrs);
            int newnumqconstrs = Get(GRB.IntAttr.NumQConstrs);
            int newnumgenconstrs = Get(GRB.IntAttr.NumGenConstrs);
            int newnumnlconstrs = Get(GRB.IntAttr.NumNLConstrs);

            // Adds wrappers only for new indices; with cols = 10 and newcols = 14, GRBVar objects
            // are created for 10, 11, 12 and 13, and existing wrappers keep their identity.
            for (i = cols; i < newcols; i++)
            {
                vars.Add(new GRBVar(this, i));
            }
            // Same extension for linear constraints, from the old row count up to the new one.
            for (i = rows; i < newrows; i++)
            {
                constrs.Add(new GRBConstr(this, i));
            }
            // Same extension for quadratic constraints, starting at the cached numqconstrs.
            for (i = numqconstrs; i < newnumqconstrs; i++)
            {
                qconstrs.Add(new GRBQConstr(this, i));
            }
            // Same extension for general constraints, starting at the cached numgenconstrs.
            for (i = numgenconstrs; i < newnumgenconstrs; i++)
            {
                genconstrs.Add(new GRBGenConstr(this, i));
            }
            // Same extension for nonlinear constraints, starting at the cached numnlconstrs.
            for (i = numnlconstrs; i < newnumnlconstrs; i++)
            {
                nlconstrs.Add(new GRBNLConstr(this, i));
            }

            // The caches are updated only after the lists are extended, because the loops above
            // use the old counts as their start.
            cols = newcols;
            rows = newrows;
            numqconstrs = newnumqconstrs;
            numgenconstrs = newnumgenconstrs;
            numnlconstrs = newnumnlconstrs;

            // Returns the value written into the one-element array by the native relaxation call.
            return xrelaxObj[0];
        }

        #region instvars
        /// <summary>Model callback.</summary>
        private GRBCallback cb;
        /// <summary>Gurobi environment.</summary>
        private GRBEnv genv;
        /// <summary>Cache number of variables in model.</summary>
        private int cols;
        /// <summary>Cache number of constraints in model.</summary>
        private int rows;
        /// <summary>Cache number of SOS constraints in model.</summary>
        private int numsos;
        /// <summary>Cache number of Quadratic constraints in model.</summary>
        private int numqconstrs;
        /// <summary>Cache number of General constraints in model.</summary>
        private int numgenconstrs;
        /// <summary>Cache number of Nonlinear constraints in model.</summary>
        private int numnlconstrs;
        /// <summary>Cache number of added range constraints.</summary>
        private int newranges;
        /// <summary>Flag indicating whether the instance has been disposed.</summary>
        private bool _disposed;
        /// <summary>Native callback function.</summary>
        private GurobiDLL.cbfunc callback;
        /// <summary>Model variable cache.</summary>
        private List<GRBVar> vars;
        /// <summary>Model constraint cache.</summary>
        private List<GRBConstr> constrs;
        /// <summary>Model SOS constraint cache.</summary>
        private List<GRBSOS> sos;
        /// <summary>Model quadratic constraint cache.</summary>
        private List<GRBQConstr> qconstrs;
        /// <summary>Model general constraint cache.</summary>
        private List<GRBGenConstr> genconstrs;
        /// <summary>Model nonlinear constraint cache.</summary>
        private List<GRBNLConstr> nlconstrs;
        /// <summary>Model environment parameters.</summary>
        private EnvParameters parameters;
        /// <summary>Internal update mode.</summary>
        private int updatemode = -1;
        /// <summary>Identifies how often we'll trigger the callback.</summary>
        private uint wheres = GRB.Callback.ALL_BIT;
        #endregion
    }
}
