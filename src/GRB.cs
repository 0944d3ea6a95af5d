/*
 * Collects the fixed codes the wrapper exchanges with the native library: constraint senses and
 * variable types as single characters, integer codes for model status, callbacks, errors and
 * parameter settings, and enums whose member names name attributes and parameters. Everything here
 * is a compile-time constant or an enum except the debug flag and checkattrsize. GRBBatch passes
 * an enum member's ToString() text to native calls, so there the member name carries the meaning,
 * not its numeric value. checkattrsize asks the native side for an attribute's info through the
 * model's Cmodel handle and turns a size mismatch into INVALID_ARGUMENT.
 */
using System;
using Gurobi;

namespace Gurobi
{
    /// <summary>
    /// CLSCompliant(true) makes the compiler warn when a public member exposes a type outside the
    /// Common Language Specification, such as an unsigned integer; the public members here use only
    /// char, int, double, nested classes and int-based enums.
    /// </summary>
    [CLSCompliant(true)]
    public class GRB
    {
        /// <summary>
        /// Constraint senses are single characters shaped like the relation they name. Because they
        /// are const, their values are copied into each assembly that uses them when it compiles,
        /// so a changed value only reaches callers after they rebuild.
        /// </summary>
        public const char LESS_EQUAL = '<';
        public const char GREATER_EQUAL = '>';
        public const char EQUAL = '=';

        /// <summary>
        /// All five type letters are distinct, so one char identifies a variable type; SEMIINT is
        /// 'N', not 'S' or 'I', which SEMICONT and INTEGER already hold.
        /// </summary>
        public const char CONTINUOUS = 'C';
        public const char BINARY = 'B';
        public const char INTEGER = 'I';
        public const char SEMICONT = 'S';
        public const char SEMIINT = 'N';

        /// <summary>
        /// The optimization sense is a sign: minimize is +1 and maximize is -1, the same magnitude
        /// with opposite sign.
        /// </summary>
        public const int MINIMIZE = 1;
        public const int MAXIMIZE = -1;

        /// <summary>
        /// SOS types are numbered by their type, 1 and 2, with no zero entry.
        /// </summary>
        public const int SOS_TYPE1 = 1;
        public const int SOS_TYPE2 = 2;

        /// <summary>
        /// General constraint kinds run from 0 to 18 with no gaps, in declaration order, so adding
        /// a kind in the middle would shift every later number.
        /// </summary>
        public const int GENCONSTR_MAX = 0;
        public const int GENCONSTR_MIN = 1;
        public const int GENCONSTR_ABS = 2;
        public const int GENCONSTR_AND = 3;
        public const int GENCONSTR_OR = 4;
        public const int GENCONSTR_NORM = 5;
        public const int GENCONSTR_NL = 6;
        public const int GENCONSTR_INDICATOR = 7;
        public const int GENCONSTR_PWL = 8;
        public const int GENCONSTR_POLY = 9;
        public const int GENCONSTR_EXP = 10;
        public const int GENCONSTR_EXPA = 11;
        public const int GENCONSTR_LOG = 12;
        public const int GENCONSTR_LOGA = 13;
        public const int GENCONSTR_POW = 14;
        public const int GENCONSTR_SIN = 15;
        public const int GENCONSTR_COS = 16;
        public const int GENCONSTR_TAN = 17;
        public const int GENCONSTR_LOGISTIC = 18;

        /// <summary>
        /// Operator codes run from 0 to 19 with no gaps: CONSTANT and VARIABLE take 0 and 1, the
        /// arithmetic operators PLUS through UMINUS take 2 to 6, and the named functions follow
        /// from SQUARE at 7.
        /// </summary>
        public const int OPCODE_CONSTANT = 0;
        public const int OPCODE_VARIABLE = 1;
        public const int OPCODE_PLUS = 2;
        public const int OPCODE_MINUS = 3;
        public const int OPCODE_MULTIPLY = 4;
        public const int OPCODE_DIVIDE = 5;
        public const int OPCODE_UMINUS = 6;
        public const int OPCODE_SQUARE = 7;
        public const int OPCODE_SQRT = 8;
        public const int OPCODE_SIN = 9;
        public const int OPCODE_COS = 10;
        public const int OPCODE_TAN = 11;
        public const int OPCODE_POW = 12;
        public const int OPCODE_EXP = 13;
        public const int OPCODE_LOG = 14;
        public const int OPCODE_LOG2 = 15;
        public const int OPCODE_LOG10 = 16;
        public const int OPCODE_LOGISTIC = 17;
        public const int OPCODE_TANH = 18;
        public const int OPCODE_SIGNPOW = 19;

        /// <summary>
        /// Basis status codes: only BASIC is zero and the other three states are negative, so
        /// testing for 0 versus below 0 separates basic entries from all the others.
        /// </summary>
        public const int BASIC = 0;
        public const int NONBASIC_LOWER = -1;
        public const int NONBASIC_UPPER = -2;
        public const int SUPERBASIC = -3;

        /// <summary>
        /// INFINITY is the finite double 1e100, not double.PositiveInfinity, and UNDEFINED is the
        /// larger 1e101, so the two never compare equal and UNDEFINED always sorts above INFINITY.
        /// </summary>
        public const double INFINITY = 1e100;
        public const double UNDEFINED = 1e101;

        /// <summary>
        /// MAXINT is 2,000,000,000, below int.MaxValue of 2,147,483,647, so it fits in an int with
        /// room to spare.
        /// </summary>
        public const int MAXINT = 2000000000;
        public const int MAX_STRLEN = 512;
        public const int MAX_NAMELEN = 255;
        /// <summary>
        /// MAX_TAGLEN is the constant expression 10*1024, folded at compile time to 10240.
        /// </summary>
        public const int MAX_TAGLEN = 10*1024;
        public const int MAX_CONCURRENT = 64;
        public const int DEFAULT_CS_PORT = 61000;

        /// <summary>
        /// The version numbers are consts, so an assembly built against this class keeps the
        /// numbers it saw when it was compiled, even if it later runs alongside a rebuilt copy of
        /// this class.
        /// </summary>
        public const int VERSION_MAJOR = 14;
        public const int VERSION_MINOR = 0;
        public const int VERSION_TECHNICAL = 0;

        /// <summary>
        /// Several setting groups below follow one layout: -1 is the AUTO choice where one exists,
        /// 0 is OFF or the first option, and higher numbers name further options; CUTS runs from -1
        /// up to 3.
        /// </summary>
        public const int CUTS_AUTO = -1;
        public const int CUTS_OFF = 0;
        public const int CUTS_CONSERVATIVE = 1;
        public const int CUTS_AGGRESSIVE = 2;
        public const int CUTS_VERYAGGRESSIVE = 3;

        public const int PRESOLVE_AUTO = -1;
        public const int PRESOLVE_OFF = 0;
        public const int PRESOLVE_CONSERVATIVE = 1;
        public const int PRESOLVE_AGGRESSIVE = 2;

        /// <summary>
        /// METHOD_NONE and METHOD_AUTO are both -1, so a value alone cannot tell them apart, and a
        /// C# switch listing both as case labels would not compile because of the duplicate label.
        /// </summary>
        public const int METHOD_NONE = -1;
        public const int METHOD_AUTO = -1;
        public const int METHOD_PRIMAL = 0;
        public const int METHOD_DUAL = 1;
        public const int METHOD_BARRIER = 2;
        public const int METHOD_CONCURRENT = 3;
        public const int METHOD_DETERMINISTIC_CONCURRENT = 4;
        public const int METHOD_DETERMINISTIC_CONCURRENT_SIMPLEX = 5;
        public const int METHOD_PDHG = 6;
        public const int METHOD_NLBARRIER = 7;

        public const int BARHOMOGENEOUS_AUTO = -1;
        public const int BARHOMOGENEOUS_OFF = 0;
        public const int BARHOMOGENEOUS_ON = 1;

        /// <summary>
        /// BARORDER_AUTOMATIC is spelled differently from the AUTO names of the other groups but
        /// has the same value, -1.
        /// </summary>
        public const int BARORDER_AUTOMATIC = -1;
        public const int BARORDER_AMD = 0;
        public const int BARORDER_NESTEDDISSECTION = 1;

        /// <summary>
        /// MIPFOCUS has no -1 entry; its values start at BALANCED = 0 and run to 3.
        /// </summary>
        public const int MIPFOCUS_BALANCED = 0;
        public const int MIPFOCUS_FEASIBILITY = 1;
        public const int MIPFOCUS_OPTIMALITY = 2;
        public const int MIPFOCUS_BESTBOUND = 3;

        /// <summary>
        /// SIMPLEXPRICING keeps the -1 AUTO convention, followed by four options numbered 0 to 3.
        /// </summary>
        public const int SIMPLEXPRICING_AUTO = -1;
        public const int SIMPLEXPRICING_PARTIAL = 0;
        public const int SIMPLEXPRICING_STEEPEST_EDGE = 1;
        public const int SIMPLEXPRICING_DEVEX = 2;
        public const int SIMPLEXPRICING_STEEPEST_QUICK = 3;

        public const int VARBRANCH_AUTO = -1;
        public const int VARBRANCH_PSEUDO_REDUCED = 0;
        public const int VARBRANCH_PSEUDO_SHADOW = 1;
        public const int VARBRANCH_MAX_INFEAS = 2;
        public const int VARBRANCH_STRONG = 3;

        /// <summary>
        /// The partition flags are distinct powers of two listed from 16 down to 1, so each
        /// occupies its own bit and flags combine with |: EARLY | NODES is 16 + 2 = 18, and all
        /// five together make 31.
        /// </summary>
        public const int PARTITION_EARLY = 16;
        public const int PARTITION_ROOTSTART = 8;
        public const int PARTITION_ROOTEND = 4;
        public const int PARTITION_NODES = 2;
        public const int PARTITION_CLEANUP = 1;

        /// <summary>
        /// The MIP phase codes 0 to 2 are what the MIP_PHASE, MIPSOL_PHASE and MIPNODE_PHASE
        /// callback queries are named for.
        /// </summary>
        public const int MIP_PHASE_NOREL = 0;
        public const int MIP_PHASE_SEARCH = 1;
        public const int MIP_PHASE_IMPROVE = 2;

        public const int FEASRELAX_LINEAR = 0;
        public const int FEASRELAX_QUADRATIC = 1;
        public const int FEASRELAX_CARDINALITY = 2;

        /// <summary>
        /// Status codes run from 1 to 19 with no gaps; none is 0, so an int left at its default of
        /// 0 matches no status.
        /// </summary>
        public class Status
        {
            public const int LOADED = 1;
            public const int OPTIMAL = 2;
            public const int INFEASIBLE = 3;
            public const int INF_OR_UNBD = 4;
            public const int UNBOUNDED = 5;
            public const int CUTOFF = 6;
            public const int ITERATION_LIMIT = 7;
            public const int NODE_LIMIT = 8;
            public const int TIME_LIMIT = 9;
            public const int SOLUTION_LIMIT = 10;
            public const int INTERRUPTED = 11;
            public const int NUMERIC = 12;
            public const int SUBOPTIMAL = 13;
            public const int INPROGRESS = 14;
            public const int USER_OBJ_LIMIT = 15;
            public const int WORK_LIMIT = 16;
            public const int MEM_LIMIT = 17;
            public const int LOCALLY_OPTIMAL = 18;
            public const int LOCALLY_INFEASIBLE = 19;
        }

        /// <summary>
        /// Batch status codes 1 to 5; GRBBatch.BatchStatus returns the raw int, which callers
        /// compare against these.
        /// </summary>
        public class BatchStatus
        {
            public const int CREATED = 1;
            public const int SUBMITTED = 2;
            public const int ABORTED = 3;
            public const int FAILED = 4;
            public const int COMPLETED = 5;
        }

        /// <summary>
        /// Callback codes come in two sets: stage codes from 0 to 11, and query codes grouped by
        /// thousands whose group number equals a stage code. For example, MIPSOL is 4 and
        /// MIPSOL_SOL is 4001, and BARRIER is 7 and BARRIER_ITRCNT is 7001.
        /// </summary>
        public class Callback
        {
            public const int POLLING = 0;
            public const int PRESOLVE = 1;
            public const int SIMPLEX = 2;
            public const int MIP = 3;
            public const int MIPSOL = 4;
            public const int MIPNODE = 5;
            /// <summary>
            /// BARRIER is declared before MESSAGE but has the larger value, 7 against 6. Only the
            /// numbers count, and the 6000 group further down lines up with MESSAGE's 6.
            /// </summary>
            public const int BARRIER = 7;
            public const int MESSAGE = 6;
            public const int MULTIOBJ = 8;
            public const int IIS = 9;
            public const int PDHG = 10;
            public const int NLBAR = 11;

            /// <summary>
            /// The PRE group starts at 1000 itself rather than 1001, unlike most groups below.
            /// </summary>
            public const int PRE_COLDEL = 1000;
            public const int PRE_ROWDEL = 1001;
            public const int PRE_SENCHG = 1002;
            public const int PRE_BNDCHG = 1003;
            public const int PRE_COECHG = 1004;

            public const int SPX_ITRCNT = 2000;
            public const int SPX_OBJVAL = 2001;
            public const int SPX_PRIMINF = 2002;
            public const int SPX_DUALINF = 2003;
            public const int SPX_ISPERT = 2004;

            /// <summary>
            /// The MIP group also starts at 3000 and runs to 3008, while MIPSOL and MIPNODE start
            /// at 4001 and 5001.
            /// </summary>
            public const int MIP_OBJBST = 3000;
            public const int MIP_OBJBND = 3001;
            public const int MIP_NODCNT = 3002;
            public const int MIP_SOLCNT = 3003;
            public const int MIP_CUTCNT = 3004;
            public const int MIP_NODLFT = 3005;
            public const int MIP_ITRCNT = 3006;
            public const int MIP_OPENSCENARIOS = 3007;
            public const int MIP_PHASE = 3008;

            public const int MIPSOL_SOL = 4001;
            public const int MIPSOL_OBJ = 4002;
            public const int MIPSOL_OBJBST = 4003;
            public const int MIPSOL_OBJBND = 4004;
            public const int MIPSOL_NODCNT = 4005;
            public const int MIPSOL_SOLCNT = 4006;
            public const int MIPSOL_OPENSCENARIOS = 4007;
            public const int MIPSOL_PHASE = 4008;

            public const int MIPNODE_STATUS = 5001;
            public const int MIPNODE_REL = 5002;
            public const int MIPNODE_OBJBST = 5003;
            public const int MIPNODE_OBJBND = 5004;
            public const int MIPNODE_NODCNT = 5005;
            public const int MIPNODE_SOLCNT = 5006;
            public const int MIPNODE_BRVAR = 5007;
            public const int MIPNODE_OPENSCENARIOS = 5008;
            public const int MIPNODE_PHASE = 5009;

            public const int BARRIER_ITRCNT = 7001;
            public const int BARRIER_PRIMOBJ = 7002;
            public const int BARRIER_DUALOBJ = 7003;
            public const int BARRIER_PRIMINF = 7004;
            public const int BARRIER_DUALINF = 7005;
            public const int BARRIER_COMPL = 7006;

            /// <summary>
            /// This 6000 group lines up with MESSAGE = 6 and also holds RUNTIME, WORK, MEMUSED and
            /// MAXMEMUSED, whose names carry no group prefix.
            /// </summary>
            public const int MSG_STRING = 6001;
            public const int RUNTIME = 6002;
            public const int WORK = 6003;
            public const int MEMUSED = 6004;
            public const int MAXMEMUSED = 6005;

            public const int MULTIOBJ_OBJCNT = 8001;
            public const int MULTIOBJ_SOLCNT = 8002;
            public const int MULTIOBJ_SOL = 8003;
            public const int MULTIOBJ_ITRCNT = 8004;
            public const int MULTIOBJ_OBJBST = 8005;
            public const int MULTIOBJ_OBJBND = 8006;
            public const int MULTIOBJ_STATUS = 8007;
            public const int MULTIOBJ_MIPGAP = 8008;
            public const int MULTIOBJ_NODCNT = 8009;
            public const int MULTIOBJ_NODLFT = 8010;
            public const int MULTIOBJ_RUNTIME = 8011;
            public const int MULTIOBJ_WORK = 8012;

            public const int IIS_CONSTRMIN = 9001;
            public const int IIS_CONSTRMAX = 9002;
            public const int IIS_CONSTRGUESS = 9003;
            public const int IIS_BOUNDMIN = 9004;
            public const int IIS_BOUNDMAX = 9005;
            public const int IIS_BOUNDGUESS = 9006;

            /// <summary>
            /// Groups past 9 use five digits under the same scheme: PDHG is 10 and PDHG_ITRCNT is
            /// 10 * 1000 + 1 = 10001. These codes overlap numerically with Error codes, for example
            /// Error.OUT_OF_MEMORY is also 10001, so only context tells which kind an int is.
            /// </summary>
            public const int PDHG_ITRCNT = 10001;
            public const int PDHG_PRIMOBJ = 10002;
            public const int PDHG_DUALOBJ = 10003;
            public const int PDHG_PRIMINF = 10004;
            public const int PDHG_DUALINF = 10005;
            public const int PDHG_COMPL = 10006;
            public const int NLBAR_ITRCNT = 11001;
            public const int NLBAR_PRIMOBJ = 11002;
            public const int NLBAR_PRIMINF = 11003;
            public const int NLBAR_DUALINF = 11004;
            public const int NLBAR_COMPL = 11005;

            /// <summary>
            /// 0x7fffffff equals int.MaxValue, 2147483647: every bit set except the sign bit.
            /// </summary>
            public const int ALL_BIT = 0x7fffffff;
        }

        /// <summary>
        /// Error codes run from 10001 to 10032 with no gaps, then a separate range from 20001. None
        /// is 0, and both checkattrsize and GRBBatch treat 0 as success.
        /// </summary>
        public class Error
        {
            public const int OUT_OF_MEMORY = 10001;
            public const int NULL_ARGUMENT = 10002;
            public const int INVALID_ARGUMENT = 10003;
            public const int UNKNOWN_ATTRIBUTE = 10004;
            public const int DATA_NOT_AVAILABLE = 10005;
            public const int INDEX_OUT_OF_RANGE = 10006;
            public const int UNKNOWN_PARAMETER = 10007;
            public const int VALUE_OUT_OF_RANGE = 10008;
            public const int NO_LICENSE = 10009;
            public const int SIZE_LIMIT_EXCEEDED = 10010;
            public const int CALLBACK = 10011;
            public const int FILE_READ = 10012;
            public const int FILE_WRITE = 10013;
            public const int NUMERIC = 10014;
            public const int IIS_NOT_INFEASIBLE = 10015;
            public const int NOT_FOR_MIP = 10016;
            public const int OPTIMIZATION_IN_PROGRESS = 10017;
            public const int DUPLICATES = 10018;
            public const int NODEFILE = 10019;
            public const int Q_NOT_PSD = 10020;
            public const int QCP_EQUALITY_CONSTRAINT = 10021;
            public const int NETWORK = 10022;
            public const int JOB_REJECTED = 10023;
            public const int NOT_SUPPORTED = 10024;
            public const int EXCEED_2B_NONZEROS = 10025;
            public const int INVALID_PIECEWIE_OBJ = 10026;
            public const int UPDATEMODE_CHANGE = 10027;
            public const int CLOUD = 10028;
            public const int MODEL_MODIFICATION = 10029;
            public const int CSWORKER = 10030;
            public const int TUNE_MODEL_TYPES = 10031;
            public const int SECURITY = 10032;

            /// <summary>
            /// The 20000 range includes INTERNAL, which GRBBatch raises itself for 'Batch not
            /// loaded' without any native call.
            /// </summary>
            public const int NOT_IN_MODEL = 20001;
            public const int FAILED_TO_CREATE_MODEL = 20002;
            public const int INTERNAL = 20003;
        }

        /// <summary>
        /// The public attribute and parameter enums use default int values given by declaration
        /// order, and that order here is neither alphabetical nor grouped. Callers such as GRBBatch
        /// send attr.ToString(), the member's name, to native calls, so renaming a member changes
        /// the string sent, while reordering changes only the int values.
        /// </summary>
        public enum CharAttr {
            NLCSense,
            VType,
            QCSense,
            Sense,
        }

        /// <summary>
        /// GRBBatch reads BatchErrorCode and BatchStatus from this enum through Get(GRB.IntAttr);
        /// the member BatchStatus shares its name with the nested class GRB.BatchStatus, whose
        /// constants interpret the value read.
        /// </summary>
        public enum IntAttr {
            PoolNBoundVioIndex,
            ModelSense,
            VarPreStat,
            NumQNZs,
            DualSVioIndex,
            NumScenarios,
            IISUBForce,
            NumObjPasses,
            NumStart,
            PreCrossoverStatus,
            IsMultiObj,
            DualResidualIndex,
            IISConstr,
            FuncPieces,
            SolCount,
            IISSOSForce,
            TuneResultCount,
            DualSResidualIndex,
            IISConstrForce,
            IISGenConstr,
            IISNLConstrForce,
            BatchErrorCode,
            Status,
            Lazy,
            IISSOS,
            BranchPriority,
            ObjNPass,
            IISLB,
            IISUB,
            ObjPassNStatus,
            PoolNIntVioIndex,
            NLBarIterCount,
            IsQP,
            ConstrResidualIndex,
            IISMinimal,
            IISNLConstr,
            GenConstrType,
            Fingerprint,
            DualVioIndex,
            PoolIgnore,
            ObjNPriority,
            NumVars,
            VarHintPri,
            ConcurrentWinMethod,
            BatchStatus,
            BarIterCount,
            NumSOS,
            PWLObjCvx,
            IISLBForce,
            Partition,
            BarStatus,
            BoundVioIndex,
            ComplVioIndex,
            NumObj,
            ConstrSResidualIndex,
            ConstrSVioIndex,
            FuncNonlinear,
            IsMIP,
            IISQConstr,
            LicenseExpiration,
            NumNLConstrs,
            IsNLP,
            BoundSVioIndex,
            IsConvex,
            IntVioIndex,
            IISGenConstrForce,
            CBasis,
            IISQConstrForce,
            NumQCNZs,
            NumQConstrs,
            ConstrVioIndex,
            NumIntVars,
            NumNZs,
            NumGenConstrs,
            PoolNConstrVioIndex,
            NumConstrs,
            NumBinVars,
            IsQCP,
            VBasis,
            NumPWLObjVars
        }

        /// <summary>
        /// Values come from position: PStart is 0, KappaExact is 1, and so on down the list.
        /// </summary>
        public enum DoubleAttr {
            PStart,
            KappaExact,
            NLCSlack,
            DualVioSum,
            SARHSLow,
            ObjNAbsTol,
            DualSVioSum,
            ObjNCon,
            MinRHS,
            BoundSVioSum,
            MinBound,
            FuncPieceLength,
            RC,
            ObjPassNObjBound,
            ConstrSResidualSum,
            PoolNObjVal,
            DualSVio,
            ObjPassNOpenNodeCount,
            Kappa,
            Slack,
            ConstrSVio,
            ScenNLB,
            BoundVio,
            ScenNUB,
            UnbdRay,
            ScenNX,
            X,
            ObjN,
            Start,
            RHS,
            IntVio,
            ObjCon,
            MinQCCoeff,
            DualVio,
            MaxMemUsed,
            NodeCount,
            MaxObjCoeff,
            PoolNX,
            PoolNIntVio,
            SALBLow,
            PDHGIterCount,
            ObjPassNWork,
            DualSResidualSum,
            Pi,
            VarHintVal,
            PoolNBoundVio,
            DNumNZs,
            NLCRHS,
            QCSlack,
            MemUsed,
            SAObjUp,
            Obj,
            FuncPieceRatio,
            BarX,
            Work,
            MaxCoeff,
            FarkasDual,
            PoolObjVal,
            SARHSUp,
            ObjNWeight,
            ObjPassNNodeCount,
            PreCrossoverPi,
            MaxBound,
            QCPi,
            ScenNObj,
            PoolNMaxVio,
            PoolNBoundVioSum,
            UB,
            ObjBound,
            DualSResidual,
            ObjBoundC,
            DualResidual,
            ConstrVio,
            MinObjCoeff,
            MaxVio,
            PoolObjBound,
            MaxQCCoeff,
            MinQCRHS,
            MaxRHS,
            SAUBLow,
            QCRHS,
            PoolNConstrVioSum,
            ScenNRHS,
            ConstrResidual,
            MinQCLCoeff,
            IterCount,
            ObjPassNIterCount,
            BoundVioSum,
            Xn,
            SAUBUp,
            SAObjLow,
            DualResidualSum,
            ObjPassNMIPGap,
            ConstrVioSum,
            MaxQCLCoeff,
            FuncPieceError,
            ConstrSVioSum,
            LB,
            ObjNRelTol,
            ConstrSResidual,
            SALBUp,
            IntVioSum,
            MaxQObjCoeff,
            PreFixVal,
            MaxQCRHS,
            PreCrossoverX,
            ObjPassNRuntime,
            MinCoeff,
            DStart,
            PoolNIntVioSum,
            MinQObjCoeff,
            ObjPassNObjVal,
            ObjVal,
            ComplVio,
            FarkasProof,
            MIPGap,
            Runtime,
            ConstrResidualSum,
            BoundSVio,
            BarPi,
            ComplVioSum,
            PoolNConstrVio,
            OpenNodeCount,
            ObjNVal,
            ScenNObjBound,
            ScenNObjVal
        }

        /// <summary>
        /// GRBBatch reads BatchID and BatchErrorMessage from this enum through Get(GRB.StringAttr),
        /// which yields an empty string when the native side returns no pointer.
        /// </summary>
        public enum StringAttr {
            CTag,
            ConstrName,
            ModelName,
            QCTag,
            ObjNName,
            VarName,
            VTag,
            GenConstrName,
            NLCName,
            BatchID,
            QCName,
            NLCTag,
            BatchErrorMessage,
            ScenNName,
        }

        /// <summary>
        /// Integer parameters, identified by member name like the attribute enums; as elsewhere,
        /// their int values are positional, with CSIdleTimeout at 0.
        /// </summary>
        public enum IntParam {
            CSIdleTimeout,
            FlowCoverCuts,
            BQPCuts,
            DualImpliedCuts,
            SolutionLimit,
            CSClientLog,
            PDHGGPU,
            NLPHeur,
            ObjNumber,
            MIRCuts,
            MasterKnapsackCuts,
            ZeroObjNodes,
            VarBranch,
            ImpliedCuts,
            SubMIPCuts,
            StrongCGCuts,
            NodeMethod,
            PreDual,
            SiftMethod,
            DegenMoves,
            ZeroHalfCuts,
            MinRelNodes,
            MIQCPMethod,
            IntegralityFocus,
            NumericFocus,
            SolutionNumber,
            Symmetry,
            TSPort,
            ConcurrentMIP,
            OutputFlag,
            ModKCuts,
            DualReductions,
            PumpPasses,
            ServerTimeout,
            TuneDynamicJobs,
            MultiObjPre,
            PreMIQCPForm,
            PreSparsify,
            InfUnbdInfo,
            SolutionTarget,
            RelaxLiftCuts,
            Threads,
            Aggregate,
            Quad,
            PoolSolutions,
            Presolve,
            PreSOS2Encoding,
            OACuts,
            PartitionPlace,
            JSONSolDetail,
            Record,
            LPWarmStart,
            CSPriority,
            GomoryPasses,
            UpdateMode,
            CrossoverBasis,
            NLBarIterLimit,
            BarIterLimit,
            SimplexPricing,
            TuneCriterion,
            Seed,
            TuneJobs,
            TuneResults,
            ConcurrentMethod,
            MultiObjMethod,
            PoolSearchMode,
            GUBCoverCuts,
            RINS,
            NoRelTreeHeur,
            Method,
            InheritParams,
            StartNodeLimit,
            PDHGMIPHeurSolutions,
            MixingCuts,
            NetworkCuts,
            TuneOutput,
            SubMIPNodes,
            DisplayInterval,
            FlowPathCuts,
            AggFill,
            BarOrder,
            NetworkAlg,
            Sifting,
            InfProofCuts,
            ConcurrentJobs,
            FuncNonlinear,
            PSDCuts,
            LazyConstraints,
            Crossover,
            StartNumber,
            QCPDual,
            Cuts,
            IISMethod,
            FixVarsInIndicators,
            ScenarioNumber,
            NoRelHeurSolutions,
            CutPasses,
            PrePasses,
            LicenseID,
            BarHomogeneous,
            ThreadLimit,
            CSBatchMode,
            DistributedMIPJobs,
            PreDepRow,
            BranchDir,
            PreQLinearize,
            IgnoreNames,
            TuneTrials,
            OptimalityTarget,
            NormAdjust,
            PreCrush,
            Disconnected,
            BarCorrectors,
            CliqueCuts,
            MIPFocus,
            FuncPieces,
            RLTCuts,
            LiftProjectCuts,
            PreSOS1Encoding,
            ScaleFlag,
            TuneMetric,
            WLSTokenDuration,
            LogToConsole,
            MIPSepCuts,
            CutAggPasses,
            ObjPassNumber,
            CoverCuts,
            NonConvex,
            CSTLSInsecure,
            OBBT,
            ProjImpliedCuts,
        }

        public enum DoubleParam {
            FeasRelaxBigM,
            ObjScale,
            PDHGIterLimit,
            MemLimit,
            IterationLimit,
            NoRelHeurTime,
            TuneTargetTime,
            BarConvTol,
            StartTimeLimit,
            NLBarDFeasTol,
            MIPGapAbs,
            PDHGEarlyCrossover,
            FuncMaxVal,
            FuncPieceRatio,
            WorkLimit,
            TuneCleanup,
            CSQueueTimeout,
            FuncPieceLength,
            PDHGRelTol,
            PoolGap,
            ImproveStartWork,
            PreSOS2BigM,
            WLSTokenRefresh,
            PoolGapAbs,
            BestBdStop,
            PDHGMIPHeurWork,
            FuncPieceError,
            Heuristics,
            ImproveStartGap,
            OptimalityTol,
            TuneTargetMIPGap,
            PDHGMIPHeurTime,
            MIPGap,
            BarQCPConvTol,
            BestObjStop,
            NodeLimit,
            NLBarPFeasTol,
            Cutoff,
            FeasibilityTol,
            NodefileStart,
            NLBarStartPush,
            StartWorkLimit,
            PDHGConvTol,
            PSDTol,
            MarkowitzTol,
            PerturbValue,
            PreSOS1BigM,
            NLBarInitMu,
            TimeLimit,
            ImproveStartNodes,
            SoftMemLimit,
            NoRelHeurWork,
            ImproveStartTime,
            TuneTimeLimit,
            PDHGAbsTol,
            NLBarCFeasTol,
            IntFeasTol
        }

        public enum StringParam {
            CloudHost,
            UserName,
            CSManager,
            CSAPIAccessID,
            JobID,
            WLSProxy,
            LogFile,
            CSAuthToken,
            WLSConfig,
            TokenServer,
            WLSSecret,
            SolFiles,
            ResultFile,
            NodefileDir,
            ServerPassword,
            CloudPool,
            ComputeServer,
            WLSAccessID,
            WLSToken,
            WorkerPassword,
            CloudAccessID,
            CSRouter,
            WorkerPool,
            CSGroup,
            CSAPISecret,
            CloudSecretKey,
            CSAppName,
            Dummy
        }

        /// <summary>
        /// Unlike the public CharAttr, this internal enum has explicit values 1, 2, 4, 5 and 6 with
        /// no 3. Casting between the two maps by number, not by name: CharAttr.Sense is 3, which
        /// matches no Char_Attr member, while CharAttr.VType and Char_Attr.VTYPE happen to both be
        /// 1.
        /// </summary>
        internal enum Char_Attr {
            VTYPE = 1,
            SENSE = 2,
            QCSENSE = 4,
            GENCONSTRTYPE = 5,
            NLCONSTR = 6,
        }

        /// <summary>
        /// Internal aliases equal to the public Error constants, so code using either name compiles
        /// to the same number.
        /// </summary>
        internal const int ERROR_INVALID_ARGUMENT = Error.INVALID_ARGUMENT;
        internal const int ERROR_INDEX_OUT_OF_RANGE = Error.INDEX_OUT_OF_RANGE;
        internal const int ERROR_CALLBACK = Error.CALLBACK;
        internal const int ERROR_NOT_IN_MODEL = Error.NOT_IN_MODEL;
        internal const int ERROR_INTERNAL = Error.INTERNAL;

        /// <summary>
        /// A process-wide switch; when it is true, GRBBatch writes a console line on batch creation
        /// and on freeing.
        /// </summary>
        internal static bool debug = false;

        /// <summary>
        /// Returns 0 when the native attribute-info lookup succeeds and size equals the second
        /// integer that lookup fills in. A failed lookup passes its native error code through
        /// unchanged, and a successful lookup with a different size gives INVALID_ARGUMENT (10003).
        /// The result is returned as a code, so callers must check it.
        /// </summary>
        internal static int checkattrsize(GRBModel model, string attrname, int size)
        {
            // Three slots are handed to getattrinfo, but only index 1 is read afterward.
            int[] tmpint = new int[3];
            int error = GurobiDLL.getattrinfo(model.Cmodel, attrname, tmpint);
            // The size comparison runs only after a successful lookup, so a native error is never
            // replaced by INVALID_ARGUMENT. Example: the lookup returns 0 and sets tmpint[1] to 1;
            // then size 1 returns 0 and size 2 returns 10003.
            if (error == 0 && size != tmpint[1])
                error = GRB.Error.INVALID_ARGUMENT;

            return error;
        }
    }
}
